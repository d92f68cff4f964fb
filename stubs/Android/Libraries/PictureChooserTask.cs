// Stand-in for the Android part of MvvmCross's PictureChooser plugin (MvxPictureChooserTask):
// the camera and the gallery are the device's picked file (--pick FILE), handed over as a
// memory stream of its bytes, as the plugin hands the picture it re-encoded, once the UI thread
// is free, as an activity result would come; with no picked file the user has cancelled.
using System;
using System.IO;
using Android.Host;

namespace MvvmCross.Plugins.PictureChooser.Droid
{
    public class MvxPictureChooserTask : IMvxPictureChooserTask
    {
        public void ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled)
        {
            Pick(pictureAvailable, assumeCancelled);
        }

        public void TakePicture(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled)
        {
            Pick(pictureAvailable, assumeCancelled);
        }

        static void Pick(Action<Stream> pictureAvailable, Action assumeCancelled)
        {
            var file = Handset.PickFile;
            UiLoop.Post(() =>
            {
                if (file != null && File.Exists(file)) pictureAvailable(new MemoryStream(File.ReadAllBytes(file)));
                else assumeCancelled();
            });
        }
    }
}
