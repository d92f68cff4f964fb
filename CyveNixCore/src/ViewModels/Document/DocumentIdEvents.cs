using CyveNix.Core.ViewModels;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using MvvmCross.Core.Views;

namespace CyveNix.Core.ViewModels.Document
{
	/// <summary>
	/// Wrapper để xử lý các sự kiện liên quan đến sự kiện của document
	/// </summary>
	public class DocumentIdEvents : INotifyPropertyChanged
	{
		//
		// Định nghĩa hàm xử lý của các sự kiện từ trang chính
		MvxCommand<DocumentIdEvents> MainToggleFavoriteCommand, MainSelectCommand;

		//
		// document
		public DocumentId Document { get; private set; }

		//
		// Constructor
		public DocumentIdEvents(DocumentId doc, MvxCommand<DocumentIdEvents> mainToggleFavoriteCommand, MvxCommand<DocumentIdEvents> mainSelectCommand)
		{
			//
			// gán các command lại
			MainToggleFavoriteCommand = mainToggleFavoriteCommand;
			MainSelectCommand = mainSelectCommand;

			//
			// Cho xử lý ở trong này
			ToggleFavoriteCommand = new MvxCommand(() => { MainToggleFavoriteCommand.Execute(this); });
			// Both commands pass this wrapper, not the DocumentId, so the main page handlers get
			// the wrapper and can set IsFavorite to notify the view.
			SelectCommand = new MvxCommand(() => { MainSelectCommand.Execute(this); });
			Document = doc;

			GoPopupCommand = new MvxCommand<object>((obj) =>
			{
				Mvx.Resolve<IPopup>().GoPopup(doc, obj);
			});
		}

		//
		// pop up
		public object HasPopup
		{
			get { return true; }
		}
		public bool isVisible
		{
			get { return !string.IsNullOrEmpty(Document.FileName); }
		}
		public MvxCommand<object> GoPopupCommand { get; set; }

		//
		// Xem document
		public MvxCommand GoViewCommand
		{
			// Each read creates a new command instance.
			get { return new MvxCommand(GoPreview); }
		}
		void GoPreview()
		{
			Mvx.Resolve<ICommunicationLauncher>().LaunchPreview(Document);
		}


		//
		// show preview
		public MvxCommand DoThumbnailSelectCommand
		{
			get { return new MvxCommand(DoThumbnailSelect); }
		}
		void DoThumbnailSelect()
		{
			var vparam = new Dictionary<string, string>();
			// Document.Thumbnail must not be null here, since Convert.ToBase64String throws on
			// null; HavePreview reports whether a thumbnail exists.
			var sparam = Convert.ToBase64String(Document.Thumbnail);
			// Bundle values are strings, so the thumbnail bytes travel Base64-encoded under the
			// key "param".
			vparam.Add("param", sparam);
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(DocumentThumbnailViewModel), new MvxBundle(vparam), null, null));
		}

		//
		// Có preview không
		public bool HavePreview
		{
			// An empty thumbnail array counts as no preview, the same as null.
			get { return (Document.Thumbnail != null && Document.Thumbnail.GetLength(0) > 0); }
		}

		//
		// Command liên quan đến document
		public MvxCommand SelectCommand { get; private set; }
		public MvxCommand ToggleFavoriteCommand { get; private set; }

		public bool IsFavorite
		{
			get { return Document.isFavorite; }

			set
			{
				// Writes through to the wrapped document, then raises a change even when the value
				// is unchanged.
				Document.isFavorite = value;

				NotifyPropertyChanged("IsFavorite");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notifies any subscribers that a property has changed in the object.
		/// </summary>
		/// <param name="propertyName">The name of the property that was changed.</param>
		private void NotifyPropertyChanged(string propertyName = "")
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
