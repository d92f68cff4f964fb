/*
 * Shows the view model's favourite assistants in a grid, and a long press lets the user call or
 * email one of them. OnCreateView binds the grid and registers it for a context menu.
 * OnCreateContextMenu adds one entry for each non-blank phone or email of the pressed assistant.
 * OnContextItemSelected reads the chosen entry's title back to start the dialer or a mail app.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.ViewModels.Assistant;

namespace CyveNix.Droid.Views.Assistant
{
    [global::Android.Runtime.Register("cyvenix.droid.views.assistant.FavoritesAssistants")]
    public class FavoritesAssistants : MvxFragment
    {
        public FavoritesAssistants()
        {

        }

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
            
            try
            {
                var info = (Android.Widget.AdapterView.AdapterContextMenuInfo)menuInfo;
                // The menu position indexes FavouritesAssistants directly, so the grid must show
                // that list in the same order. Any exception here is shown as a toast and does not
                // propagate.
                var assistant = ((AssistantsViewModel)ViewModel).FavouritesAssistants[info.Position].Assistant;

                menu.SetHeaderTitle(assistant.Name);
                menu.SetHeaderIcon(Resource.Drawable.call);

                // Item ids and orders count up from 0 in insertion order, so a count still at 0
                // after the three checks means no entry was added.
                var i = 0;

                if (!string.IsNullOrWhiteSpace(assistant.Phone))
                {
                    menu.Add(0, i, i, "Appeler : " + assistant.Phone);
                    i++;
                }
                if (!string.IsNullOrWhiteSpace(assistant.Phone2))
                {
                    menu.Add(0, i, i, "Appeler : " + assistant.Phone2);
                    i++;
                }
                if (!string.IsNullOrWhiteSpace(assistant.Email))
                {
                    menu.Add(0, i, i, "Email : " + assistant.Email);
                    i++;
                }

                if (i == 0)
                {
                    menu.Add(0, i, i, "Pas d'informations");
                }
            }
            catch (System.Exception ex)
            {
                Mvx.Resolve<IMessageDialog>().SendToast(ex.Message);
            }
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            var itemTitleFormatted = item.TitleFormatted.ToString();
            // Takes everything after the first colon, trimmed, so "Appeler : 0123" gives "0123".
            // Despite its name, the variable also holds email addresses.
            var phone = itemTitleFormatted.Substring(itemTitleFormatted.IndexOf(':') + 1).Trim();

            // The first letter of the title picks the action and must match the prefixes written
            // in OnCreateContextMenu. The placeholder entry starts with another letter, so it does
            // nothing.
            switch (itemTitleFormatted[0])
            {
                case 'A':
                    var uri = Android.Net.Uri.Parse("tel:" + phone);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                    break;
                case 'E':
                    var emailIntent = new Intent(Android.Content.Intent.ActionSend);
                    emailIntent.PutExtra(Android.Content.Intent.ExtraEmail,
                                         new[] { phone });
                    emailIntent.SetType("message/rfc822");
                    StartActivity(emailIntent);
                    break;
            }

            // Every item is reported as handled, including the placeholder.
            return true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.FavoritesAssistantsView, null);

            var groupView = view.FindViewById<MvxGridView>(Resource.Id.assistants_favAssistants);

            var set = this.CreateBindingSet<FavoritesAssistants, AssistantsViewModel>();
            set.Bind(groupView).To(vm => vm.FavouritesAssistants);
            set.Bind(groupView).For(x => x.ItemClick).To(vm => vm.SelectedEventCommand);
            set.Apply();
            // Lets a long press on a grid item open the menu built in OnCreateContextMenu.
            this.RegisterForContextMenu(groupView);

            return view;
        }

        /// <summary>
        /// Asks the view model to reload the assistants on every resume, before the base resume
        /// runs.
        /// </summary>
        public override void OnResume()
        {
            ((AssistantsViewModel)this.ViewModel).GetAssistants();
            base.OnResume();
        }

    }

}
