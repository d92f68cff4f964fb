/*
 * Android side of IValidateObject, working on views of whatever activity is on top. Each
 * LaunchAnimationFavorite overload finds a grid, walks its adapter items to match one by key
 * (customer code, document Guid or assistant Resource), copies the new favorite flag onto that
 * listed model, turns the item index into a child index by subtracting FirstVisiblePosition, and
 * swaps the child's star ImageUrl between the two res: names from UIImageHelper. Errors inside the
 * redraw step become a toast. IsDocumentValidate checks the add-document form field by field, and
 * WebCli performs a plain GET through WebClient.
 */
using Android.Support.V4.View;
using Android.Widget;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Binding.ExtensionMethods;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.ViewModels.Document;
using System;

namespace CyveNix.Droid.PlateFormSpecific
{
    public class ValidateObject :IValidateObject
    {  
        public void LaunchAnimationFavorite(CustomerId customerId)
        {
            // A view id absent from the top activity gives null here, and the calls below then
            // throw before reaching the try block.
            ViewPager ViewPagerCalendarCenter = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<ViewPager>(CyveNix.Droid.Resource.Id.pagercalendarCenter);
            MvxGridView MyContactGridView = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<MvxGridView>(CyveNix.Droid.Resource.Id.MyContactGridView);
            MyContactGridView.RefreshDrawableState();
            int PositionSynchro = -1;
            bool found = false;
            // PositionSynchro ends as the index of the matching item; with no match it is set back
            // to -1, so no star is redrawn.
            foreach (CustomerIdEvents item in MyContactGridView.Adapter.ItemsSource)
            {
                PositionSynchro += 1;
                // The foreach casts every item to CustomerIdEvents, so any other item type throws
                // InvalidCastException.
                CustomerId customer = item.Customer;
                if (customer.CustomerCode.Equals(customerId.CustomerCode))
                {
                    // Updates the grid's own model, so the listed item carries the new flag even
                    // if it is a different instance from customerId.
                    customer.isFavorite = customerId.isFavorite;
                    found = true;
                    break;
                }
            }
            if (!found)
                PositionSynchro = -1;
            // GetChildAt counts only laid-out children from the first visible row: item 12 with
            // FirstVisiblePosition 10 becomes child 2. A miss gives -1 - 10 = -11, which the >= 0
            // test rejects.
            PositionSynchro = PositionSynchro - MyContactGridView.FirstVisiblePosition;
            bool visible = true;
            // Only on pager page 0 must the item lie between the first and last visible positions;
            // on other pages visible stays true.
            if (ViewPagerCalendarCenter.CurrentItem == 0)
            {
                visible = false;
                // Both bounds are visible positions, so the item at LastVisiblePosition counts.
                for (int i = MyContactGridView.FirstVisiblePosition; i <= MyContactGridView.LastVisiblePosition; i++)
                {
                    if (((CustomerIdEvents)MyContactGridView.Adapter.ItemsSource.ElementAt(i)).Customer.CustomerCode == customerId.CustomerCode)
                    {
                        visible = true;
                        break;
                    }
                }
            }
            try
            {
                if (PositionSynchro >= 0 && visible == true)
                {
                    // GetChildAt returns null for an index beyond the laid-out children; the
                    // resulting NullReferenceException ends in the catch below.
                    MvxImageView ImageCustomerFavoriteClick = MyContactGridView.GetChildAt(PositionSynchro).FindViewById<MvxImageView>(CyveNix.Droid.Resource.Id.ImageFavorite);
                    // On page 0 the star is set to off whatever the flag is; on other pages the
                    // current image is flipped.
                    if (ViewPagerCalendarCenter.CurrentItem == 0)
                    {
                        ImageCustomerFavoriteClick.ImageUrl = "res:btn_star_off_normal_holo_dark";
                    }
                    else
                    {
                        // The flip relies on ImageUrl holding exactly the on name to turn it off;
                        // any other value, null included, becomes the on star.
                        string imageUrl = ImageCustomerFavoriteClick.ImageUrl;
                        if (imageUrl == "res:btn_star_on_normal_holo_light")
                        {
                            ImageCustomerFavoriteClick.ImageUrl = "res:btn_star_off_normal_holo_dark";
                        }
                        else
                        {
                            ImageCustomerFavoriteClick.ImageUrl = "res:btn_star_on_normal_holo_light";
                        }
                    }
                    ImageCustomerFavoriteClick.RefreshDrawableState();
                }
            }
            catch (Exception)
            {
                // Only failures inside the try reach this toast; the exception itself is dropped.
                Mvx.Resolve<IMessageDialog>().SendToast("Erreur dans le changement de statut favoris");
            }

        }
        /// <summary>
        /// Same steps for documents on the ContactGridView, matched by Guid, without a pager: the
        /// visible-range check always runs and the star is always flipped from its current image.
        /// </summary>
        public void LaunchAnimationFavorite(DocumentId documentId)
        {
            MvxGridView ContactGridView = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<MvxGridView>(CyveNix.Droid.Resource.Id.ContactGridView);
            ContactGridView.RefreshDrawableState();
            int PositionSynchro = -1;
            bool found = false;
            foreach (DocumentIdEvents item in ContactGridView.Adapter.ItemsSource)
            {
                PositionSynchro += 1;
                DocumentId document = item.Document;
                if (document.Guid.Equals(documentId.Guid))
                {
                    document.isFavorite = documentId.isFavorite;
                    found = true;
                    break;
                }
            }
            if (!found)
                PositionSynchro = -1;
            // Same index shift as for customers; a miss stays negative.
            PositionSynchro = PositionSynchro - ContactGridView.FirstVisiblePosition;
            bool visible = true;
            visible = false;
            // Every position from first to last visible is checked; ElementAt on ItemsSource finds
            // the item at that index.
            for (int i = ContactGridView.FirstVisiblePosition; i <= ContactGridView.LastVisiblePosition; i++)
            {
                if (((DocumentIdEvents)ContactGridView.Adapter.ItemsSource.ElementAt(i)).Document.Guid == documentId.Guid)
                {
                    visible = true;
                    break;
                }
            }
            // Index 0 after the shift, the first visible row, is visible.
            if (PositionSynchro == 0)
            {
                visible = true;
            }
            try
            {
                if (PositionSynchro >= 0 && visible == true)
                {
                    MvxImageView ImageDocumentFavoriteClick = ContactGridView.GetChildAt(PositionSynchro).FindViewById<MvxImageView>(CyveNix.Droid.Resource.Id.ImageFavorite);
                    string imageUrl = ImageDocumentFavoriteClick.ImageUrl;
                    if (imageUrl == "res:btn_star_on_normal_holo_light")
                    {
                        ImageDocumentFavoriteClick.ImageUrl = "res:btn_star_off_normal_holo_dark";
                    }
                    else
                    {
                        ImageDocumentFavoriteClick.ImageUrl = "res:btn_star_on_normal_holo_light";
                    }
                    ImageDocumentFavoriteClick.RefreshDrawableState();
                }
            }
            catch (Exception)
            {
                Mvx.Resolve<IMessageDialog>().SendToast("Erreur dans le changement de statut favoris");
            }
        }
        /// <summary>
        /// Same steps as the customer overload on the AssistantPage pager and
        /// ContactAssistantGridView, matching assistants by Resource, the value each cell shows in
        /// its Email field.
        /// </summary>
        public void LaunchAnimationFavorite(Assistant assistant)
        {
            ViewPager ViewPagerCalendarCenter = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<ViewPager>(CyveNix.Droid.Resource.Id.AssistantPage);
            MvxGridView MyContactGridView = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<MvxGridView>(CyveNix.Droid.Resource.Id.ContactAssistantGridView);
            MyContactGridView.RefreshDrawableState();
            int PositionSynchro = -1;
            bool found = false;
            foreach (CyveNix.Core.ViewModels.Assistant.AssistantEvents item in MyContactGridView.Adapter.ItemsSource)
            {
                PositionSynchro += 1;
                CyveNix.Core.Models.Persons.Assistant assistantLocal = item.Assistant;
                if (assistantLocal.Resource.Equals(assistant.Resource))
                {
                    // Copies the flag onto the listed assistant so the grid's model matches the
                    // one passed in.
                    assistantLocal.IsFavorite = assistant.IsFavorite;
                    found = true;
                    break;
                }
            }
            if (!found)
                PositionSynchro = -1;
            PositionSynchro = PositionSynchro - MyContactGridView.FirstVisiblePosition;
            bool visible = true;
            // As for customers, the visible-range check and the forced off star apply only on
            // pager page 0.
            if (ViewPagerCalendarCenter.CurrentItem == 0)
            {
                visible = false;
                for (int i = MyContactGridView.FirstVisiblePosition; i <= MyContactGridView.LastVisiblePosition; i++)
                {
                    if (((CyveNix.Core.ViewModels.Assistant.AssistantEvents)MyContactGridView.Adapter.ItemsSource.ElementAt(i)).Assistant.Resource == assistant.Resource)
                    {
                        visible = true;
                        break;
                    }
                }
            }
            try
            {
                if (PositionSynchro >= 0 && visible == true)
                {
                    MvxImageView ImageCustomerFavoriteClick = MyContactGridView.GetChildAt(PositionSynchro).FindViewById<MvxImageView>(CyveNix.Droid.Resource.Id.ImageFavorite);
                    if (ViewPagerCalendarCenter.CurrentItem == 0)
                    {
                        ImageCustomerFavoriteClick.ImageUrl = "res:btn_star_off_normal_holo_dark";
                    }
                    else
                    {
                        string imageUrl = ImageCustomerFavoriteClick.ImageUrl;
                        if (imageUrl == "res:btn_star_on_normal_holo_light")
                        {
                            ImageCustomerFavoriteClick.ImageUrl = "res:btn_star_off_normal_holo_dark";
                        }
                        else
                        {
                            ImageCustomerFavoriteClick.ImageUrl = "res:btn_star_on_normal_holo_light";
                        }
                    }
                    ImageCustomerFavoriteClick.RefreshDrawableState();
                }
            }
            catch (Exception)
            {
                Mvx.Resolve<IMessageDialog>().SendToast("Erreur dans le changement de statut favoris");
            }

        }
        /// <summary>
        /// Checks the new-document form (document_add) in order (folder, file name, subject) and
        /// stops at the first failure, marking that field with an error. A field missing from the
        /// layout is skipped, not failed.
        /// </summary>
        public bool IsDocumentValidate()
        {
            string CodeCustomerInput = null;
            // The folder field; an empty or whitespace-only value fails without moving focus,
            // unlike the two fields below.
            MvxAutoCompleteTextView AutoCompleteTextViewCustomer = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<MvxAutoCompleteTextView>(CyveNix.Droid.Resource.Id.autoComplete);
            if (AutoCompleteTextViewCustomer != null)
            {
                CodeCustomerInput = AutoCompleteTextViewCustomer.Text;
                if (string.IsNullOrWhiteSpace(CodeCustomerInput))
                {
                    AutoCompleteTextViewCustomer.SetError("Saisissez un dossier", null);
                        return false;
                }
                
            }
            EditText EditTextViewName = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<EditText>(Resource.Id.filename);
            if (EditTextViewName != null)
            {
                // CodeCustomerInput is reused to hold each field's text in turn.
                CodeCustomerInput = EditTextViewName.Text;
                if (string.IsNullOrWhiteSpace(CodeCustomerInput))
                {
                    EditTextViewName.RequestFocus();
                    EditTextViewName.SetError("Ne peut être vide", null);
                    return false;
                }
                else if (CodeCustomerInput.Contains(".") == false)
                {
                    EditTextViewName.RequestFocus();
                    EditTextViewName.SetError("Doit avoir une extension", null);
                    return false;
                }
                else if (CodeCustomerInput.Substring(CodeCustomerInput.LastIndexOf('.') + 1).Length != 4 && CodeCustomerInput.Substring(CodeCustomerInput.LastIndexOf('.') + 1).Length != 3)
                {
                    EditTextViewName.RequestFocus();
                    EditTextViewName.SetError("Doit avoir une extension", null);
                    return false;
                }
            }
            // The subject is read from the view with id filesize; only emptiness is checked.
            EditText EditTextViewSubject = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.FindViewById<EditText>(Resource.Id.filesize);
            if (EditTextViewSubject != null)
            {
                CodeCustomerInput = EditTextViewSubject.Text;
                if (string.IsNullOrWhiteSpace(CodeCustomerInput))
                {
                    EditTextViewSubject.RequestFocus();
                    EditTextViewSubject.SetError("Ne peut être vide", null);
                    return false;
                }

            }
            // Reached only when every field present passed, or when none of the three views exist.
            return true;
        }
    }
    /// <summary>
    /// IWebClient over System.Net.WebClient: a blocking GET that returns the response body as a
    /// string, or null after tracing the URL, message and stack trace of any exception.
    /// </summary>
    public class WebCli:IWebClient
    {
        public string Get(string url, System.Collections.Generic.Dictionary<string, string> headers)
        {
            try
            {
                using (System.Net.WebClient webclient = new System.Net.WebClient())
                {
                    // The WebClient is disposed when the using block ends, whether it returns or
                    // throws.
                    return webclient.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                MvvmCross.Platform.Platform.MvxTrace.Trace("Exception sur getJson " + url + " : " + ex.Message + "\n" + ex.StackTrace);
                return null;
            }        
        }
    }

}
