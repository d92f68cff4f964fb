/*
 * Formats dates as relative French text through Humanizer, returning an empty string for null
 * dates or failed formatting.
 */
using System;
using CyveNix.Core.Interfaces;
using Humanizer;

namespace CyveNix.Droid.PlateFormSpecific
{
    public class Formater:IFormator
    {
        #region IFormator Members

        public string FormatDate(DateTime value)
        {
            
                // The French culture is set as the default for new threads and for the current
                // thread on every call, so this changes formatting for the whole app, not just
                // this result.
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("fr");
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");

                try
                {
                    // Passing false makes Humanizer treat value as local time when comparing it
                    // with now.
                    return value.Humanize(false);
                }
                catch (Exception) { return ""; }

        }

        public string FormatDate(DateTime? value)
        {
            return value != null
                ? FormatDate((DateTime)value)
                : string.Empty;
        }

        #endregion
    }
}
