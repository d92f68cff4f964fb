/*
 * Wraps the app's JSON web services for dossiers, contacts, assistants, document trees, documents
 * and search, using local data stores as an offline fallback. Most read methods first call
 * CheckConnection, which renews the session and logs the user out on failure. They then ask
 * IDevice whether the network is up. When online, they fill a URL template with the session id,
 * fetch and deserialize the JSON, and write the result into the matching IData*Service store. When
 * offline, they read that store instead. Three separate upload routes exist, and
 * EnumerableByteConverter controls how byte arrays are written in the JSON bodies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using CyveNix.Core.Services.Responses;
using System.Diagnostics;
using System.ServiceModel;
using CyveNix.Core.Interfaces;
using System.Threading;
using MvvmCross.Platform;
using CyveNix.Core.Models.Documents;
using System.IO;
using System.Reflection;
using CyveNix.Core.Models.Persons;

namespace CyveNix.Core.Services
{
	/// <summary>
	/// Inherits CreateClient, DeserializeObjectAsync and Register from ServiceBase, and resolves
	/// every collaborator through Mvx at call time, so no dependency is held in a field.
	/// </summary>
	public class CyveNixService : ServiceBase, ICyveNixService
	{
		/// <summary>
		/// Each template is a composite format string whose {0} slot receives GetSessionId().
		/// Because these are instance field initializers, Settings.ServiceBaseUrl is read once,
		/// when the service is constructed; a later change of base URL only takes effect in a new
		/// instance. Values are inserted unescaped, so FindDossiers(0, 20) yields
		/// ...FindDossiersId?cryptedIxrirenId=&lt;id&gt;&amp;pageIndex=0&amp;pageCount=20.
		/// </summary>
		readonly string _findDossiersUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/DossierService.svc/json/FindDossiersId?cryptedIxrirenId=" + "{0}" + "&pageIndex=" + "{1}" + "&pageCount=" + "{2}";
		readonly string _findOneFileUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/DossierService.svc/json/FindOneFile?cryptedIxrirenId={0}&guid={1}";
		readonly string _findDossierContainsUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/DossierService.svc/json/FindDossierContains?cryptedIxrirenId={0}&text={1}";
		readonly string _findDossierContactsUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/ContactService.svc/json/FindDossierContacts?cryptedIxrirenId={0}&dossierGuid={1}";
		readonly string _findDossierContributorsUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/DossierService.svc/json/FindDossierContributors?cryptedIxrirenId={0}&guid={1}";
		readonly string _findOneYearBookContactUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/ContactService.svc/json/FindOneYearBookContact?cryptedIxrirenId={0}&contactId={1}&number={2}";
		readonly string _findOneCustomerContactUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/ContactService.svc/json/FindOneCustomerContact?cryptedIxrirenId={0}&contactId={1}&number={2}";
		readonly string _getDocumentUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetDocumentForRead?cryptedIxrirenId={0}&id={1}";
		readonly string _getFileUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetFile?cryptedIxrirenId={0}&id={1}";
		readonly string _getGetAllCupboardsByLevelUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetAllCupboardsByLevel?cryptedIxrirenId={0}&treeType={1}";
		readonly string _getGetAllWorkbookFromCupboardUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetAllWorkbookFromCupboard?cryptedIxrirenId={0}&cupboardCode={1}";
		readonly string _getGetAllInsetFromWorkbookUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetAllInsetFromWorkbook?cryptedIxrirenId={0}&workbookCode={1}";
		readonly string _getGetAllDocumentsByTreeUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetAllDocumentsByTreeByPage?cryptedIxrirenId={0}&code={1}&pageIndex={2}&pageCount={3}";
		readonly string _getGetAllDocumentsByTreeByDossierUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetAllDocumentsByDossierAndTree?cryptedIxrirenId={0}&dossier={1}&code={2}";
		readonly string _getGetAllDocumentsByTreeByDossierByPageUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/GetAllDocumentsByDossierAndTreeByPage?cryptedIxrirenId={0}&dossier={1}&code={2}&pageIndex={3}&pageCount={4}";

		/// <summary>
		/// The two upload endpoints carry no query string: AddNewDocument puts the session id in
		/// the JSON body, and PostFileRequest puts it in a request header.
		/// </summary>
		string _addNewDocumentUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/AddNewDocumentForMobile";
		string _uploadFileUrl = Helpers.Settings.ServiceBaseUrl + "DocumentManagementModuleService/DocumentManagementService.svc/json/UploadFile";

		/// <summary>
		/// The callers fill the text slot of both search templates with Uri.EscapeDataString
		/// output, so user text cannot break the query string.
		/// </summary>
		readonly string _getPersonElementsUrl = Helpers.Settings.ServiceBaseUrl + "SearchManagement/SearchManagementService.svc/json/GetPersonElements?cryptedIxrirenId={0}&text={1}";
		readonly string _getDocumentElementsUrl = Helpers.Settings.ServiceBaseUrl + "SearchManagement/SearchManagementService.svc/json/GetDocumentElementsByPage?cryptedIxrirenId={0}&text={1}&pageIndex={2}&pageCount={3}";

		readonly string _getAllAssistantsUrl = Helpers.Settings.ServiceBaseUrl + "InternalManagementModuleService/AssistantService.svc/json/GetAllAssistantsByPage?cryptedIxrirenId={0}&pageIndex={1}&pageCount={2}";

		public CyveNixService()
		{

		}

		/// <summary>
		/// Guards every network read. A false result means the session could not be renewed, and
		/// the caller must return its empty placeholder object without touching the network or the
		/// offline store.
		/// </summary>
		private async Task<bool> CheckConnection()
		{
			if (!await RenewAccessToken())
			{
				// The toast is sent before Logout so the message is queued while the current
				// screen still exists; the method then reports failure to its caller.
				Mvx.Resolve<IMessageDialog>().SendToast("Votre session a expiré, reconnectez-vous.");
				Mvx.Resolve<ICommandLauncher>().Logout();
				return false;
			}

			return true;
		}
		/// <summary>
		/// Exposes the same base URL that every template above was built from when this instance
		/// was constructed.
		/// </summary>
		public string GetServeurUrl
		{
			get
			{
				return Helpers.Settings.ServiceBaseUrl;
			}
		}

		/// <summary>
		/// Returns one page of customer ids, where index is the page number and count is the page
		/// size, both passed straight into the query string.
		/// </summary>
		public async Task<CustomersRootObject> FindDossiers(int index, int count)
		{
			if (!await CheckConnection())
			{
				return new CustomersRootObject()
				{
					CustomerIds = new List<Models.Persons.CustomerId>()
				};
			}
			IDataCustomerService dataStore = Mvx.Resolve<IDataCustomerService>();
			// Connectivity is sampled once, so a connection lost during the request surfaces as an
			// exception caught below rather than as a switch to the offline branch.
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var findUrl = String.Format(_findDossiersUrl, GetSessionId(), index, count);
				try
				{
					var content = await CreateClient().GetStringAsync(findUrl);
					// A null result is returned as is but never written to the store, so a missing
					// or null response body does not wipe the cached id list.
					var result = DeserializeObjectAsync<CustomersRootObject>(content).Result;
					if (result != null )
						await dataStore.SetOfflineCustomersId (result.CustomerIds);
					return result;
				}
				catch (Exception ex)
				{
					// On any failure the error is traced and a root object with no list assigned
					// is returned, unlike the not-logged-in case above, which sets an empty list.
					Mvx.Trace (MvvmCross.Platform.Platform.MvxTraceLevel.Error,  ex.Message);
					return new CustomersRootObject();
				}
			}
			else
			{
				// Offline, the whole cached id list is returned and index and count are ignored,
				// so paging callers receive everything on their first request.
				List<Models.Persons.CustomerId> result = await dataStore.GetOfflineCustomersId();
				if (result == null)
					result = new List<Models.Persons.CustomerId> ();
				return new CustomersRootObject() { CustomerIds = result };
			}
		}

		/// <summary>
		/// Returns null when no ISession is registered. String.Format renders a null argument as an
		/// empty string, so the URLs then carry cryptedIxrirenId= with no value.
		/// </summary>
		public string GetSessionId()
		{
			var session = Mvx.Resolve<ISession>();
			if (session != null) return session.GetId();
			return null;
		}

		/// <summary>
		/// Writes value as JSON into s using default serializer settings. Only the writer is
		/// flushed, not disposed, because disposing the StreamWriter would also close s; the caller
		/// keeps ownership of the stream and its position.
		/// </summary>
		public static void Serialize(object value, Stream s)
		{
			StreamWriter writer = new StreamWriter(s);
			JsonTextWriter jsonWriter = new JsonTextWriter(writer);
			JsonSerializer ser = new JsonSerializer();
			ser.Serialize(jsonWriter, value);
			jsonWriter.Flush();
		}

		/// <summary>
		/// Posts the raw file bytes as an application/octet-stream body, while the document
		/// metadata and session id travel in request headers. Returns true only for HTTP 200; any
		/// other status, even another 2xx code, gives false. Network errors and cancellation are
		/// thrown to the caller.
		/// </summary>
		public async Task<bool> PostFileRequest (string url, string filename, string ixrirenId, string documentDto, MemoryStream file, CancellationToken cts)
		{
			HttpClient httpClient = CreateClient ();
			// Uploads can be large, so this client allows 120 seconds, where the read methods keep
			// whatever timeout CreateClient sets.
			httpClient.Timeout = TimeSpan.FromSeconds (120);

			httpClient.DefaultRequestHeaders.Accept.Add (new MediaTypeWithQualityHeaderValue ("application/octet-stream"));
			// TryAddWithoutValidation is used because these are custom headers, and the metadata
			// JSON would not pass the typed header parsers.
			httpClient.DefaultRequestHeaders.TryAddWithoutValidation ("cryptedIxrirenId", GetSessionId ());
			httpClient.DefaultRequestHeaders.TryAddWithoutValidation ("documentDTO", documentDto);
			var streamContent = new StreamContent (file);
			streamContent.Headers.Add ("Content-Type", "application/octet-stream");
			var response = await httpClient.PostAsync (url, streamContent, cts);
			if (response.StatusCode == System.Net.HttpStatusCode.OK) {
				return true;
			}
			return false;
		}



		/// <summary>
		/// Sends a document through UploadFile. The bytes go in the request body, and only a
		/// byte-free copy of the metadata goes in the documentDTO header. Exceptions other than
		/// TaskCanceledException are reported through IMessageDialog, and every failure yields
		/// false.
		/// </summary>
		public async Task<bool> AddNewDocumentNew(DocumentDTO document, CancellationToken cts)
		{
			try
			{
				// The content is wrapped before it is cleared. MemoryStream keeps a reference to
				// the original array, so the body still holds the file after Content is replaced.
				// A null Content throws here and ends in the catch below.
				var ms = new MemoryStream (document.Content);
				// Content and Thumbnail are emptied so the serialized header stays small. This
				// mutates the caller's DTO, which no longer holds its bytes after the call.
				document.Content = new byte [0];
				document.Thumbnail = new byte [0];
				var settings = new JsonSerializerSettings ();
				settings.DateFormatHandling = DateFormatHandling.IsoDateFormat;
				settings.Converters.Add (new EnumerableByteConverter ());
				var json = JsonConvert.SerializeObject (document, settings);
				return await PostFileRequest (_uploadFileUrl, document.FileName, GetSessionId(), json, ms, cts);
			}
			catch (Exception ex)
			{
				// A cancelled upload ends quietly with false, while any other error is shown to
				// the user before false is returned.
				if (ex is TaskCanceledException == false)
				{
					Mvx.Resolve<IMessageDialog>().SendError(ex, "AddNewDocument", ToString());
				}
			}
			return false;
		}

		/// <summary>
		/// Sends the whole DTO, bytes included, as one JSON body wrapped with the session id in
		/// JsonDoc. Success is any 2xx status. Errors other than TaskCanceledException are
		/// reported, and every failure returns false.
		/// </summary>
		public async Task<bool> AddNewDocument(DocumentDTO document, CancellationToken cts)
		{
			try
			{
				HttpClient httpClient = CreateClient();
				// The wrapper's property names become the body's top-level keys, cryptedIxrirenId
				// and documentDTO.
				var jsonMsg = new JsonDoc {cryptedIxrirenId = GetSessionId(), documentDTO = document};
				var settings = new JsonSerializerSettings();
				settings.DateFormatHandling = DateFormatHandling.IsoDateFormat;
				// The converter makes byte arrays such as Content serialize as JSON arrays of
				// numbers rather than Json.NET's default base64 string; for example, {1,2} becomes
				// [1,2].
				settings.Converters.Add(new EnumerableByteConverter());
				var json = JsonConvert.SerializeObject(jsonMsg, settings);

				httpClient.Timeout = TimeSpan.FromSeconds(120);
				var request = new HttpRequestMessage(HttpMethod.Post, _addNewDocumentUrl);
				request.Content = new StringContent(json, Encoding.UTF8, "application/json");
				Register(request);
				// ConfigureAwait(false) is harmless here because nothing after the await touches
				// UI state.
				return (await httpClient.SendAsync(request, cts).ConfigureAwait(false)).IsSuccessStatusCode;
			}
			catch (Exception ex)
			{
				if (ex is TaskCanceledException == false)
				{
					Mvx.Resolve<IMessageDialog>().SendError(ex, "AddNewDocument", ToString());
				}
			}
			return false;
		}
		/// <summary>
		/// Traces the running total against the expected total; the per-chunk count in bytes is not
		/// logged.
		/// </summary>
		private void HandleUploadProgress(long bytes, long totalBytes, long totalBytesExpected)
		{
			Mvx.Trace("Uploading {0}/{1}", totalBytes, totalBytesExpected);
		}

		/// <summary>
		/// Builds the binding for the generated service client. The maximum buffer and message
		/// sizes allow large documents, and the send, open and receive timeouts are each 30
		/// seconds.
		/// </summary>
		private static System.ServiceModel.BasicHttpBinding CreateBasicHttp()
		{
			BasicHttpBinding binding = new BasicHttpBinding
			{
				Name = "basicHttpBinding",
				MaxBufferSize = int.MaxValue,
				MaxReceivedMessageSize = int.MaxValue
			};
			TimeSpan timeout = new TimeSpan(0, 0, 30);
			binding.SendTimeout = timeout;
			binding.OpenTimeout = timeout;
			binding.ReceiveTimeout = timeout;
			return binding;
		}

		/// <summary>
		/// Uploads through a generated service client that uses the event-based async pattern. The
		/// TaskCompletionSource turns its Completed event into the returned Task&lt;bool&gt;. The
		/// result is true only when the call was neither cancelled nor returned an error.
		/// </summary>
		public Task<bool> AddNewDocumentWithUpload(DocumentDTO document, CancellationToken cts)
		{
			TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
			try
			{
				BasicHttpBinding binding = CreateBasicHttp();
				EndpointAddress remoteAddress = new EndpointAddress("https://www.uploadhost.example/DocumentManagementModuleService/DocumentManagementService.svc");
				var ServiceClient = new dortavel.com.DocumentManagement.DocumentService.DocumentManagementServiceClient(binding, remoteAddress);
				// The handler is attached before the call starts so a fast completion cannot be
				// missed. It closes the client only after the result has been set.
				ServiceClient.AddNewDocumentCompleted += (sender, e) =>
				{
					var result = false;
					if (!e.Cancelled)
					{
						result = (e.Error == null);
					}
					tcs.TrySetResult(result);
					ServiceClient.CloseAsync();
				};

				// Only Description and the file fields reach the proxy's DTO; Content is sent
				// inline as FileRawValue.
				dortavel.com.DocumentManagement.DocumentService.DocumentDTO docDTO = new dortavel.com.DocumentManagement.DocumentService.DocumentDTO()
				{
					// The proxy's contract has no field for code, tree, dossier, month, year or validity.
					Libelle = document.Description,
					File = new dortavel.com.DocumentManagement.DocumentService.FileDTO()
					{
						FileName = document.FileName,
						CreationDate = document.FileCreationDate,
						LastModificationDate = document.FileModificationDate,
						FileRawValue = document.Content
					}
				};

				// Returns at once, and the result arrives later through the Completed handler
				// above.
				ServiceClient.AddNewDocumentAsync (GetSessionId (), docDTO);
				
				// The token is checked only once, right after the call starts. If it is already
				// cancelled, the catch sets false. The request already sent is not aborted, and
				// its later completion is ignored because the task is already finished and
				// TrySetResult does nothing.
				cts.ThrowIfCancellationRequested();
			}
			catch (Exception ex)
			{
				// A cancelled token ends quietly with false, like the other uploads.
				if (ex is OperationCanceledException == false)
				{
					Mvx.Resolve<IMessageDialog>().SendError(ex, "AddNewDocument", ToString());
				}
				// Also covers binding, address or client construction failures, so the returned
				// task always completes.
				tcs.TrySetResult(false);
			}
			return tcs.Task;
		}


		/// <summary>
		/// Fetches one customer by id and caches it. On a network or parse failure it falls back to
		/// the cached copy and throws the original exception only when nothing is cached.
		/// </summary>
		public async Task<CustomerRootObject> FindOneCustomer(string customerId)
		{
			if (!await CheckConnection())
			{
				return new CustomerRootObject()
				{
					Customer = new Models.Persons.Customer ()
				};
			}
			IDataCustomerService dataStore = Mvx.Resolve<IDataCustomerService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var findUrl = string.Format(_findOneFileUrl, GetSessionId(), customerId);
				try
				{
					var content = await httpClient.GetStringAsync(findUrl);
					var result = DeserializeObjectAsync<CustomerRootObject>(content).Result;
					// The store is refreshed with every successful fetch, so the offline branch
					// below returns the most recent server copy.
					await dataStore.SetOfflineCustomer (result.Customer);
					return result;
				}
				catch (Exception ex)
				{
					Mvx.Trace ("Erreur sur _findOneFileUrl : " + ex.Message);
					// Falls back to the cached customer while still online, so a server error does
					// not hide data already stored on the device.
					Models.Persons.Customer result = dataStore.GetOfflineCustomer (customerId).Result;
					if (result == null)
						throw ex;
					else
						return new CustomerRootObject () { Customer = result };
				}
			}
			else
			{
				// Offline, a customer that was never cached comes back as a null Customer, with no
				// empty placeholder as in the other lookups.
				Models.Persons.Customer result = dataStore.GetOfflineCustomer (customerId).Result;

				return new CustomerRootObject() { Customer = result };
			}
		}


		/// <summary>
		/// Online, failures are not caught, so network and parse errors propagate to the caller.
		/// Offline, a missing cache gives an empty contact list.
		/// </summary>
		public async Task<CustomerContactsRootObject> FindCustomerContacts(string customerId)
		{
			if (!await CheckConnection())
			{
				return new CustomerContactsRootObject()
				{
					Contacts = new List<Models.Persons.Contact>()
				};
			}
			IDataCustomerService dataStore = Mvx.Resolve<IDataCustomerService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var findUrl = String.Format(_findDossierContactsUrl, GetSessionId(), customerId);

				var content = await httpClient.GetStringAsync(findUrl);
				var result = DeserializeObjectAsync<CustomerContactsRootObject>(content).Result;
				// Contacts are cached under customerId so the offline branch can return them for
				// that customer only.
				await dataStore.SetOfflineCustomerContacts (result.Contacts, customerId);
				return result;
			}
			else
			{
				List<Models.Persons.Contact> result = await dataStore.GetOfflineCustomerContacts (customerId);
				if (result == null)
					result = new List<Models.Persons.Contact> ();
				return new CustomerContactsRootObject() { Contacts = result };
			}
		}


		/// <summary>
		/// The online branch caches the contact under contactId alone, while the offline lookup
		/// passes both contactId and number. Offline, a missing contact is replaced by an empty
		/// Contact, never null.
		/// </summary>
		public async Task<YearBookContactRootObject> FindOneYearBookContact(string contactId, int number)
		{
			if (!await CheckConnection())
			{
				return new YearBookContactRootObject()
				{
				};
			}
			IDataCustomerService dataStore = Mvx.Resolve<IDataCustomerService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var findUrl = String.Format(_findOneYearBookContactUrl, GetSessionId(), contactId, number);

				var content = await httpClient.GetStringAsync(findUrl);
				var result = DeserializeObjectAsync<YearBookContactRootObject>(content).Result;
				await dataStore.SetOfflineCustomerContact (result.Contact, contactId);
				return result;
			}
			else
			{				
				Models.Persons.Contact result = await dataStore.GetOfflineCustomerContact (contactId, number);
				if (result == null)
					result = new Models.Persons.Contact ();
				return new YearBookContactRootObject() { Contact = result };
			}
		}


		/// <summary>
		/// Returns one page of assistants online. Offline, every cached assistant is returned
		/// regardless of pageIndex and pageCount. The response property is used under its spelling
		/// Assisants.
		/// </summary>
		public async Task<AssistantsRootObject> GetAllAssistants(int pageIndex, int pageCount)
		{
			if (!await CheckConnection())
			{
				return new AssistantsRootObject()
				{
				};
			}
			IDataAssistantService dataStore = Mvx.Resolve<IDataAssistantService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var getUrl = String.Format(_getAllAssistantsUrl, GetSessionId(), pageIndex, pageCount);

				var content = await httpClient.GetStringAsync(getUrl);
				var result = DeserializeObjectAsync<AssistantsRootObject>(content).Result;
				await dataStore.SetOfflineAssistants (result.Assisants);
				return result;
			}
			else
			{
				List<Models.Persons.Assistant> result = await dataStore.GetOfflineAssistants ();
				if (result == null)
					result = new List<Models.Persons.Assistant> ();
				return new AssistantsRootObject() { Assisants = result };
			}
		}

		/// <summary>
		/// Lists one page of document ids under a tree code. Cancellation, or a non-success status,
		/// returns an empty list instead of throwing; a network failure still throws.
		/// </summary>
		public async Task<DocumentByTreeRootObject> GetAllDocumentsByTree(string codeGed, int pageIndex, int pageCount, CancellationToken cts)
		{
			if (!await CheckConnection())
			{
				return new DocumentByTreeRootObject()
				{
					DocumentIds = new List<Models.Documents.DocumentId>()
				};
			}
			IDataDocumentService dataStore = Mvx.Resolve<IDataDocumentService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				// Only spaces are encoded, so "A B" becomes "A%20B"; other reserved characters in
				// the code pass through unchanged.
				var url = String.Format(_getGetAllDocumentsByTreeUrl, GetSessionId(), codeGed.Replace(" ", "%20"), pageIndex, pageCount);

				var response = await httpClient.GetAsync(url, cts);
				// Checked after the response arrives, so a token cancelled mid-request discards
				// the result and nothing is written to the store.
				if (cts.IsCancellationRequested == false)
				{
					if (response.IsSuccessStatusCode)
					{
						// The body is already buffered by GetAsync's default completion option, so
						// blocking on Result here only reads memory.
						string content = response.Content.ReadAsStringAsync().Result;
						var result = DeserializeObjectAsync<DocumentByTreeRootObject>(content).Result;
						await dataStore.SetOfflineDocuments(result.DocumentIds);
						return result;
					}
				}
				return new DocumentByTreeRootObject()
				{
					DocumentIds = new List<Models.Documents.DocumentId>()
				}; 
			}
			else
			{
				// Offline, the cached documents for the code are returned without paging.
				List<Models.Documents.DocumentId> ids = await dataStore.GetOfflineDocuments(codeGed);
				if (ids == null)
					ids = new List<Models.Documents.DocumentId>();
				return new DocumentByTreeRootObject() { DocumentIds = ids };
			}
		}
		/// <summary>
		/// Same flow as GetAllDocumentsByTree, but filtered by dossier and without paging. Online
		/// results go through SetOfflineDocuments, while offline reads go through
		/// GetOfflineCustomerDocuments keyed by dossier and code.
		/// </summary>
		public async Task<DocumentByTreeByDossierRootObject> GetAllDocumentsByTreeByDossier(string dossier, string codeGed, CancellationToken cts)
		{
			if (!await CheckConnection())
			{
				return new DocumentByTreeByDossierRootObject ()
				{
					DocumentIds = new List<Models.Documents.DocumentId>()
				};
			}
			IDataDocumentService dataStore = Mvx.Resolve<IDataDocumentService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_getGetAllDocumentsByTreeByDossierUrl, GetSessionId(), dossier, codeGed.Replace(" ", "%20"));

				var response = await httpClient.GetAsync(url, cts);
				if (cts.IsCancellationRequested == false)
				{
					if (response.IsSuccessStatusCode)
					{
						string content = response.Content.ReadAsStringAsync().Result;
						var result = DeserializeObjectAsync<DocumentByTreeByDossierRootObject>(content).Result;
						await dataStore.SetOfflineDocuments(result.DocumentIds);
						return result;
					}
				}
				return new DocumentByTreeByDossierRootObject()
				{
					DocumentIds = new List<Models.Documents.DocumentId>()
				}; 
			}
			else
			{
				List<Models.Documents.DocumentId> ids = await dataStore.GetOfflineCustomerDocuments(dossier, codeGed);
				if (ids == null)
					ids = new List<Models.Documents.DocumentId>();
				return new DocumentByTreeByDossierRootObject() { DocumentIds = ids };
			}
		}

		/// <summary>
		/// The paged form of the dossier-and-tree query. pageIndex and pageCount only shape the
		/// online request, and the offline branch returns every cached match.
		/// </summary>
		public async Task<DocumentByTreeByDossierRootObject> GetAllDocumentsByTreeByDossierByPage(string dossier, string codeGed, int pageIndex, int pageCount, CancellationToken cts)
		{
			if (!await CheckConnection())
			{
				return new DocumentByTreeByDossierRootObject()
				{
					DocumentIds = new List<CyveNix.Core.Models.Documents.DocumentId>()
				};
			}
			IDataDocumentService dataStore = Mvx.Resolve<IDataDocumentService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_getGetAllDocumentsByTreeByDossierByPageUrl, GetSessionId(), dossier, codeGed.Replace(" ", "%20"), pageIndex, pageCount);

				var response = await httpClient.GetAsync(url, cts);
				if (cts.IsCancellationRequested == false)
				{
					if (response.IsSuccessStatusCode)
					{
						string content = response.Content.ReadAsStringAsync().Result;
						var result = DeserializeObjectAsync<DocumentByTreeByDossierRootObject>(content).Result;
						await dataStore.SetOfflineDocuments(result.DocumentIds);
						return result;
					}
				}
				return new DocumentByTreeByDossierRootObject()
				{
					DocumentIds = new List<Models.Documents.DocumentId>()
				}; 
			}
			else
			{
				List<Models.Documents.DocumentId> ids = await dataStore.GetOfflineCustomerDocuments(dossier, codeGed);
				if (ids == null)
					ids = new List<Models.Documents.DocumentId>();
				return new DocumentByTreeByDossierRootObject() { DocumentIds = ids };

			}
		}

		/// <summary>
		/// Search has no offline path: without a connection, GetStringAsync throws to the caller.
		/// </summary>
		public async Task<DocumentItemSearchRootObject> GetAllDocumentsSearch(string query, int pageIndex, int pageCount)
		{
			if (!await CheckConnection())
			{
				return new DocumentItemSearchRootObject()
				{
				};
			}

			var httpClient = CreateClient();
			// A null query becomes an empty search, and the text is fully escaped, so "a&b" is
			// sent as a%26b.
			var url = String.Format(_getDocumentElementsUrl, GetSessionId(), Uri.EscapeDataString(query ?? string.Empty), pageIndex, pageCount);

			var content = await httpClient.GetStringAsync(url);
			return await DeserializeObjectAsync<DocumentItemSearchRootObject>(content);
		}
		/// <summary>
		/// Online only: no store is read or written, so without a network GetStringAsync throws to
		/// the caller.
		/// </summary>
		public async Task<CustomerContactRootObject> FindOneCustomerContact(string contactId, int number)
		{
			if (!await CheckConnection())
			{
				return new CustomerContactRootObject()
				{
				};
			}

			var httpClient = CreateClient();
			var url = String.Format(_findOneCustomerContactUrl, GetSessionId(), contactId, number);

			var content = await httpClient.GetStringAsync(url);
			return await DeserializeObjectAsync<CustomerContactRootObject>(content);
		}
		/// <summary>
		/// Fetches a customer's contributors and caches them under customerId. Online errors
		/// propagate; offline, a missing cache gives an empty list.
		/// </summary>
		public async Task<CustomerContributorsRootObject> FindCustomerContributors(string customerId)
		{
			if (!await CheckConnection())
			{
				return new CustomerContributorsRootObject()
				{
					Contributors = new List<Models.Persons.Contributor>()
				};
			}
			IDataCustomerService dataStore = Mvx.Resolve<IDataCustomerService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_findDossierContributorsUrl, GetSessionId(), customerId);

				var content = await httpClient.GetStringAsync(url);
				var result = DeserializeObjectAsync<CustomerContributorsRootObject>(content).Result;
				await dataStore.SetOfflineCustomerContributors (result.Contributors, customerId);
				return result;
			}
			else
			{
				List<Contributor> contributors = await dataStore.GetOfflineCustomerContributors (customerId);
				if (contributors == null)
					contributors = new List<Models.Persons.Contributor> ();
				return new CustomerContributorsRootObject() { Contributors = contributors };
			}
		}
		/// <summary>
		/// Fetches one document and caches it. Offline, the store is queried with the Guid's
		/// default string form (lowercase, hyphenated), so the store must key documents the same
		/// way; an uncached document comes back as a null Document.
		/// </summary>
		public async Task<DocumentRootObject> GetDocument(System.Guid id)
		{			
			if (!await CheckConnection())
			{
				return new DocumentRootObject()
				{
					Document = new CyveNix.Core.Models.Documents.Document()
				};
			}
			IDataDocumentService dataStore = Mvx.Resolve<IDataDocumentService>();
			bool isConnect = Mvx.Resolve<IDevice> ().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_getDocumentUrl, GetSessionId(), id);

				var content = await httpClient.GetStringAsync(url);
				var result = DeserializeObjectAsync<DocumentRootObject>(content).Result;

				await dataStore.SetOfflineDocument (result.Document);

				return result;
			}
			else
			{
				Document doc = await dataStore.GetOfflineDocument (id.ToString ());

				return new DocumentRootObject()
				{
					Document = doc
				};
			}
		}
		/// <summary>
		/// Downloads the whole file into memory. If the session cannot be renewed, an empty stream
		/// is returned, so callers must treat Length 0 as no file. There is no offline branch.
		/// </summary>
		public async Task<MemoryStream> GetFile(System.Guid id)
		{
			var result = new MemoryStream();

			if (!await CheckConnection())
			{
				return result;
			}

			var httpClient = CreateClient();
			var url = string.Format(_getFileUrl, GetSessionId(), id);
			using (var stream = await httpClient.GetStreamAsync(url))
			{
				await stream.CopyToAsync(result);
			}

			// Rewound so the caller reads from the first byte rather than from the end that
			// CopyToAsync left.
			result.Position = 0;
			return  result;
		}
		/// <summary>
		/// Builds the download address for components that fetch it themselves. No session renewal
		/// happens here, and the returned string embeds the current session id.
		/// </summary>
		public string GetFileURL(System.Guid id)
		{
			return string.Format(_getFileUrl, GetSessionId(), id);
		}
		/// <summary>
		/// Loads the document trees for one tree level and caches them. Offline, treeType is cast
		/// to TreeType for the store lookup, and C# allows that cast even for numbers outside the
		/// enum.
		/// </summary>
		public async Task<CupboardsByLevelRootObject> GetAllCupboardsByLevel(int treeType, CancellationToken cts)
		{
			if (!await CheckConnection())
			{
				return new CupboardsByLevelRootObject()
				{
					DocumentTrees = new List<Models.Documents.DocumentTree>()
				};
			}
			IDataDocumentService dataStore = Mvx.Resolve<IDataDocumentService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_getGetAllCupboardsByLevelUrl, GetSessionId(), treeType);

				var response = await httpClient.GetAsync(url, cts);
				if (cts.IsCancellationRequested == false)
				{
					if (response.IsSuccessStatusCode)
					{
						string content = response.Content.ReadAsStringAsync().Result;
						var result = DeserializeObjectAsync<CupboardsByLevelRootObject>(content).Result;
						await dataStore.SetOffline(result.DocumentTrees);
						return result;
					}
				}
				return new CupboardsByLevelRootObject()
				{
					DocumentTrees = new List<Models.Documents.DocumentTree>()
				}; 
			}
			else
			{
				List<Models.Documents.DocumentTree> trees = await dataStore.GetOfflineCupboardsByLevel((TreeType)treeType);
				if (trees == null)
					trees = new List<Models.Documents.DocumentTree>();
				return new CupboardsByLevelRootObject() { DocumentTrees = trees };
			}
		}
		/// <summary>
		/// The second level of the same tree walk: workbooks under a cupboard code, cached through
		/// the same SetOffline used for cupboards and insets.
		/// </summary>
		public async Task<WorkbookFromCupboardRootObject> GetAllWorkbookFromCupboard(string cupboardCode, CancellationToken cts)
		{
			if (!await CheckConnection())
			{
				return new WorkbookFromCupboardRootObject()
				{
					DocumentTrees = new List<Models.Documents.DocumentTree>()
				};
			}
			IDataDocumentService dataStore = Mvx.Resolve<IDataDocumentService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_getGetAllWorkbookFromCupboardUrl, GetSessionId(), cupboardCode);

				var response = await httpClient.GetAsync(url, cts);
				if (cts.IsCancellationRequested == false)
				{
					if (response.IsSuccessStatusCode)
					{
						string content = response.Content.ReadAsStringAsync().Result;
						var result = DeserializeObjectAsync<WorkbookFromCupboardRootObject>(content).Result;
						await dataStore.SetOffline(result.DocumentTrees);
						return result;
					}
				}
				return new WorkbookFromCupboardRootObject()
				{
					DocumentTrees = new List<Models.Documents.DocumentTree>()
				};
			}
			else
			{
				List<Models.Documents.DocumentTree> trees = await dataStore.GetOfflineWorkbookFromCupboard(cupboardCode);
				if (trees == null)
					trees = new List<Models.Documents.DocumentTree>();
				return new WorkbookFromCupboardRootObject() { DocumentTrees = trees };
			}
		}
		/// <summary>
		/// The third level: insets under a workbook code. Cancellation and non-success both return
		/// an empty list rather than throwing.
		/// </summary>
		public async Task<InsetFromWorkbookRootObject> GetAllInsetFromWorkbook(string workbookCode, CancellationToken cts)
		{
			if (!await CheckConnection())
			{
				return new InsetFromWorkbookRootObject()
				{
					DocumentTrees = new List<Models.Documents.DocumentTree>()
				};
			}

			IDataDocumentService dataStore = Mvx.Resolve<IDataDocumentService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_getGetAllInsetFromWorkbookUrl, GetSessionId(), workbookCode);

				var response = await httpClient.GetAsync(url, cts);
				if (cts.IsCancellationRequested == false)
				{
					if (response.IsSuccessStatusCode)
					{
						string content = response.Content.ReadAsStringAsync().Result;
						var result = DeserializeObjectAsync<InsetFromWorkbookRootObject>(content).Result;
						await dataStore.SetOffline(result.DocumentTrees);
						return result;
					}
				}

				return new InsetFromWorkbookRootObject()
				{
					DocumentTrees = new List<Models.Documents.DocumentTree>()
				}; 
			}
			else
			{
				List<Models.Documents.DocumentTree> trees = await dataStore.GetOfflineInsetFromWorkbook(workbookCode);
				if (trees == null)
					trees = new List<Models.Documents.DocumentTree>();
				return new InsetFromWorkbookRootObject() { DocumentTrees = trees };
			}
		}
		/// <summary>
		/// Searches dossiers by text and caches the hits. Offline, the raw, unescaped text is
		/// handed to the store's own filter.
		/// </summary>
		public async Task<DossierRootObject> GetDossiers(string text)
		{		
			if (!await CheckConnection())
			{
				return new DossierRootObject()
				{
					Dossiers = new List<Models.Dossier.Dossier>()
				};
			}
			IDataCustomerService dataStore = Mvx.Resolve<IDataCustomerService>();
			bool isConnect = Mvx.Resolve<IDevice>().isConnected;
			if (isConnect)
			{
				var httpClient = CreateClient();
				var url = String.Format(_findDossierContainsUrl, GetSessionId(), Uri.EscapeDataString(text ?? string.Empty));

				var content = await httpClient.GetStringAsync(url);
				var result = DeserializeObjectAsync<DossierRootObject>(content).Result;
				await dataStore.SetOfflineDossiers (result.Dossiers);
				return result;
			}
			else
			{
				List<Models.Dossier.Dossier> dossiers = dataStore.GetOfflineDossiers (text).Result;
				if (dossiers == null)
					dossiers = new List<Models.Dossier.Dossier> ();
				return new DossierRootObject() { Dossiers = dossiers };
			}
		}
		/// <summary>
		/// The dossier search address up to its text value, which the caller appends escaped.
		/// </summary>
		public string GetDossiersUrl()
		{
			// An empty string fills the text slot, so the result ends with "text=".
			return string.Format(_findDossierContainsUrl, GetSessionId(), string.Empty);
		}
		/// <summary>
		/// Returns false when no session is registered. Otherwise it awaits Renew and reports the
		/// login state afterwards, so a renewal that leaves the user logged out also counts as
		/// failure.
		/// </summary>
		public async Task<bool> RenewAccessToken()
		{
			var session = Mvx.Resolve<ISession>();
			if (session == null) return false;
			await session.Renew ();
			return  session.isLoggedIn ();
		}

		public async Task<ItemSearchRootObject> GetPersonElements(string text)
		{
			if (!await CheckConnection())
			{
				return new ItemSearchRootObject()
				{
				};
			}

			var httpClient = CreateClient();
			var url = String.Format(_getPersonElementsUrl, GetSessionId(), Uri.EscapeDataString(text ?? string.Empty));

			var content = await httpClient.GetStringAsync(url);
			return await DeserializeObjectAsync<ItemSearchRootObject>(content);
		}


		/// <summary>
		/// Body wrapper for AddNewDocument. With DataContract on the class, Json.NET serializes
		/// only the marked members, and both attribute sets keep the key names identical.
		/// </summary>
		[System.Runtime.Serialization.DataContract]
		class JsonDoc
		{
			[Newtonsoft.Json.JsonProperty]
			[System.Runtime.Serialization.DataMember]
			public string cryptedIxrirenId { get; set; }

			[Newtonsoft.Json.JsonProperty]
			[System.Runtime.Serialization.DataMember]
			public DocumentDTO documentDTO { get; set; }
		}

		/// <summary>
		/// Groups a session id, length, DTO and content stream in one object; no method in this
		/// class creates it.
		/// </summary>
		[System.Runtime.Serialization.DataContract]
		class JsonDocWithStream : IDisposable
		{
			[System.Runtime.Serialization.DataMember]
			public string cryptedIxrirenId { get; set; }

			[System.Runtime.Serialization.DataMember]
			public int Length { get; set; }

			[System.Runtime.Serialization.DataMember]
			public DocumentDTO documentDTO { get; set; }

			[System.Runtime.Serialization.DataMember]
			public Stream DocumentContent { get; set; }

			/// <summary>
			/// Only drops the reference and does not close the stream, so whoever created
			/// DocumentContent must still dispose it.
			/// </summary>
			public void Dispose()
			{
				if (this.DocumentContent != null)
				{
					this.DocumentContent = null;
				}
			}
		}

		/// <summary>
		/// Json.NET converter for byte sequences, added to the upload serializer settings above.
		/// </summary>
		public class EnumerableByteConverter : JsonConverter
		{
			public override bool CanConvert(Type objectType)
			{
				// Matches byte[], List<byte> and any other type that implements IEnumerable<byte>.
				return typeof(IEnumerable<byte>).GetTypeInfo().IsAssignableFrom(objectType.GetTypeInfo());
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				if (value == null)
				{
					writer.WriteNull();
					return;
				}

				// Writes one JSON number per byte, so an empty array becomes [] and null becomes
				// null.
				var bytes = (byte[])value;
				writer.WriteStartArray();
				for (int i = 0; i < bytes.Length; ++i)
				{
					writer.WriteValue(bytes[i]);
				}
				writer.WriteEndArray();
			}

			/// <summary>
			/// Reads the current token's value as base64 text, so "AQI=" gives {1,2}, and a null
			/// token value gives null.
			/// </summary>
			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				if (reader.Value == null)
					return null;

				var bytes = Convert.FromBase64String(reader.Value.ToString());

				if (objectType == typeof(byte[]))
					return bytes;

				// Any target type other than byte[] receives a new List<byte> copied from the
				// decoded bytes.
				return new List<byte>(bytes);
			}
		}
	}
}
