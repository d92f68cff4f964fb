/*
 * Starts other Android apps through intents for calls, maps, mail, web pages, file previews, text
 * messages and status links. Every launcher resolves the current top activity from MvvmCross at
 * call time and starts the intent from it, so nothing is kept between calls. Several overloads
 * take a name, customer, contributor or assistant but build their intent only from the phone
 * number, address or link. Only the file preview swallows the error raised when no app can handle
 * the intent.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using Android.Content;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using System.IO;
using Android.Graphics;
using Android.Widget;
using Android.Webkit;
using CyveNix.Core.Models.Persons;
using Android.OS;
using Android.Provider;

namespace CyveNix.Droid.PlateFormSpecific
{
    public class CommunicationLauncher:ICommunicationLauncher
    {
        #region ICommunicationLauncher Members
        public void LaunchCall(string phoneNumber)
        {
            // ActionView on a tel: address opens the dialer with the number filled in; it does not
            // place the call by itself.
            var uri = Android.Net.Uri.Parse("tel:" + phoneNumber);
            var intent = new Intent(Intent.ActionView, uri);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        }


        public void LaunchCall(string phoneNumber,string name)
        {
            // The name is not used; only the number reaches the dialer.
            this.LaunchCall(phoneNumber);
        }

        public void LaunchMap(string name, string tel, string adress)
        {
            // geo:0,0?q= asks the map app to search for the address text, not to show coordinates.
            // The address is encoded as a query value.
            var uri = Android.Net.Uri.Parse("geo:0,0?q=" + Uri.EscapeDataString(adress));
            var intent = new Intent(Intent.ActionView, uri);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        }

        /// <summary>
        /// Same search as the name-and-address overload; the customer object is not read, and the
        /// contributor and assistant overloads below follow the same rule.
        /// </summary>
        public void LaunchMap(Customer customer, string adress)
        {
            var uri = Android.Net.Uri.Parse("geo:0,0?q=" + Uri.EscapeDataString(adress));
            var intent = new Intent(Intent.ActionView, uri);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        }

        public void LaunchMap(Contributor contributor, string adress)
        {
            var uri = Android.Net.Uri.Parse("geo:0,0?q=" + Uri.EscapeDataString(adress));
            var intent = new Intent(Intent.ActionView, uri);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        }


        public void LaunchMap(Assistant assistant, string adress)
        {
            var uri = Android.Net.Uri.Parse("geo:0,0?q=" + Uri.EscapeDataString(adress));
            var intent = new Intent(Intent.ActionView, uri);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        }

        public void LaunchMail(string mail)
        {

            var intent = new Intent(Intent.ActionSend);
            // message/rfc822 narrows the chooser to apps that handle mail, and the recipient goes
            // into ExtraEmail as a string array, which that extra requires.
            intent.SetType("message/rfc822");
            intent.PutExtra(Intent.ExtraEmail, new[] { mail });
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(Intent.CreateChooser(intent, "Envoyer un mail"));

        }

        /// <summary>
        /// Same mail, with the local file attached.
        /// </summary>
        public void LaunchMail(string mail, string fileName)
        {
            this.LaunchMail(mail, fileName, "");
        }

        public void LaunchMail(string mail, string fileName, string text)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("message/rfc822");
            intent.PutExtra(Intent.ExtraEmail, new[] { mail });
            intent.PutExtra(Intent.ExtraText, text);
            // The attachment is passed as a file: URI built from the local path, so the receiving
            // app must be able to read that path.
            intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(fileName)));
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(Intent.CreateChooser(intent, "Envoyer un mail"));
        }


        public void LaunchWebSite(string webSite)
        {
            var uri = Android.Net.Uri.Parse((new Uri(webSite.ToUpperInvariant().StartsWith("HTTP") ? webSite : "http://" + webSite)).AbsoluteUri);
            var intent = new Intent(Intent.ActionView);
            intent.SetData(uri);

            //Création de votre browser
            Intent browserChooserIntent = Intent.CreateChooser(intent, "Ouvrir avec");

            //Lancement de l’activité
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(browserChooserIntent);

        }



        /// <summary>
        /// Launches the preview.
        /// </summary>
        /// <param name="fileName">File name.</param>
        public void LaunchPreview(string fileName)
        {
            // When no installed app can view the file, StartActivity throws
            // ActivityNotFoundException, which is swallowed so the call simply does nothing.
            try
            {
                Intent intent = new Intent();
                intent.SetAction(Intent.ActionView);
                

                MimeTypeMap mime = MimeTypeMap.Singleton;
                var ext = System.IO.Path.GetExtension(fileName);
            
                // GetExtension returns null only for a null path; the intent is then started with
                // no data at all.
                if (ext != null)
                {
                    // GetExtension keeps the leading dot, so "Report.PDF" gives ".PDF", which is
                    // trimmed here to "pdf" before the MIME lookup. If the lookup finds no type,
                    // the intent still carries the file, with a null type.
                    ext = ext.Substring(ext.IndexOf(".", StringComparison.Ordinal) + 1).ToLower();
                    String type = mime.GetMimeTypeFromExtension(ext);

                    var file = new Java.IO.File(fileName);
                    intent.SetDataAndType(Android.Net.Uri.FromFile(file), type);

                }


                Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
            }
        }

        /// <summary>
        /// Opens a remote address in the viewer that handles it.
        /// </summary>
        public void LaunchPreviewURL(string fileName)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(fileName));
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        }

        /// <summary>
        /// Opens the add-document screen for the file.
        /// </summary>
        public void LaunchAddDocument(string urlFileName)
        {
            // The ICommandLauncher is resolved at call time rather than held, so the add-document
            // screen opens through whichever launcher is registered then.
            Mvx.Resolve<ICommandLauncher>().GoAdddocumentFromFileSystem(urlFileName);
        }

        public void LaunchSMS(string phoneNumber)
        {
            var uri = Android.Net.Uri.Parse("smsto:" + phoneNumber);
            var intent = new Intent(Intent.ActionSendto, uri);
            // smsto: with ActionSendto opens the messaging app addressed to the number, with an
            // empty body prefilled.
            intent.PutExtra("sms_body", "");
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);

        }

        public void LaunchPreview(DocumentId doc)
        {
            this.LaunchPreview(doc.FileName);
        }

        /// <summary>
        /// The sender is ignored; only the link is opened.
        /// </summary>
        public void OpenTwitter(object sender, string link)
        {
            this.OpenTwitter(link);
        }

        public void OpenTwitter(string link)
        {
            Intent intent = null;
            try
            {
                // GetPackageInfo throws when the package is not installed; the catch below then
                // opens the original link in any viewer instead of the app.
                Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.PackageManager.GetPackageInfo("com.twitter.android", 0);
                var parts = link.Split('/');
                if (parts.GetLength(0) > 0)
                {
                    // The last path segment is taken as the status id, so ".../status/123" gives
                    // 123, which is placed into the app's status address.
                    var id = parts[parts.GetUpperBound(0)];
                    var uri = Android.Net.Uri.Parse((new Uri("twitter://status?status_id=" + id)).AbsoluteUri);
                    intent = new Intent(Intent.ActionView);
                    intent.SetData(uri);
                    intent.AddFlags(ActivityFlags.NewTask);
                }
            }
            catch (Exception)
            {
                intent = new Intent(Intent.ActionView);
                var uri = Android.Net.Uri.Parse((new Uri(link)).AbsoluteUri);
                intent.SetData(uri);
            }
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);

        }

      
        #endregion
    }
}
