/*
 * Static helpers that check phone numbers, addresses, e-mails and URLs, and hand valid ones to the
 * platform launchers resolved through Mvx. Phone handling is layered: CleanPhoneNumber strips the
 * input, FormatPhone builds a spaced display string from it, and IsPhoneNumber,
 * IsMobilePhoneNumber and ValidatePhoneNumber all work from that formatted result. The async
 * Validate* methods return false when the input fails its check. On Android they first ask for
 * confirmation through IMessageDialog, and they launch only when the user agrees. On other
 * platforms ValidateGpsAdress, ValidateMail and ValidateUrl launch without asking.
 */
using System;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using System.Threading.Tasks;

namespace CyveNix.Core.Helpers
{
    public static class Validator
    {
        /// <summary>
        /// Keeps digits (char.IsNumber) and a '+' only while nothing has been kept yet, e.g. "+33
        /// (6) 12-34" becomes "+3361234"; null or empty input gives an empty string.
        /// </summary>
        static public string CleanPhoneNumber(string tel)
        {
            if (string.IsNullOrEmpty(tel))
            {
                return string.Empty;
            }
            string toReturn = string.Empty;

            foreach (char element in tel)
            {
                if (element == '+' && toReturn == string.Empty)
                {
                    toReturn = "+";
                }
                else if (char.IsNumber(element))
                {
                    toReturn += element.ToString();
                }
            }
            return toReturn;
        }

        static public async Task<bool> ValidateGpsAdress(string name, string tel, string adress)
        {
            // Addresses of ten characters or fewer after trimming are rejected before any dialog
            // or launch.
            if (adress.Trim().Length <= 10)
            {
                return false;
            }
            bool actionDone = true;
            tel = CleanPhoneNumber(tel);
            // actionDone stays true off Android, so the map opens directly; the return value says
            // whether the map was launched.
            if (Mvx.Resolve<IDevice>().isAndroid)
            {
                actionDone = await Mvx.Resolve<IMessageDialog>().ShowConfirm("Lancer la géolocalisation ?", "Navigation", "Oui", "Non");
            }

            if (actionDone)
            {
                Mvx.Resolve<ICommunicationLauncher>().LaunchMap(name, tel, adress);
            }
            return actionDone;
        }

        static public string FormatPhone(string phone)
        {
            string toRetourn = CleanPhoneNumber(phone);
            // The length includes a leading '+', so "+33612345678" (12) passes while "061234567"
            // (9) returns null.
            if (toRetourn.Length < 10)
            {
                return null;
            }

            string formatedPhone = "";
            // Only the first three characters are taken as the prefix, e.g. "+33".
            if (toRetourn.StartsWith("+"))
            {
                formatedPhone += toRetourn.Substring(0, 3);
                // Swapping the prefix for a space shifts the remaining digits to odd indexes, so
                // "+33612345678" becomes " 612345678" and the loop below gives "+33 6 12 34 56
                // 78".
                toRetourn = toRetourn.Replace(formatedPhone, " ");
            }
           
            for (int i = 0; i < toRetourn.Length; i++)
            {
                // A space goes before every even index after the first, grouping digits in pairs:
                // "0612345678" gives "06 12 34 56 78".
                if (i > 0 && i % 2 == 0)
                {
                    formatedPhone += " ";
                }
                formatedPhone += toRetourn[i].ToString();
            }
            return formatedPhone;
        }

        /// <summary>
        /// Returns false only when the number cannot be formatted; once a dialog is shown the
        /// result is true, whatever the user picks.
        /// </summary>
        static public async Task<bool> ValidatePhoneNumber(string tel, string name, eNextAction nextAction)
        {
            string toValidate = FormatPhone(tel);
            if (string.IsNullOrEmpty(toValidate))
            {
                return false;
            }

            // Non-mobile numbers get a yes/no prompt, and nextAction then decides between a call
            // and an SMS.
            if (!IsMobilePhoneNumber(toValidate))
            {
                if (await Mvx.Resolve<IMessageDialog>().ShowConfirm("Souhaitez-vous appeler ?", toValidate, "Oui", "Non"))
                {
                    if (nextAction == eNextAction.eNextCall)
                    {
                        Mvx.Resolve<ICommunicationLauncher>().LaunchCall(toValidate, name);
                    }

                    if (nextAction == eNextAction.eNextSMS)
                    {
                        Mvx.Resolve<ICommunicationLauncher>().LaunchSMS(toValidate);
                    }
                }
            }
            else
            {
                // The choice index follows the button array, so 0 calls, 1 sends an SMS, and 2
                // ("Annuler") or any other value launches nothing.
                int choice = await Mvx.Resolve<IMessageDialog>().ShowChoice("Souhaitez-vous appeler ou faire un SMS ?", toValidate, new string[] { "Appeler", "Message", "Annuler" });
                if (choice == 0)
                {
                    Mvx.Resolve<ICommunicationLauncher>().LaunchCall(toValidate, name);
                }

                if (choice == 1)
                {
                    Mvx.Resolve<ICommunicationLauncher>().LaunchSMS(toValidate);
                }
            }
            return true;
        }

        static public bool IsPhoneNumber(string tel)
        {
            if (string.IsNullOrEmpty(FormatPhone(tel)))
            {
                return false;
            }
            return true;
        }

        static public bool IsMobilePhoneNumber(string tel)
        {
            var num = FormatPhone(tel);
            if (string.IsNullOrEmpty(num))
            {
                return false;
            }

            // Matching works on the formatted string, which is why the international prefixes
            // include the space that FormatPhone inserts after "+33".
            if (num.StartsWith("06") || num.StartsWith("07") || num.StartsWith("+33 6") || num.StartsWith("+33 7"))
            {
                return true;
            }
            return false;
        }

        static public bool IsValidEmail(string email)
        {
            if (email == null)
            {
                return false;
            }

            try
            {
                // The pattern is case-insensitive and anchored at both ends with \A and \Z; any
                // exception from matching counts as invalid.
                return System.Text.RegularExpressions.Regex.IsMatch(email,
                    @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        static public async Task<bool> ValidateMail(string mail)
        {
            // This is the same text PhoneConverter displays for a missing value, so that
            // placeholder is rejected before the regex runs.
            if (mail == "Non renseigné")
            {
                return false;
            }

            // Validation mail
            if (!IsValidEmail(mail))
            {
                return false;
            }

            bool honnorCall = true;
            if (Mvx.Resolve<IDevice>().isAndroid)
            {
                honnorCall = await Mvx.Resolve<IMessageDialog>().ShowConfirm("Souhaitez-vous envoyer un mail ?", mail, "Oui", "Non");
            }

            if (honnorCall)
            {
                Mvx.Resolve<ICommunicationLauncher>().LaunchMail(mail);
            }
            return honnorCall;
        }

        static public async Task<bool> ValidateUrl(string url)
        {
            bool isValid = false;
            try
            {
                if (url.IndexOf("://", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    url = "http://" + url;
                }

                // A string the Uri constructor cannot parse throws here, so such input ends up
                // with isValid still false.
                isValid = new Uri(url).IsWellFormedOriginalString();
            }
            catch (Exception ex)
            {
                // Failures are reported through SendError and are not rethrown; the method then
                // returns false below.
                Mvx.Resolve<IMessageDialog>().SendError(ex, "ValidateUrl");
            }

            if (!isValid)
            {
                return false;
            }
            // Off Android, isValid stays true and the site opens without asking.
            if (Mvx.Resolve<IDevice>().isAndroid)
            {
                isValid = await Mvx.Resolve<IMessageDialog>().ShowConfirm("Souhaitez-vous voir le site ?", url, "Oui", "Non");
            }
           
            if (isValid)
            {
                Mvx.Resolve<ICommunicationLauncher>().LaunchWebSite(url);
            }
            return isValid;
        }

        /// <summary>
        /// Applies the same scheme defaulting and Uri check as ValidateUrl, but shows no dialog and
        /// launches nothing.
        /// </summary>
        static public bool IsValidUrl(string url)
        {
            bool isValid = false;
            // Input for which ISNOE returns true is rejected before any parsing.
            if (url.ISNOE())
            {
                return false;
            }

            try
            {
                if (url.IndexOf("://", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    url = "http://" + url;
                }

                isValid = new Uri(url).IsWellFormedOriginalString();
            }
            catch (Exception ex)
            {
                Mvx.Resolve<IMessageDialog>().SendError(ex, "IsValidUrl");
            }

            return isValid;
        }
    }
}
