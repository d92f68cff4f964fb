namespace dortavel.com.DocumentManagement.DocumentService
{
	using System.ServiceModel;
	using dortavel.com.DocumentManagement.DocumentService;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public class DocumentManagementServiceClient : System.ServiceModel.ClientBase<IDocumentManagementService>, IDocumentManagementService
	{

		private BeginOperationDelegate onBeginGetAllDocumentsDelegate;

		private EndOperationDelegate onEndGetAllDocumentsDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentsCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentsByPageDelegate;

		private EndOperationDelegate onEndGetAllDocumentsByPageDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentsByPageCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentsByDossierDelegate;

		private EndOperationDelegate onEndGetAllDocumentsByDossierDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentsByDossierCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentsByDossierByPageDelegate;

		private EndOperationDelegate onEndGetAllDocumentsByDossierByPageDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentsByDossierByPageCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentsByTreeDelegate;

		private EndOperationDelegate onEndGetAllDocumentsByTreeDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentsByTreeCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentsByTreeByPageDelegate;

		private EndOperationDelegate onEndGetAllDocumentsByTreeByPageDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentsByTreeByPageCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentsByDossierAndTreeDelegate;

		private EndOperationDelegate onEndGetAllDocumentsByDossierAndTreeDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentsByDossierAndTreeCompletedDelegate;

		private BeginOperationDelegate onBeginGetFileDelegate;

		private EndOperationDelegate onEndGetFileDelegate;

		private System.Threading.SendOrPostCallback onGetFileCompletedDelegate;

		private BeginOperationDelegate onBeginGetFileWithFileNameDelegate;

		private EndOperationDelegate onEndGetFileWithFileNameDelegate;

		private System.Threading.SendOrPostCallback onGetFileWithFileNameCompletedDelegate;

		private BeginOperationDelegate onBeginGetFileByNameDelegate;

		private EndOperationDelegate onEndGetFileByNameDelegate;

		private System.Threading.SendOrPostCallback onGetFileByNameCompletedDelegate;

		private BeginOperationDelegate onBeginGetFileInLineDelegate;

		private EndOperationDelegate onEndGetFileInLineDelegate;

		private System.Threading.SendOrPostCallback onGetFileInLineCompletedDelegate;

		private BeginOperationDelegate onBeginGetFileByNameInLineDelegate;

		private EndOperationDelegate onEndGetFileByNameInLineDelegate;

		private System.Threading.SendOrPostCallback onGetFileByNameInLineCompletedDelegate;

		private BeginOperationDelegate onBeginGetDocumentDelegate;

		private EndOperationDelegate onEndGetDocumentDelegate;

		private System.Threading.SendOrPostCallback onGetDocumentCompletedDelegate;

		private BeginOperationDelegate onBeginGetDocumentForReadDelegate;

		private EndOperationDelegate onEndGetDocumentForReadDelegate;

		private System.Threading.SendOrPostCallback onGetDocumentForReadCompletedDelegate;

		private BeginOperationDelegate onBeginGetDocumentByNameDelegate;

		private EndOperationDelegate onEndGetDocumentByNameDelegate;

		private System.Threading.SendOrPostCallback onGetDocumentByNameCompletedDelegate;

		private BeginOperationDelegate onBeginAddNewDocumentDelegate;

		private EndOperationDelegate onEndAddNewDocumentDelegate;

		private System.Threading.SendOrPostCallback onAddNewDocumentCompletedDelegate;

		private BeginOperationDelegate onBeginAddNewDocumentForMobileDelegate;

		private EndOperationDelegate onEndAddNewDocumentForMobileDelegate;

		private System.Threading.SendOrPostCallback onAddNewDocumentForMobileCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentTreesDelegate;

		private EndOperationDelegate onEndGetAllDocumentTreesDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentTreesCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentTreesByLevelDelegate;

		private EndOperationDelegate onEndGetAllDocumentTreesByLevelDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentTreesByLevelCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllDocumentPredefinedDelegate;

		private EndOperationDelegate onEndGetAllDocumentPredefinedDelegate;

		private System.Threading.SendOrPostCallback onGetAllDocumentPredefinedCompletedDelegate;

		private BeginOperationDelegate onBeginGetDocumentTreeByNameDelegate;

		private EndOperationDelegate onEndGetDocumentTreeByNameDelegate;

		private System.Threading.SendOrPostCallback onGetDocumentTreeByNameCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllCupboardsDelegate;

		private EndOperationDelegate onEndGetAllCupboardsDelegate;

		private System.Threading.SendOrPostCallback onGetAllCupboardsCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllCupboardsByLevelDelegate;

		private EndOperationDelegate onEndGetAllCupboardsByLevelDelegate;

		private System.Threading.SendOrPostCallback onGetAllCupboardsByLevelCompletedDelegate;

		private BeginOperationDelegate onBeginGetCupboardByNameDelegate;

		private EndOperationDelegate onEndGetCupboardByNameDelegate;

		private System.Threading.SendOrPostCallback onGetCupboardByNameCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllWorkbookFromCupboardDelegate;

		private EndOperationDelegate onEndGetAllWorkbookFromCupboardDelegate;

		private System.Threading.SendOrPostCallback onGetAllWorkbookFromCupboardCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllWorkbookDelegate;

		private EndOperationDelegate onEndGetAllWorkbookDelegate;

		private System.Threading.SendOrPostCallback onGetAllWorkbookCompletedDelegate;

		private BeginOperationDelegate onBeginGetWorkbookByNameDelegate;

		private EndOperationDelegate onEndGetWorkbookByNameDelegate;

		private System.Threading.SendOrPostCallback onGetWorkbookByNameCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllInsetFromWorkbookDelegate;

		private EndOperationDelegate onEndGetAllInsetFromWorkbookDelegate;

		private System.Threading.SendOrPostCallback onGetAllInsetFromWorkbookCompletedDelegate;

		private BeginOperationDelegate onBeginGetAllInsetDelegate;

		private EndOperationDelegate onEndGetAllInsetDelegate;

		private System.Threading.SendOrPostCallback onGetAllInsetCompletedDelegate;

		private BeginOperationDelegate onBeginGetInsetByNameDelegate;

		private EndOperationDelegate onEndGetInsetByNameDelegate;

		private System.Threading.SendOrPostCallback onGetInsetByNameCompletedDelegate;

		private BeginOperationDelegate onBeginOpenDelegate;

		private EndOperationDelegate onEndOpenDelegate;

		private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

		private BeginOperationDelegate onBeginCloseDelegate;

		private EndOperationDelegate onEndCloseDelegate;

		private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

		public DocumentManagementServiceClient()
		{
		}

		public DocumentManagementServiceClient(string endpointConfigurationName)
			:
				base(endpointConfigurationName)
		{
		}

		public DocumentManagementServiceClient(string endpointConfigurationName, string remoteAddress)
			:
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public DocumentManagementServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
			:
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public DocumentManagementServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
			:
				base(binding, remoteAddress)
		{
		}

		public System.Net.CookieContainer CookieContainer
		{
			get
			{
				System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
				if ((httpCookieContainerManager != null))
				{
					return httpCookieContainerManager.CookieContainer;
				}
				else
				{
					return null;
				}
			}
			set
			{
				System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
				if ((httpCookieContainerManager != null))
				{
					httpCookieContainerManager.CookieContainer = value;
				}
				else
				{
					throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContain"+
						"erBindingElement.");
				}
			}
		}

		public event System.EventHandler<GetAllDocumentsCompletedEventArgs> GetAllDocumentsCompleted;

		public event System.EventHandler<GetAllDocumentsByPageCompletedEventArgs> GetAllDocumentsByPageCompleted;

		public event System.EventHandler<GetAllDocumentsByDossierCompletedEventArgs> GetAllDocumentsByDossierCompleted;

		public event System.EventHandler<GetAllDocumentsByDossierByPageCompletedEventArgs> GetAllDocumentsByDossierByPageCompleted;

		public event System.EventHandler<GetAllDocumentsByTreeCompletedEventArgs> GetAllDocumentsByTreeCompleted;

		public event System.EventHandler<GetAllDocumentsByTreeByPageCompletedEventArgs> GetAllDocumentsByTreeByPageCompleted;

		public event System.EventHandler<GetAllDocumentsByDossierAndTreeCompletedEventArgs> GetAllDocumentsByDossierAndTreeCompleted;

		public event System.EventHandler<GetFileCompletedEventArgs> GetFileCompleted;

		public event System.EventHandler<GetFileWithFileNameCompletedEventArgs> GetFileWithFileNameCompleted;

		public event System.EventHandler<GetFileByNameCompletedEventArgs> GetFileByNameCompleted;

		public event System.EventHandler<GetFileInLineCompletedEventArgs> GetFileInLineCompleted;

		public event System.EventHandler<GetFileByNameInLineCompletedEventArgs> GetFileByNameInLineCompleted;

		public event System.EventHandler<GetDocumentCompletedEventArgs> GetDocumentCompleted;

		public event System.EventHandler<GetDocumentForReadCompletedEventArgs> GetDocumentForReadCompleted;

		public event System.EventHandler<GetDocumentByNameCompletedEventArgs> GetDocumentByNameCompleted;

		public event System.EventHandler<AddNewDocumentCompletedEventArgs> AddNewDocumentCompleted;

		public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddNewDocumentForMobileCompleted;

		public event System.EventHandler<GetAllDocumentTreesCompletedEventArgs> GetAllDocumentTreesCompleted;

		public event System.EventHandler<GetAllDocumentTreesByLevelCompletedEventArgs> GetAllDocumentTreesByLevelCompleted;

		public event System.EventHandler<GetAllDocumentPredefinedCompletedEventArgs> GetAllDocumentPredefinedCompleted;

		public event System.EventHandler<GetDocumentTreeByNameCompletedEventArgs> GetDocumentTreeByNameCompleted;

		public event System.EventHandler<GetAllCupboardsCompletedEventArgs> GetAllCupboardsCompleted;

		public event System.EventHandler<GetAllCupboardsByLevelCompletedEventArgs> GetAllCupboardsByLevelCompleted;

		public event System.EventHandler<GetCupboardByNameCompletedEventArgs> GetCupboardByNameCompleted;

		public event System.EventHandler<GetAllWorkbookFromCupboardCompletedEventArgs> GetAllWorkbookFromCupboardCompleted;

		public event System.EventHandler<GetAllWorkbookCompletedEventArgs> GetAllWorkbookCompleted;

		public event System.EventHandler<GetWorkbookByNameCompletedEventArgs> GetWorkbookByNameCompleted;

		public event System.EventHandler<GetAllInsetFromWorkbookCompletedEventArgs> GetAllInsetFromWorkbookCompleted;

		public event System.EventHandler<GetAllInsetCompletedEventArgs> GetAllInsetCompleted;

		public event System.EventHandler<GetInsetByNameCompletedEventArgs> GetInsetByNameCompleted;

		public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

		public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocuments(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocuments(cryptedIxrirenId, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] IDocumentManagementService.EndGetAllDocuments(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocuments(result);
		}

		private System.IAsyncResult OnBeginGetAllDocuments(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocuments(cryptedIxrirenId, callback, asyncState);
		}

		private object[] OnEndGetAllDocuments(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocuments(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentsCompleted(object state)
		{
			if ((this.GetAllDocumentsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentsCompleted(this, new GetAllDocumentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentsAsync(string cryptedIxrirenId)
		{
			this.GetAllDocumentsAsync(cryptedIxrirenId, null);
		}

		public void GetAllDocumentsAsync(string cryptedIxrirenId, object userState)
		{
			if ((this.onBeginGetAllDocumentsDelegate == null))
			{
				this.onBeginGetAllDocumentsDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocuments);
			}
			if ((this.onEndGetAllDocumentsDelegate == null))
			{
				this.onEndGetAllDocumentsDelegate = new EndOperationDelegate(this.OnEndGetAllDocuments);
			}
			if ((this.onGetAllDocumentsCompletedDelegate == null))
			{
				this.onGetAllDocumentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentsCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentsDelegate, new object[] {
						cryptedIxrirenId}, this.onEndGetAllDocumentsDelegate, this.onGetAllDocumentsCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentsByPage(string cryptedIxrirenId, int pageIndex, int pageCount, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentsByPage(cryptedIxrirenId, pageIndex, pageCount, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] IDocumentManagementService.EndGetAllDocumentsByPage(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentsByPage(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentsByPage(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			int pageIndex = ((int)(inValues[1]));
			int pageCount = ((int)(inValues[2]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentsByPage(cryptedIxrirenId, pageIndex, pageCount, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentsByPage(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentsByPage(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentsByPageCompleted(object state)
		{
			if ((this.GetAllDocumentsByPageCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentsByPageCompleted(this, new GetAllDocumentsByPageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentsByPageAsync(string cryptedIxrirenId, int pageIndex, int pageCount)
		{
			this.GetAllDocumentsByPageAsync(cryptedIxrirenId, pageIndex, pageCount, null);
		}

		public void GetAllDocumentsByPageAsync(string cryptedIxrirenId, int pageIndex, int pageCount, object userState)
		{
			if ((this.onBeginGetAllDocumentsByPageDelegate == null))
			{
				this.onBeginGetAllDocumentsByPageDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentsByPage);
			}
			if ((this.onEndGetAllDocumentsByPageDelegate == null))
			{
				this.onEndGetAllDocumentsByPageDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentsByPage);
			}
			if ((this.onGetAllDocumentsByPageCompletedDelegate == null))
			{
				this.onGetAllDocumentsByPageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentsByPageCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentsByPageDelegate, new object[] {
						cryptedIxrirenId,
						pageIndex,
						pageCount}, this.onEndGetAllDocumentsByPageDelegate, this.onGetAllDocumentsByPageCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentsByDossier(string cryptedIxrirenId, string dossier, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentsByDossier(cryptedIxrirenId, dossier, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] IDocumentManagementService.EndGetAllDocumentsByDossier(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentsByDossier(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentsByDossier(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string dossier = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentsByDossier(cryptedIxrirenId, dossier, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentsByDossier(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentsByDossier(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentsByDossierCompleted(object state)
		{
			if ((this.GetAllDocumentsByDossierCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentsByDossierCompleted(this, new GetAllDocumentsByDossierCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentsByDossierAsync(string cryptedIxrirenId, string dossier)
		{
			this.GetAllDocumentsByDossierAsync(cryptedIxrirenId, dossier, null);
		}

		public void GetAllDocumentsByDossierAsync(string cryptedIxrirenId, string dossier, object userState)
		{
			if ((this.onBeginGetAllDocumentsByDossierDelegate == null))
			{
				this.onBeginGetAllDocumentsByDossierDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentsByDossier);
			}
			if ((this.onEndGetAllDocumentsByDossierDelegate == null))
			{
				this.onEndGetAllDocumentsByDossierDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentsByDossier);
			}
			if ((this.onGetAllDocumentsByDossierCompletedDelegate == null))
			{
				this.onGetAllDocumentsByDossierCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentsByDossierCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentsByDossierDelegate, new object[] {
						cryptedIxrirenId,
						dossier}, this.onEndGetAllDocumentsByDossierDelegate, this.onGetAllDocumentsByDossierCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentsByDossierByPage(string cryptedIxrirenId, string dossier, int pageIndex, int pageCount, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentsByDossierByPage(cryptedIxrirenId, dossier, pageIndex, pageCount, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] IDocumentManagementService.EndGetAllDocumentsByDossierByPage(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentsByDossierByPage(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentsByDossierByPage(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string dossier = ((string)(inValues[1]));
			int pageIndex = ((int)(inValues[2]));
			int pageCount = ((int)(inValues[3]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentsByDossierByPage(cryptedIxrirenId, dossier, pageIndex, pageCount, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentsByDossierByPage(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentsByDossierByPage(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentsByDossierByPageCompleted(object state)
		{
			if ((this.GetAllDocumentsByDossierByPageCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentsByDossierByPageCompleted(this, new GetAllDocumentsByDossierByPageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentsByDossierByPageAsync(string cryptedIxrirenId, string dossier, int pageIndex, int pageCount)
		{
			this.GetAllDocumentsByDossierByPageAsync(cryptedIxrirenId, dossier, pageIndex, pageCount, null);
		}

		public void GetAllDocumentsByDossierByPageAsync(string cryptedIxrirenId, string dossier, int pageIndex, int pageCount, object userState)
		{
			if ((this.onBeginGetAllDocumentsByDossierByPageDelegate == null))
			{
				this.onBeginGetAllDocumentsByDossierByPageDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentsByDossierByPage);
			}
			if ((this.onEndGetAllDocumentsByDossierByPageDelegate == null))
			{
				this.onEndGetAllDocumentsByDossierByPageDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentsByDossierByPage);
			}
			if ((this.onGetAllDocumentsByDossierByPageCompletedDelegate == null))
			{
				this.onGetAllDocumentsByDossierByPageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentsByDossierByPageCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentsByDossierByPageDelegate, new object[] {
						cryptedIxrirenId,
						dossier,
						pageIndex,
						pageCount}, this.onEndGetAllDocumentsByDossierByPageDelegate, this.onGetAllDocumentsByDossierByPageCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentsByTree(string cryptedIxrirenId, string code, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentsByTree(cryptedIxrirenId, code, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] IDocumentManagementService.EndGetAllDocumentsByTree(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentsByTree(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentsByTree(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string code = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentsByTree(cryptedIxrirenId, code, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentsByTree(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentsByTree(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentsByTreeCompleted(object state)
		{
			if ((this.GetAllDocumentsByTreeCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentsByTreeCompleted(this, new GetAllDocumentsByTreeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentsByTreeAsync(string cryptedIxrirenId, string code)
		{
			this.GetAllDocumentsByTreeAsync(cryptedIxrirenId, code, null);
		}

		public void GetAllDocumentsByTreeAsync(string cryptedIxrirenId, string code, object userState)
		{
			if ((this.onBeginGetAllDocumentsByTreeDelegate == null))
			{
				this.onBeginGetAllDocumentsByTreeDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentsByTree);
			}
			if ((this.onEndGetAllDocumentsByTreeDelegate == null))
			{
				this.onEndGetAllDocumentsByTreeDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentsByTree);
			}
			if ((this.onGetAllDocumentsByTreeCompletedDelegate == null))
			{
				this.onGetAllDocumentsByTreeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentsByTreeCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentsByTreeDelegate, new object[] {
						cryptedIxrirenId,
						code}, this.onEndGetAllDocumentsByTreeDelegate, this.onGetAllDocumentsByTreeCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentsByTreeByPage(string cryptedIxrirenId, string code, int pageIndex, int pageCount, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentsByTreeByPage(cryptedIxrirenId, code, pageIndex, pageCount, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] IDocumentManagementService.EndGetAllDocumentsByTreeByPage(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentsByTreeByPage(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentsByTreeByPage(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string code = ((string)(inValues[1]));
			int pageIndex = ((int)(inValues[2]));
			int pageCount = ((int)(inValues[3]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentsByTreeByPage(cryptedIxrirenId, code, pageIndex, pageCount, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentsByTreeByPage(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentsByTreeByPage(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentsByTreeByPageCompleted(object state)
		{
			if ((this.GetAllDocumentsByTreeByPageCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentsByTreeByPageCompleted(this, new GetAllDocumentsByTreeByPageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentsByTreeByPageAsync(string cryptedIxrirenId, string code, int pageIndex, int pageCount)
		{
			this.GetAllDocumentsByTreeByPageAsync(cryptedIxrirenId, code, pageIndex, pageCount, null);
		}

		public void GetAllDocumentsByTreeByPageAsync(string cryptedIxrirenId, string code, int pageIndex, int pageCount, object userState)
		{
			if ((this.onBeginGetAllDocumentsByTreeByPageDelegate == null))
			{
				this.onBeginGetAllDocumentsByTreeByPageDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentsByTreeByPage);
			}
			if ((this.onEndGetAllDocumentsByTreeByPageDelegate == null))
			{
				this.onEndGetAllDocumentsByTreeByPageDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentsByTreeByPage);
			}
			if ((this.onGetAllDocumentsByTreeByPageCompletedDelegate == null))
			{
				this.onGetAllDocumentsByTreeByPageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentsByTreeByPageCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentsByTreeByPageDelegate, new object[] {
						cryptedIxrirenId,
						code,
						pageIndex,
						pageCount}, this.onEndGetAllDocumentsByTreeByPageDelegate, this.onGetAllDocumentsByTreeByPageCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentsByDossierAndTree(string cryptedIxrirenId, string dossier, string code, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentsByDossierAndTree(cryptedIxrirenId, dossier, code, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] IDocumentManagementService.EndGetAllDocumentsByDossierAndTree(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentsByDossierAndTree(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentsByDossierAndTree(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string dossier = ((string)(inValues[1]));
			string code = ((string)(inValues[2]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentsByDossierAndTree(cryptedIxrirenId, dossier, code, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentsByDossierAndTree(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentsByDossierAndTree(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentsByDossierAndTreeCompleted(object state)
		{
			if ((this.GetAllDocumentsByDossierAndTreeCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentsByDossierAndTreeCompleted(this, new GetAllDocumentsByDossierAndTreeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentsByDossierAndTreeAsync(string cryptedIxrirenId, string dossier, string code)
		{
			this.GetAllDocumentsByDossierAndTreeAsync(cryptedIxrirenId, dossier, code, null);
		}

		public void GetAllDocumentsByDossierAndTreeAsync(string cryptedIxrirenId, string dossier, string code, object userState)
		{
			if ((this.onBeginGetAllDocumentsByDossierAndTreeDelegate == null))
			{
				this.onBeginGetAllDocumentsByDossierAndTreeDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentsByDossierAndTree);
			}
			if ((this.onEndGetAllDocumentsByDossierAndTreeDelegate == null))
			{
				this.onEndGetAllDocumentsByDossierAndTreeDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentsByDossierAndTree);
			}
			if ((this.onGetAllDocumentsByDossierAndTreeCompletedDelegate == null))
			{
				this.onGetAllDocumentsByDossierAndTreeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentsByDossierAndTreeCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentsByDossierAndTreeDelegate, new object[] {
						cryptedIxrirenId,
						dossier,
						code}, this.onEndGetAllDocumentsByDossierAndTreeDelegate, this.onGetAllDocumentsByDossierAndTreeCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetFile(string cryptedIxrirenId, string id, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetFile(cryptedIxrirenId, id, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		byte[] IDocumentManagementService.EndGetFile(System.IAsyncResult result)
		{
			return base.Channel.EndGetFile(result);
		}

		private System.IAsyncResult OnBeginGetFile(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string id = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetFile(cryptedIxrirenId, id, callback, asyncState);
		}

		private object[] OnEndGetFile(System.IAsyncResult result)
		{
			byte[] retVal = ((IDocumentManagementService)(this)).EndGetFile(result);
			return new object[] {
					retVal};
		}

		private void OnGetFileCompleted(object state)
		{
			if ((this.GetFileCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetFileCompleted(this, new GetFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetFileAsync(string cryptedIxrirenId, string id)
		{
			this.GetFileAsync(cryptedIxrirenId, id, null);
		}

		public void GetFileAsync(string cryptedIxrirenId, string id, object userState)
		{
			if ((this.onBeginGetFileDelegate == null))
			{
				this.onBeginGetFileDelegate = new BeginOperationDelegate(this.OnBeginGetFile);
			}
			if ((this.onEndGetFileDelegate == null))
			{
				this.onEndGetFileDelegate = new EndOperationDelegate(this.OnEndGetFile);
			}
			if ((this.onGetFileCompletedDelegate == null))
			{
				this.onGetFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileCompleted);
			}
			base.InvokeAsync(this.onBeginGetFileDelegate, new object[] {
						cryptedIxrirenId,
						id}, this.onEndGetFileDelegate, this.onGetFileCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetFileWithFileName(string cryptedIxrirenId, string id, string fileName, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetFileWithFileName(cryptedIxrirenId, id, fileName, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		byte[] IDocumentManagementService.EndGetFileWithFileName(System.IAsyncResult result)
		{
			return base.Channel.EndGetFileWithFileName(result);
		}

		private System.IAsyncResult OnBeginGetFileWithFileName(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string id = ((string)(inValues[1]));
			string fileName = ((string)(inValues[2]));
			return ((IDocumentManagementService)(this)).BeginGetFileWithFileName(cryptedIxrirenId, id, fileName, callback, asyncState);
		}

		private object[] OnEndGetFileWithFileName(System.IAsyncResult result)
		{
			byte[] retVal = ((IDocumentManagementService)(this)).EndGetFileWithFileName(result);
			return new object[] {
					retVal};
		}

		private void OnGetFileWithFileNameCompleted(object state)
		{
			if ((this.GetFileWithFileNameCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetFileWithFileNameCompleted(this, new GetFileWithFileNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetFileWithFileNameAsync(string cryptedIxrirenId, string id, string fileName)
		{
			this.GetFileWithFileNameAsync(cryptedIxrirenId, id, fileName, null);
		}

		public void GetFileWithFileNameAsync(string cryptedIxrirenId, string id, string fileName, object userState)
		{
			if ((this.onBeginGetFileWithFileNameDelegate == null))
			{
				this.onBeginGetFileWithFileNameDelegate = new BeginOperationDelegate(this.OnBeginGetFileWithFileName);
			}
			if ((this.onEndGetFileWithFileNameDelegate == null))
			{
				this.onEndGetFileWithFileNameDelegate = new EndOperationDelegate(this.OnEndGetFileWithFileName);
			}
			if ((this.onGetFileWithFileNameCompletedDelegate == null))
			{
				this.onGetFileWithFileNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileWithFileNameCompleted);
			}
			base.InvokeAsync(this.onBeginGetFileWithFileNameDelegate, new object[] {
						cryptedIxrirenId,
						id,
						fileName}, this.onEndGetFileWithFileNameDelegate, this.onGetFileWithFileNameCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetFileByName(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetFileByName(cryptedIxrirenId, name, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		byte[] IDocumentManagementService.EndGetFileByName(System.IAsyncResult result)
		{
			return base.Channel.EndGetFileByName(result);
		}

		private System.IAsyncResult OnBeginGetFileByName(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string name = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetFileByName(cryptedIxrirenId, name, callback, asyncState);
		}

		private object[] OnEndGetFileByName(System.IAsyncResult result)
		{
			byte[] retVal = ((IDocumentManagementService)(this)).EndGetFileByName(result);
			return new object[] {
					retVal};
		}

		private void OnGetFileByNameCompleted(object state)
		{
			if ((this.GetFileByNameCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetFileByNameCompleted(this, new GetFileByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetFileByNameAsync(string cryptedIxrirenId, string name)
		{
			this.GetFileByNameAsync(cryptedIxrirenId, name, null);
		}

		public void GetFileByNameAsync(string cryptedIxrirenId, string name, object userState)
		{
			if ((this.onBeginGetFileByNameDelegate == null))
			{
				this.onBeginGetFileByNameDelegate = new BeginOperationDelegate(this.OnBeginGetFileByName);
			}
			if ((this.onEndGetFileByNameDelegate == null))
			{
				this.onEndGetFileByNameDelegate = new EndOperationDelegate(this.OnEndGetFileByName);
			}
			if ((this.onGetFileByNameCompletedDelegate == null))
			{
				this.onGetFileByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileByNameCompleted);
			}
			base.InvokeAsync(this.onBeginGetFileByNameDelegate, new object[] {
						cryptedIxrirenId,
						name}, this.onEndGetFileByNameDelegate, this.onGetFileByNameCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetFileInLine(string cryptedIxrirenId, string id, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetFileInLine(cryptedIxrirenId, id, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		byte[] IDocumentManagementService.EndGetFileInLine(System.IAsyncResult result)
		{
			return base.Channel.EndGetFileInLine(result);
		}

		private System.IAsyncResult OnBeginGetFileInLine(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string id = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetFileInLine(cryptedIxrirenId, id, callback, asyncState);
		}

		private object[] OnEndGetFileInLine(System.IAsyncResult result)
		{
			byte[] retVal = ((IDocumentManagementService)(this)).EndGetFileInLine(result);
			return new object[] {
					retVal};
		}

		private void OnGetFileInLineCompleted(object state)
		{
			if ((this.GetFileInLineCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetFileInLineCompleted(this, new GetFileInLineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetFileInLineAsync(string cryptedIxrirenId, string id)
		{
			this.GetFileInLineAsync(cryptedIxrirenId, id, null);
		}

		public void GetFileInLineAsync(string cryptedIxrirenId, string id, object userState)
		{
			if ((this.onBeginGetFileInLineDelegate == null))
			{
				this.onBeginGetFileInLineDelegate = new BeginOperationDelegate(this.OnBeginGetFileInLine);
			}
			if ((this.onEndGetFileInLineDelegate == null))
			{
				this.onEndGetFileInLineDelegate = new EndOperationDelegate(this.OnEndGetFileInLine);
			}
			if ((this.onGetFileInLineCompletedDelegate == null))
			{
				this.onGetFileInLineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileInLineCompleted);
			}
			base.InvokeAsync(this.onBeginGetFileInLineDelegate, new object[] {
						cryptedIxrirenId,
						id}, this.onEndGetFileInLineDelegate, this.onGetFileInLineCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetFileByNameInLine(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetFileByNameInLine(cryptedIxrirenId, name, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		byte[] IDocumentManagementService.EndGetFileByNameInLine(System.IAsyncResult result)
		{
			return base.Channel.EndGetFileByNameInLine(result);
		}

		private System.IAsyncResult OnBeginGetFileByNameInLine(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string name = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetFileByNameInLine(cryptedIxrirenId, name, callback, asyncState);
		}

		private object[] OnEndGetFileByNameInLine(System.IAsyncResult result)
		{
			byte[] retVal = ((IDocumentManagementService)(this)).EndGetFileByNameInLine(result);
			return new object[] {
					retVal};
		}

		private void OnGetFileByNameInLineCompleted(object state)
		{
			if ((this.GetFileByNameInLineCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetFileByNameInLineCompleted(this, new GetFileByNameInLineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetFileByNameInLineAsync(string cryptedIxrirenId, string name)
		{
			this.GetFileByNameInLineAsync(cryptedIxrirenId, name, null);
		}

		public void GetFileByNameInLineAsync(string cryptedIxrirenId, string name, object userState)
		{
			if ((this.onBeginGetFileByNameInLineDelegate == null))
			{
				this.onBeginGetFileByNameInLineDelegate = new BeginOperationDelegate(this.OnBeginGetFileByNameInLine);
			}
			if ((this.onEndGetFileByNameInLineDelegate == null))
			{
				this.onEndGetFileByNameInLineDelegate = new EndOperationDelegate(this.OnEndGetFileByNameInLine);
			}
			if ((this.onGetFileByNameInLineCompletedDelegate == null))
			{
				this.onGetFileByNameInLineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileByNameInLineCompleted);
			}
			base.InvokeAsync(this.onBeginGetFileByNameInLineDelegate, new object[] {
						cryptedIxrirenId,
						name}, this.onEndGetFileByNameInLineDelegate, this.onGetFileByNameInLineCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetDocument(string cryptedIxrirenId, System.Guid id, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetDocument(cryptedIxrirenId, id, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentDTO IDocumentManagementService.EndGetDocument(System.IAsyncResult result)
		{
			return base.Channel.EndGetDocument(result);
		}

		private System.IAsyncResult OnBeginGetDocument(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			System.Guid id = ((System.Guid)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetDocument(cryptedIxrirenId, id, callback, asyncState);
		}

		private object[] OnEndGetDocument(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentDTO retVal = ((IDocumentManagementService)(this)).EndGetDocument(result);
			return new object[] {
					retVal};
		}

		private void OnGetDocumentCompleted(object state)
		{
			if ((this.GetDocumentCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetDocumentCompleted(this, new GetDocumentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetDocumentAsync(string cryptedIxrirenId, System.Guid id)
		{
			this.GetDocumentAsync(cryptedIxrirenId, id, null);
		}

		public void GetDocumentAsync(string cryptedIxrirenId, System.Guid id, object userState)
		{
			if ((this.onBeginGetDocumentDelegate == null))
			{
				this.onBeginGetDocumentDelegate = new BeginOperationDelegate(this.OnBeginGetDocument);
			}
			if ((this.onEndGetDocumentDelegate == null))
			{
				this.onEndGetDocumentDelegate = new EndOperationDelegate(this.OnEndGetDocument);
			}
			if ((this.onGetDocumentCompletedDelegate == null))
			{
				this.onGetDocumentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentCompleted);
			}
			base.InvokeAsync(this.onBeginGetDocumentDelegate, new object[] {
						cryptedIxrirenId,
						id}, this.onEndGetDocumentDelegate, this.onGetDocumentCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetDocumentForRead(string cryptedIxrirenId, System.Guid id, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetDocumentForRead(cryptedIxrirenId, id, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentForReadDTO IDocumentManagementService.EndGetDocumentForRead(System.IAsyncResult result)
		{
			return base.Channel.EndGetDocumentForRead(result);
		}

		private System.IAsyncResult OnBeginGetDocumentForRead(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			System.Guid id = ((System.Guid)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetDocumentForRead(cryptedIxrirenId, id, callback, asyncState);
		}

		private object[] OnEndGetDocumentForRead(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentForReadDTO retVal = ((IDocumentManagementService)(this)).EndGetDocumentForRead(result);
			return new object[] {
					retVal};
		}

		private void OnGetDocumentForReadCompleted(object state)
		{
			if ((this.GetDocumentForReadCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetDocumentForReadCompleted(this, new GetDocumentForReadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetDocumentForReadAsync(string cryptedIxrirenId, System.Guid id)
		{
			this.GetDocumentForReadAsync(cryptedIxrirenId, id, null);
		}

		public void GetDocumentForReadAsync(string cryptedIxrirenId, System.Guid id, object userState)
		{
			if ((this.onBeginGetDocumentForReadDelegate == null))
			{
				this.onBeginGetDocumentForReadDelegate = new BeginOperationDelegate(this.OnBeginGetDocumentForRead);
			}
			if ((this.onEndGetDocumentForReadDelegate == null))
			{
				this.onEndGetDocumentForReadDelegate = new EndOperationDelegate(this.OnEndGetDocumentForRead);
			}
			if ((this.onGetDocumentForReadCompletedDelegate == null))
			{
				this.onGetDocumentForReadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentForReadCompleted);
			}
			base.InvokeAsync(this.onBeginGetDocumentForReadDelegate, new object[] {
						cryptedIxrirenId,
						id}, this.onEndGetDocumentForReadDelegate, this.onGetDocumentForReadCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetDocumentByName(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetDocumentByName(cryptedIxrirenId, name, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentDTO IDocumentManagementService.EndGetDocumentByName(System.IAsyncResult result)
		{
			return base.Channel.EndGetDocumentByName(result);
		}

		private System.IAsyncResult OnBeginGetDocumentByName(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string name = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetDocumentByName(cryptedIxrirenId, name, callback, asyncState);
		}

		private object[] OnEndGetDocumentByName(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentDTO retVal = ((IDocumentManagementService)(this)).EndGetDocumentByName(result);
			return new object[] {
					retVal};
		}

		private void OnGetDocumentByNameCompleted(object state)
		{
			if ((this.GetDocumentByNameCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetDocumentByNameCompleted(this, new GetDocumentByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetDocumentByNameAsync(string cryptedIxrirenId, string name)
		{
			this.GetDocumentByNameAsync(cryptedIxrirenId, name, null);
		}

		public void GetDocumentByNameAsync(string cryptedIxrirenId, string name, object userState)
		{
			if ((this.onBeginGetDocumentByNameDelegate == null))
			{
				this.onBeginGetDocumentByNameDelegate = new BeginOperationDelegate(this.OnBeginGetDocumentByName);
			}
			if ((this.onEndGetDocumentByNameDelegate == null))
			{
				this.onEndGetDocumentByNameDelegate = new EndOperationDelegate(this.OnEndGetDocumentByName);
			}
			if ((this.onGetDocumentByNameCompletedDelegate == null))
			{
				this.onGetDocumentByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentByNameCompleted);
			}
			base.InvokeAsync(this.onBeginGetDocumentByNameDelegate, new object[] {
						cryptedIxrirenId,
						name}, this.onEndGetDocumentByNameDelegate, this.onGetDocumentByNameCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginAddNewDocument(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginAddNewDocument(cryptedIxrirenId, documentDTO, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentDTO IDocumentManagementService.EndAddNewDocument(System.IAsyncResult result)
		{
			return base.Channel.EndAddNewDocument(result);
		}

		private System.IAsyncResult OnBeginAddNewDocument(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO = ((dortavel.com.DocumentManagement.DocumentService.DocumentDTO)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginAddNewDocument(cryptedIxrirenId, documentDTO, callback, asyncState);
		}

		private object[] OnEndAddNewDocument(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentDTO retVal = ((IDocumentManagementService)(this)).EndAddNewDocument(result);
			return new object[] {
					retVal};
		}

		private void OnAddNewDocumentCompleted(object state)
		{
			if ((this.AddNewDocumentCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.AddNewDocumentCompleted(this, new AddNewDocumentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void AddNewDocumentAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO)
		{
			this.AddNewDocumentAsync(cryptedIxrirenId, documentDTO, null);
		}

		public void AddNewDocumentAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO, object userState)
		{
			if ((this.onBeginAddNewDocumentDelegate == null))
			{
				this.onBeginAddNewDocumentDelegate = new BeginOperationDelegate(this.OnBeginAddNewDocument);
			}
			if ((this.onEndAddNewDocumentDelegate == null))
			{
				this.onEndAddNewDocumentDelegate = new EndOperationDelegate(this.OnEndAddNewDocument);
			}
			if ((this.onAddNewDocumentCompletedDelegate == null))
			{
				this.onAddNewDocumentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewDocumentCompleted);
			}
			base.InvokeAsync(this.onBeginAddNewDocumentDelegate, new object[] {
						cryptedIxrirenId,
						documentDTO}, this.onEndAddNewDocumentDelegate, this.onAddNewDocumentCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginAddNewDocumentForMobile(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginAddNewDocumentForMobile(cryptedIxrirenId, documentDTO, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		void IDocumentManagementService.EndAddNewDocumentForMobile(System.IAsyncResult result)
		{
			base.Channel.EndAddNewDocumentForMobile(result);
		}

		private System.IAsyncResult OnBeginAddNewDocumentForMobile(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO = ((dortavel.com.DocumentManagement.DocumentService.DocumentDTO)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginAddNewDocumentForMobile(cryptedIxrirenId, documentDTO, callback, asyncState);
		}

		private object[] OnEndAddNewDocumentForMobile(System.IAsyncResult result)
		{
			((IDocumentManagementService)(this)).EndAddNewDocumentForMobile(result);
			return null;
		}

		private void OnAddNewDocumentForMobileCompleted(object state)
		{
			if ((this.AddNewDocumentForMobileCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.AddNewDocumentForMobileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}

		public void AddNewDocumentForMobileAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO)
		{
			this.AddNewDocumentForMobileAsync(cryptedIxrirenId, documentDTO, null);
		}

		public void AddNewDocumentForMobileAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO, object userState)
		{
			if ((this.onBeginAddNewDocumentForMobileDelegate == null))
			{
				this.onBeginAddNewDocumentForMobileDelegate = new BeginOperationDelegate(this.OnBeginAddNewDocumentForMobile);
			}
			if ((this.onEndAddNewDocumentForMobileDelegate == null))
			{
				this.onEndAddNewDocumentForMobileDelegate = new EndOperationDelegate(this.OnEndAddNewDocumentForMobile);
			}
			if ((this.onAddNewDocumentForMobileCompletedDelegate == null))
			{
				this.onAddNewDocumentForMobileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewDocumentForMobileCompleted);
			}
			base.InvokeAsync(this.onBeginAddNewDocumentForMobileDelegate, new object[] {
						cryptedIxrirenId,
						documentDTO}, this.onEndAddNewDocumentForMobileDelegate, this.onAddNewDocumentForMobileCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentTrees(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentTrees(cryptedIxrirenId, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllDocumentTrees(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentTrees(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentTrees(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentTrees(cryptedIxrirenId, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentTrees(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentTrees(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentTreesCompleted(object state)
		{
			if ((this.GetAllDocumentTreesCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentTreesCompleted(this, new GetAllDocumentTreesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentTreesAsync(string cryptedIxrirenId)
		{
			this.GetAllDocumentTreesAsync(cryptedIxrirenId, null);
		}

		public void GetAllDocumentTreesAsync(string cryptedIxrirenId, object userState)
		{
			if ((this.onBeginGetAllDocumentTreesDelegate == null))
			{
				this.onBeginGetAllDocumentTreesDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentTrees);
			}
			if ((this.onEndGetAllDocumentTreesDelegate == null))
			{
				this.onEndGetAllDocumentTreesDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentTrees);
			}
			if ((this.onGetAllDocumentTreesCompletedDelegate == null))
			{
				this.onGetAllDocumentTreesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentTreesCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentTreesDelegate, new object[] {
						cryptedIxrirenId}, this.onEndGetAllDocumentTreesDelegate, this.onGetAllDocumentTreesCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentTreesByLevel(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentTreesByLevel(cryptedIxrirenId, treeType, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllDocumentTreesByLevel(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentTreesByLevel(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentTreesByLevel(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			dortavel.com.DocumentManagement.DocumentService.TreeType treeType = ((dortavel.com.DocumentManagement.DocumentService.TreeType)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentTreesByLevel(cryptedIxrirenId, treeType, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentTreesByLevel(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentTreesByLevel(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentTreesByLevelCompleted(object state)
		{
			if ((this.GetAllDocumentTreesByLevelCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentTreesByLevelCompleted(this, new GetAllDocumentTreesByLevelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentTreesByLevelAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType)
		{
			this.GetAllDocumentTreesByLevelAsync(cryptedIxrirenId, treeType, null);
		}

		public void GetAllDocumentTreesByLevelAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType, object userState)
		{
			if ((this.onBeginGetAllDocumentTreesByLevelDelegate == null))
			{
				this.onBeginGetAllDocumentTreesByLevelDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentTreesByLevel);
			}
			if ((this.onEndGetAllDocumentTreesByLevelDelegate == null))
			{
				this.onEndGetAllDocumentTreesByLevelDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentTreesByLevel);
			}
			if ((this.onGetAllDocumentTreesByLevelCompletedDelegate == null))
			{
				this.onGetAllDocumentTreesByLevelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentTreesByLevelCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentTreesByLevelDelegate, new object[] {
						cryptedIxrirenId,
						treeType}, this.onEndGetAllDocumentTreesByLevelDelegate, this.onGetAllDocumentTreesByLevelCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllDocumentPredefined(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.Predefined predefined, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllDocumentPredefined(cryptedIxrirenId, predefined, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllDocumentPredefined(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllDocumentPredefined(result);
		}

		private System.IAsyncResult OnBeginGetAllDocumentPredefined(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			dortavel.com.DocumentManagement.DocumentService.Predefined predefined = ((dortavel.com.DocumentManagement.DocumentService.Predefined)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetAllDocumentPredefined(cryptedIxrirenId, predefined, callback, asyncState);
		}

		private object[] OnEndGetAllDocumentPredefined(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllDocumentPredefined(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllDocumentPredefinedCompleted(object state)
		{
			if ((this.GetAllDocumentPredefinedCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllDocumentPredefinedCompleted(this, new GetAllDocumentPredefinedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllDocumentPredefinedAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.Predefined predefined)
		{
			this.GetAllDocumentPredefinedAsync(cryptedIxrirenId, predefined, null);
		}

		public void GetAllDocumentPredefinedAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.Predefined predefined, object userState)
		{
			if ((this.onBeginGetAllDocumentPredefinedDelegate == null))
			{
				this.onBeginGetAllDocumentPredefinedDelegate = new BeginOperationDelegate(this.OnBeginGetAllDocumentPredefined);
			}
			if ((this.onEndGetAllDocumentPredefinedDelegate == null))
			{
				this.onEndGetAllDocumentPredefinedDelegate = new EndOperationDelegate(this.OnEndGetAllDocumentPredefined);
			}
			if ((this.onGetAllDocumentPredefinedCompletedDelegate == null))
			{
				this.onGetAllDocumentPredefinedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDocumentPredefinedCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllDocumentPredefinedDelegate, new object[] {
						cryptedIxrirenId,
						predefined}, this.onEndGetAllDocumentPredefinedDelegate, this.onGetAllDocumentPredefinedCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetDocumentTreeByName(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetDocumentTreeByName(cryptedIxrirenId, name, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO IDocumentManagementService.EndGetDocumentTreeByName(System.IAsyncResult result)
		{
			return base.Channel.EndGetDocumentTreeByName(result);
		}

		private System.IAsyncResult OnBeginGetDocumentTreeByName(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string name = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetDocumentTreeByName(cryptedIxrirenId, name, callback, asyncState);
		}

		private object[] OnEndGetDocumentTreeByName(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO retVal = ((IDocumentManagementService)(this)).EndGetDocumentTreeByName(result);
			return new object[] {
					retVal};
		}

		private void OnGetDocumentTreeByNameCompleted(object state)
		{
			if ((this.GetDocumentTreeByNameCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetDocumentTreeByNameCompleted(this, new GetDocumentTreeByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetDocumentTreeByNameAsync(string cryptedIxrirenId, string name)
		{
			this.GetDocumentTreeByNameAsync(cryptedIxrirenId, name, null);
		}

		public void GetDocumentTreeByNameAsync(string cryptedIxrirenId, string name, object userState)
		{
			if ((this.onBeginGetDocumentTreeByNameDelegate == null))
			{
				this.onBeginGetDocumentTreeByNameDelegate = new BeginOperationDelegate(this.OnBeginGetDocumentTreeByName);
			}
			if ((this.onEndGetDocumentTreeByNameDelegate == null))
			{
				this.onEndGetDocumentTreeByNameDelegate = new EndOperationDelegate(this.OnEndGetDocumentTreeByName);
			}
			if ((this.onGetDocumentTreeByNameCompletedDelegate == null))
			{
				this.onGetDocumentTreeByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentTreeByNameCompleted);
			}
			base.InvokeAsync(this.onBeginGetDocumentTreeByNameDelegate, new object[] {
						cryptedIxrirenId,
						name}, this.onEndGetDocumentTreeByNameDelegate, this.onGetDocumentTreeByNameCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllCupboards(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllCupboards(cryptedIxrirenId, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllCupboards(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllCupboards(result);
		}

		private System.IAsyncResult OnBeginGetAllCupboards(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			return ((IDocumentManagementService)(this)).BeginGetAllCupboards(cryptedIxrirenId, callback, asyncState);
		}

		private object[] OnEndGetAllCupboards(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllCupboards(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllCupboardsCompleted(object state)
		{
			if ((this.GetAllCupboardsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllCupboardsCompleted(this, new GetAllCupboardsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllCupboardsAsync(string cryptedIxrirenId)
		{
			this.GetAllCupboardsAsync(cryptedIxrirenId, null);
		}

		public void GetAllCupboardsAsync(string cryptedIxrirenId, object userState)
		{
			if ((this.onBeginGetAllCupboardsDelegate == null))
			{
				this.onBeginGetAllCupboardsDelegate = new BeginOperationDelegate(this.OnBeginGetAllCupboards);
			}
			if ((this.onEndGetAllCupboardsDelegate == null))
			{
				this.onEndGetAllCupboardsDelegate = new EndOperationDelegate(this.OnEndGetAllCupboards);
			}
			if ((this.onGetAllCupboardsCompletedDelegate == null))
			{
				this.onGetAllCupboardsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllCupboardsCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllCupboardsDelegate, new object[] {
						cryptedIxrirenId}, this.onEndGetAllCupboardsDelegate, this.onGetAllCupboardsCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllCupboardsByLevel(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllCupboardsByLevel(cryptedIxrirenId, treeType, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllCupboardsByLevel(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllCupboardsByLevel(result);
		}

		private System.IAsyncResult OnBeginGetAllCupboardsByLevel(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			dortavel.com.DocumentManagement.DocumentService.TreeType treeType = ((dortavel.com.DocumentManagement.DocumentService.TreeType)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetAllCupboardsByLevel(cryptedIxrirenId, treeType, callback, asyncState);
		}

		private object[] OnEndGetAllCupboardsByLevel(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllCupboardsByLevel(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllCupboardsByLevelCompleted(object state)
		{
			if ((this.GetAllCupboardsByLevelCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllCupboardsByLevelCompleted(this, new GetAllCupboardsByLevelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllCupboardsByLevelAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType)
		{
			this.GetAllCupboardsByLevelAsync(cryptedIxrirenId, treeType, null);
		}

		public void GetAllCupboardsByLevelAsync(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType, object userState)
		{
			if ((this.onBeginGetAllCupboardsByLevelDelegate == null))
			{
				this.onBeginGetAllCupboardsByLevelDelegate = new BeginOperationDelegate(this.OnBeginGetAllCupboardsByLevel);
			}
			if ((this.onEndGetAllCupboardsByLevelDelegate == null))
			{
				this.onEndGetAllCupboardsByLevelDelegate = new EndOperationDelegate(this.OnEndGetAllCupboardsByLevel);
			}
			if ((this.onGetAllCupboardsByLevelCompletedDelegate == null))
			{
				this.onGetAllCupboardsByLevelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllCupboardsByLevelCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllCupboardsByLevelDelegate, new object[] {
						cryptedIxrirenId,
						treeType}, this.onEndGetAllCupboardsByLevelDelegate, this.onGetAllCupboardsByLevelCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetCupboardByName(string cryptedIxrirenId, string cupboardName, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetCupboardByName(cryptedIxrirenId, cupboardName, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO IDocumentManagementService.EndGetCupboardByName(System.IAsyncResult result)
		{
			return base.Channel.EndGetCupboardByName(result);
		}

		private System.IAsyncResult OnBeginGetCupboardByName(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string cupboardName = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetCupboardByName(cryptedIxrirenId, cupboardName, callback, asyncState);
		}

		private object[] OnEndGetCupboardByName(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO retVal = ((IDocumentManagementService)(this)).EndGetCupboardByName(result);
			return new object[] {
					retVal};
		}

		private void OnGetCupboardByNameCompleted(object state)
		{
			if ((this.GetCupboardByNameCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetCupboardByNameCompleted(this, new GetCupboardByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetCupboardByNameAsync(string cryptedIxrirenId, string cupboardName)
		{
			this.GetCupboardByNameAsync(cryptedIxrirenId, cupboardName, null);
		}

		public void GetCupboardByNameAsync(string cryptedIxrirenId, string cupboardName, object userState)
		{
			if ((this.onBeginGetCupboardByNameDelegate == null))
			{
				this.onBeginGetCupboardByNameDelegate = new BeginOperationDelegate(this.OnBeginGetCupboardByName);
			}
			if ((this.onEndGetCupboardByNameDelegate == null))
			{
				this.onEndGetCupboardByNameDelegate = new EndOperationDelegate(this.OnEndGetCupboardByName);
			}
			if ((this.onGetCupboardByNameCompletedDelegate == null))
			{
				this.onGetCupboardByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCupboardByNameCompleted);
			}
			base.InvokeAsync(this.onBeginGetCupboardByNameDelegate, new object[] {
						cryptedIxrirenId,
						cupboardName}, this.onEndGetCupboardByNameDelegate, this.onGetCupboardByNameCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllWorkbookFromCupboard(string cryptedIxrirenId, string cupboardCode, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllWorkbookFromCupboard(cryptedIxrirenId, cupboardCode, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllWorkbookFromCupboard(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllWorkbookFromCupboard(result);
		}

		private System.IAsyncResult OnBeginGetAllWorkbookFromCupboard(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string cupboardCode = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetAllWorkbookFromCupboard(cryptedIxrirenId, cupboardCode, callback, asyncState);
		}

		private object[] OnEndGetAllWorkbookFromCupboard(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllWorkbookFromCupboard(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllWorkbookFromCupboardCompleted(object state)
		{
			if ((this.GetAllWorkbookFromCupboardCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllWorkbookFromCupboardCompleted(this, new GetAllWorkbookFromCupboardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllWorkbookFromCupboardAsync(string cryptedIxrirenId, string cupboardCode)
		{
			this.GetAllWorkbookFromCupboardAsync(cryptedIxrirenId, cupboardCode, null);
		}

		public void GetAllWorkbookFromCupboardAsync(string cryptedIxrirenId, string cupboardCode, object userState)
		{
			if ((this.onBeginGetAllWorkbookFromCupboardDelegate == null))
			{
				this.onBeginGetAllWorkbookFromCupboardDelegate = new BeginOperationDelegate(this.OnBeginGetAllWorkbookFromCupboard);
			}
			if ((this.onEndGetAllWorkbookFromCupboardDelegate == null))
			{
				this.onEndGetAllWorkbookFromCupboardDelegate = new EndOperationDelegate(this.OnEndGetAllWorkbookFromCupboard);
			}
			if ((this.onGetAllWorkbookFromCupboardCompletedDelegate == null))
			{
				this.onGetAllWorkbookFromCupboardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllWorkbookFromCupboardCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllWorkbookFromCupboardDelegate, new object[] {
						cryptedIxrirenId,
						cupboardCode}, this.onEndGetAllWorkbookFromCupboardDelegate, this.onGetAllWorkbookFromCupboardCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllWorkbook(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllWorkbook(cryptedIxrirenId, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllWorkbook(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllWorkbook(result);
		}

		private System.IAsyncResult OnBeginGetAllWorkbook(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			return ((IDocumentManagementService)(this)).BeginGetAllWorkbook(cryptedIxrirenId, callback, asyncState);
		}

		private object[] OnEndGetAllWorkbook(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllWorkbook(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllWorkbookCompleted(object state)
		{
			if ((this.GetAllWorkbookCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllWorkbookCompleted(this, new GetAllWorkbookCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllWorkbookAsync(string cryptedIxrirenId)
		{
			this.GetAllWorkbookAsync(cryptedIxrirenId, null);
		}

		public void GetAllWorkbookAsync(string cryptedIxrirenId, object userState)
		{
			if ((this.onBeginGetAllWorkbookDelegate == null))
			{
				this.onBeginGetAllWorkbookDelegate = new BeginOperationDelegate(this.OnBeginGetAllWorkbook);
			}
			if ((this.onEndGetAllWorkbookDelegate == null))
			{
				this.onEndGetAllWorkbookDelegate = new EndOperationDelegate(this.OnEndGetAllWorkbook);
			}
			if ((this.onGetAllWorkbookCompletedDelegate == null))
			{
				this.onGetAllWorkbookCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllWorkbookCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllWorkbookDelegate, new object[] {
						cryptedIxrirenId}, this.onEndGetAllWorkbookDelegate, this.onGetAllWorkbookCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetWorkbookByName(string cryptedIxrirenId, string workbookName, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetWorkbookByName(cryptedIxrirenId, workbookName, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO IDocumentManagementService.EndGetWorkbookByName(System.IAsyncResult result)
		{
			return base.Channel.EndGetWorkbookByName(result);
		}

		private System.IAsyncResult OnBeginGetWorkbookByName(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string workbookName = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetWorkbookByName(cryptedIxrirenId, workbookName, callback, asyncState);
		}

		private object[] OnEndGetWorkbookByName(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO retVal = ((IDocumentManagementService)(this)).EndGetWorkbookByName(result);
			return new object[] {
					retVal};
		}

		private void OnGetWorkbookByNameCompleted(object state)
		{
			if ((this.GetWorkbookByNameCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetWorkbookByNameCompleted(this, new GetWorkbookByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetWorkbookByNameAsync(string cryptedIxrirenId, string workbookName)
		{
			this.GetWorkbookByNameAsync(cryptedIxrirenId, workbookName, null);
		}

		public void GetWorkbookByNameAsync(string cryptedIxrirenId, string workbookName, object userState)
		{
			if ((this.onBeginGetWorkbookByNameDelegate == null))
			{
				this.onBeginGetWorkbookByNameDelegate = new BeginOperationDelegate(this.OnBeginGetWorkbookByName);
			}
			if ((this.onEndGetWorkbookByNameDelegate == null))
			{
				this.onEndGetWorkbookByNameDelegate = new EndOperationDelegate(this.OnEndGetWorkbookByName);
			}
			if ((this.onGetWorkbookByNameCompletedDelegate == null))
			{
				this.onGetWorkbookByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkbookByNameCompleted);
			}
			base.InvokeAsync(this.onBeginGetWorkbookByNameDelegate, new object[] {
						cryptedIxrirenId,
						workbookName}, this.onEndGetWorkbookByNameDelegate, this.onGetWorkbookByNameCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllInsetFromWorkbook(string cryptedIxrirenId, string workbookCode, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllInsetFromWorkbook(cryptedIxrirenId, workbookCode, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllInsetFromWorkbook(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllInsetFromWorkbook(result);
		}

		private System.IAsyncResult OnBeginGetAllInsetFromWorkbook(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string workbookCode = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetAllInsetFromWorkbook(cryptedIxrirenId, workbookCode, callback, asyncState);
		}

		private object[] OnEndGetAllInsetFromWorkbook(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllInsetFromWorkbook(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllInsetFromWorkbookCompleted(object state)
		{
			if ((this.GetAllInsetFromWorkbookCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllInsetFromWorkbookCompleted(this, new GetAllInsetFromWorkbookCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllInsetFromWorkbookAsync(string cryptedIxrirenId, string workbookCode)
		{
			this.GetAllInsetFromWorkbookAsync(cryptedIxrirenId, workbookCode, null);
		}

		public void GetAllInsetFromWorkbookAsync(string cryptedIxrirenId, string workbookCode, object userState)
		{
			if ((this.onBeginGetAllInsetFromWorkbookDelegate == null))
			{
				this.onBeginGetAllInsetFromWorkbookDelegate = new BeginOperationDelegate(this.OnBeginGetAllInsetFromWorkbook);
			}
			if ((this.onEndGetAllInsetFromWorkbookDelegate == null))
			{
				this.onEndGetAllInsetFromWorkbookDelegate = new EndOperationDelegate(this.OnEndGetAllInsetFromWorkbook);
			}
			if ((this.onGetAllInsetFromWorkbookCompletedDelegate == null))
			{
				this.onGetAllInsetFromWorkbookCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllInsetFromWorkbookCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllInsetFromWorkbookDelegate, new object[] {
						cryptedIxrirenId,
						workbookCode}, this.onEndGetAllInsetFromWorkbookDelegate, this.onGetAllInsetFromWorkbookCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetAllInset(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetAllInset(cryptedIxrirenId, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] IDocumentManagementService.EndGetAllInset(System.IAsyncResult result)
		{
			return base.Channel.EndGetAllInset(result);
		}

		private System.IAsyncResult OnBeginGetAllInset(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			return ((IDocumentManagementService)(this)).BeginGetAllInset(cryptedIxrirenId, callback, asyncState);
		}

		private object[] OnEndGetAllInset(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] retVal = ((IDocumentManagementService)(this)).EndGetAllInset(result);
			return new object[] {
					retVal};
		}

		private void OnGetAllInsetCompleted(object state)
		{
			if ((this.GetAllInsetCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetAllInsetCompleted(this, new GetAllInsetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetAllInsetAsync(string cryptedIxrirenId)
		{
			this.GetAllInsetAsync(cryptedIxrirenId, null);
		}

		public void GetAllInsetAsync(string cryptedIxrirenId, object userState)
		{
			if ((this.onBeginGetAllInsetDelegate == null))
			{
				this.onBeginGetAllInsetDelegate = new BeginOperationDelegate(this.OnBeginGetAllInset);
			}
			if ((this.onEndGetAllInsetDelegate == null))
			{
				this.onEndGetAllInsetDelegate = new EndOperationDelegate(this.OnEndGetAllInset);
			}
			if ((this.onGetAllInsetCompletedDelegate == null))
			{
				this.onGetAllInsetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllInsetCompleted);
			}
			base.InvokeAsync(this.onBeginGetAllInsetDelegate, new object[] {
						cryptedIxrirenId}, this.onEndGetAllInsetDelegate, this.onGetAllInsetCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult IDocumentManagementService.BeginGetInsetByName(string cryptedIxrirenId, string insetName, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginGetInsetByName(cryptedIxrirenId, insetName, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO IDocumentManagementService.EndGetInsetByName(System.IAsyncResult result)
		{
			return base.Channel.EndGetInsetByName(result);
		}

		private System.IAsyncResult OnBeginGetInsetByName(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			string cryptedIxrirenId = ((string)(inValues[0]));
			string insetName = ((string)(inValues[1]));
			return ((IDocumentManagementService)(this)).BeginGetInsetByName(cryptedIxrirenId, insetName, callback, asyncState);
		}

		private object[] OnEndGetInsetByName(System.IAsyncResult result)
		{
			dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO retVal = ((IDocumentManagementService)(this)).EndGetInsetByName(result);
			return new object[] {
					retVal};
		}

		private void OnGetInsetByNameCompleted(object state)
		{
			if ((this.GetInsetByNameCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.GetInsetByNameCompleted(this, new GetInsetByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void GetInsetByNameAsync(string cryptedIxrirenId, string insetName)
		{
			this.GetInsetByNameAsync(cryptedIxrirenId, insetName, null);
		}

		public void GetInsetByNameAsync(string cryptedIxrirenId, string insetName, object userState)
		{
			if ((this.onBeginGetInsetByNameDelegate == null))
			{
				this.onBeginGetInsetByNameDelegate = new BeginOperationDelegate(this.OnBeginGetInsetByName);
			}
			if ((this.onEndGetInsetByNameDelegate == null))
			{
				this.onEndGetInsetByNameDelegate = new EndOperationDelegate(this.OnEndGetInsetByName);
			}
			if ((this.onGetInsetByNameCompletedDelegate == null))
			{
				this.onGetInsetByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInsetByNameCompleted);
			}
			base.InvokeAsync(this.onBeginGetInsetByNameDelegate, new object[] {
						cryptedIxrirenId,
						insetName}, this.onEndGetInsetByNameDelegate, this.onGetInsetByNameCompletedDelegate, userState);
		}

		private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
		}

		private object[] OnEndOpen(System.IAsyncResult result)
		{
			((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
			return null;
		}

		private void OnOpenCompleted(object state)
		{
			if ((this.OpenCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}

		public void OpenAsync()
		{
			this.OpenAsync(null);
		}

		public void OpenAsync(object userState)
		{
			if ((this.onBeginOpenDelegate == null))
			{
				this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
			}
			if ((this.onEndOpenDelegate == null))
			{
				this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
			}
			if ((this.onOpenCompletedDelegate == null))
			{
				this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
			}
			base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
		}

		private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
		}

		private object[] OnEndClose(System.IAsyncResult result)
		{
			((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
			return null;
		}

		private void OnCloseCompleted(object state)
		{
			if ((this.CloseCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}

		public void CloseAsync()
		{
			this.CloseAsync(null);
		}

		public void CloseAsync(object userState)
		{
			if ((this.onBeginCloseDelegate == null))
			{
				this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
			}
			if ((this.onEndCloseDelegate == null))
			{
				this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
			}
			if ((this.onCloseCompletedDelegate == null))
			{
				this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
			}
			base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
		}

		protected override IDocumentManagementService CreateChannel()
		{
			return new DocumentManagementServiceClientChannel(this);
		}

		private class DocumentManagementServiceClientChannel : ChannelBase<IDocumentManagementService>, IDocumentManagementService
		{

			public DocumentManagementServiceClientChannel(System.ServiceModel.ClientBase<IDocumentManagementService> client)
				:
					base(client)
			{
			}

			public System.IAsyncResult BeginGetAllDocuments(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = cryptedIxrirenId;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocuments", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] EndGetAllDocuments(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[])(base.EndInvoke("GetAllDocuments", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentsByPage(string cryptedIxrirenId, int pageIndex, int pageCount, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[3];
				_args[0] = cryptedIxrirenId;
				_args[1] = pageIndex;
				_args[2] = pageCount;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentsByPage", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] EndGetAllDocumentsByPage(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[])(base.EndInvoke("GetAllDocumentsByPage", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentsByDossier(string cryptedIxrirenId, string dossier, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = dossier;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentsByDossier", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] EndGetAllDocumentsByDossier(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[])(base.EndInvoke("GetAllDocumentsByDossier", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentsByDossierByPage(string cryptedIxrirenId, string dossier, int pageIndex, int pageCount, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[4];
				_args[0] = cryptedIxrirenId;
				_args[1] = dossier;
				_args[2] = pageIndex;
				_args[3] = pageCount;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentsByDossierByPage", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] EndGetAllDocumentsByDossierByPage(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[])(base.EndInvoke("GetAllDocumentsByDossierByPage", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentsByTree(string cryptedIxrirenId, string code, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = code;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentsByTree", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] EndGetAllDocumentsByTree(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[])(base.EndInvoke("GetAllDocumentsByTree", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentsByTreeByPage(string cryptedIxrirenId, string code, int pageIndex, int pageCount, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[4];
				_args[0] = cryptedIxrirenId;
				_args[1] = code;
				_args[2] = pageIndex;
				_args[3] = pageCount;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentsByTreeByPage", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] EndGetAllDocumentsByTreeByPage(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[])(base.EndInvoke("GetAllDocumentsByTreeByPage", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentsByDossierAndTree(string cryptedIxrirenId, string dossier, string code, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[3];
				_args[0] = cryptedIxrirenId;
				_args[1] = dossier;
				_args[2] = code;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentsByDossierAndTree", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] EndGetAllDocumentsByDossierAndTree(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentIdDTO[])(base.EndInvoke("GetAllDocumentsByDossierAndTree", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetFile(string cryptedIxrirenId, string id, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = id;
				System.IAsyncResult _result = base.BeginInvoke("GetFile", _args, callback, asyncState);
				return _result;
			}

			public byte[] EndGetFile(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				byte[] _result = ((byte[])(base.EndInvoke("GetFile", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetFileWithFileName(string cryptedIxrirenId, string id, string fileName, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[3];
				_args[0] = cryptedIxrirenId;
				_args[1] = id;
				_args[2] = fileName;
				System.IAsyncResult _result = base.BeginInvoke("GetFileWithFileName", _args, callback, asyncState);
				return _result;
			}

			public byte[] EndGetFileWithFileName(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				byte[] _result = ((byte[])(base.EndInvoke("GetFileWithFileName", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetFileByName(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = name;
				System.IAsyncResult _result = base.BeginInvoke("GetFileByName", _args, callback, asyncState);
				return _result;
			}

			public byte[] EndGetFileByName(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				byte[] _result = ((byte[])(base.EndInvoke("GetFileByName", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetFileInLine(string cryptedIxrirenId, string id, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = id;
				System.IAsyncResult _result = base.BeginInvoke("GetFileInLine", _args, callback, asyncState);
				return _result;
			}

			public byte[] EndGetFileInLine(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				byte[] _result = ((byte[])(base.EndInvoke("GetFileInLine", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetFileByNameInLine(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = name;
				System.IAsyncResult _result = base.BeginInvoke("GetFileByNameInLine", _args, callback, asyncState);
				return _result;
			}

			public byte[] EndGetFileByNameInLine(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				byte[] _result = ((byte[])(base.EndInvoke("GetFileByNameInLine", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetDocument(string cryptedIxrirenId, System.Guid id, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = id;
				System.IAsyncResult _result = base.BeginInvoke("GetDocument", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentDTO EndGetDocument(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentDTO)(base.EndInvoke("GetDocument", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetDocumentForRead(string cryptedIxrirenId, System.Guid id, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = id;
				System.IAsyncResult _result = base.BeginInvoke("GetDocumentForRead", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentForReadDTO EndGetDocumentForRead(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentForReadDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentForReadDTO)(base.EndInvoke("GetDocumentForRead", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetDocumentByName(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = name;
				System.IAsyncResult _result = base.BeginInvoke("GetDocumentByName", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentDTO EndGetDocumentByName(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentDTO)(base.EndInvoke("GetDocumentByName", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginAddNewDocument(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = documentDTO;
				System.IAsyncResult _result = base.BeginInvoke("AddNewDocument", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentDTO EndAddNewDocument(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentDTO)(base.EndInvoke("AddNewDocument", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginAddNewDocumentForMobile(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.DocumentDTO documentDTO, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = documentDTO;
				System.IAsyncResult _result = base.BeginInvoke("AddNewDocumentForMobile", _args, callback, asyncState);
				return _result;
			}

			public void EndAddNewDocumentForMobile(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				base.EndInvoke("AddNewDocumentForMobile", _args, result);
			}

			public System.IAsyncResult BeginGetAllDocumentTrees(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = cryptedIxrirenId;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentTrees", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllDocumentTrees(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllDocumentTrees", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentTreesByLevel(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = treeType;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentTreesByLevel", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllDocumentTreesByLevel(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllDocumentTreesByLevel", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllDocumentPredefined(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.Predefined predefined, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = predefined;
				System.IAsyncResult _result = base.BeginInvoke("GetAllDocumentPredefined", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllDocumentPredefined(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllDocumentPredefined", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetDocumentTreeByName(string cryptedIxrirenId, string name, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = name;
				System.IAsyncResult _result = base.BeginInvoke("GetDocumentTreeByName", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO EndGetDocumentTreeByName(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO)(base.EndInvoke("GetDocumentTreeByName", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllCupboards(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = cryptedIxrirenId;
				System.IAsyncResult _result = base.BeginInvoke("GetAllCupboards", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllCupboards(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllCupboards", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllCupboardsByLevel(string cryptedIxrirenId, dortavel.com.DocumentManagement.DocumentService.TreeType treeType, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = treeType;
				System.IAsyncResult _result = base.BeginInvoke("GetAllCupboardsByLevel", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllCupboardsByLevel(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllCupboardsByLevel", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetCupboardByName(string cryptedIxrirenId, string cupboardName, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = cupboardName;
				System.IAsyncResult _result = base.BeginInvoke("GetCupboardByName", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO EndGetCupboardByName(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO)(base.EndInvoke("GetCupboardByName", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllWorkbookFromCupboard(string cryptedIxrirenId, string cupboardCode, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = cupboardCode;
				System.IAsyncResult _result = base.BeginInvoke("GetAllWorkbookFromCupboard", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllWorkbookFromCupboard(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllWorkbookFromCupboard", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllWorkbook(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = cryptedIxrirenId;
				System.IAsyncResult _result = base.BeginInvoke("GetAllWorkbook", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllWorkbook(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllWorkbook", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetWorkbookByName(string cryptedIxrirenId, string workbookName, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = workbookName;
				System.IAsyncResult _result = base.BeginInvoke("GetWorkbookByName", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO EndGetWorkbookByName(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO)(base.EndInvoke("GetWorkbookByName", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllInsetFromWorkbook(string cryptedIxrirenId, string workbookCode, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = workbookCode;
				System.IAsyncResult _result = base.BeginInvoke("GetAllInsetFromWorkbook", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllInsetFromWorkbook(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllInsetFromWorkbook", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetAllInset(string cryptedIxrirenId, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[1];
				_args[0] = cryptedIxrirenId;
				System.IAsyncResult _result = base.BeginInvoke("GetAllInset", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] EndGetAllInset(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[] _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO[])(base.EndInvoke("GetAllInset", _args, result)));
				return _result;
			}

			public System.IAsyncResult BeginGetInsetByName(string cryptedIxrirenId, string insetName, System.AsyncCallback callback, object asyncState)
			{
				object[] _args = new object[2];
				_args[0] = cryptedIxrirenId;
				_args[1] = insetName;
				System.IAsyncResult _result = base.BeginInvoke("GetInsetByName", _args, callback, asyncState);
				return _result;
			}

			public dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO EndGetInsetByName(System.IAsyncResult result)
			{
				object[] _args = new object[0];
				dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO _result = ((dortavel.com.DocumentManagement.DocumentService.DocumentTreeDTO)(base.EndInvoke("GetInsetByName", _args, result)));
				return _result;
			}
		}
	}
}
