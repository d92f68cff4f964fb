/*
 * Downloads a document named in the launching intent while showing a horizontal progress dialog.
 * It then opens the local copy through ICommunicationLauncher or shows an error toast, and
 * finishes either way.
 */
using System;
using Android.App;
using Android.OS;
using CyveNix.Droid.Helpers;
using CyveNix.Core.Interfaces;
using MvvmCross.Platform;

namespace CyveNix.Droid.Views.Documents
{
    [Activity(Label = "Download")]
    public class Download : Activity
    {
        ProgressDialog _myProgressDialog;

        public Download()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _myProgressDialog = new ProgressDialog(this);
            _myProgressDialog.SetMessage("Chargement du fichier");
            _myProgressDialog.Max = 100;
            _myProgressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);

            var tabs = Intent.GetStringArrayListExtra("Data");

            // The "Data" extra must hold exactly three strings, in order: document GUID, file name
            // and URL.
            if (tabs != null && tabs.Count == 3)
            {
                _guid = tabs[0];
                _fileName = tabs[1];
                _url = tabs[2];

                // Any blank value stops here with a toast and closes the activity before a
                // download starts.
                if (string.IsNullOrWhiteSpace(_guid) || string.IsNullOrWhiteSpace(_fileName) || string.IsNullOrWhiteSpace(_url))
                {
                    Mvx.Resolve<IMessageDialog>().SendToast("Impossible de télécharger le document.");
                    Finish();
                    return;
                }
                StartDownloadHandler();

            }
        }

        private string _fileName;
        private string _guid;
        private string _url;


        private async void StartDownloadHandler()
        {
            // Display the progress bar
            _myProgressDialog.Show();
            _myProgressDialog.Progress = 0;

            // Progress<T> raises ProgressChanged on the context it was created in, here the UI
            // thread, so the handler may update the dialog.
            var progressReporter = new Progress<DownloadBytesProgress>();
            // PercentComplete is a fraction scaled to the dialog's Max of 100; 0.42 shows 42.
            progressReporter.ProgressChanged +=
(s, args) =>
{
    // Handle progress changes
    _myProgressDialog.Progress = (int)(100 * args.PercentComplete);
};

            // Downloading file from the URI
            var docName = await Mvx.Resolve<IFileSaver>()
                               .LocalFileName(_guid, _fileName);

            // The local name from IFileSaver is both where the file is written and what the
            // preview opens.
            var downloaded = await DownloadHelper.CreateDownloadTask(_url, docName, progressReporter);

            _myProgressDialog.Dismiss();

            if (downloaded)
            {
                Mvx.Resolve<ICommunicationLauncher>()
                   .LaunchPreview(docName);

            }
            else
            {
                Mvx.Resolve<IMessageDialog>().SendToast("Erreur dans le téléchargement.");
            }
            Finish();
        }
    }
}
