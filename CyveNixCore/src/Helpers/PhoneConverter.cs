/*
 * MvvmCross value converters for binding phone strings: one shows the spaced form from
 * Validator.FormatPhone, the other gives true for numbers Validator treats as mobile.
 */
using System;
using MvvmCross.Platform.Converters;
using System.Globalization;

namespace CyveNix.Core.Helpers
{
    public class PhoneConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var toDisplay = Validator.FormatPhone(value);
            if (string.IsNullOrEmpty(toDisplay))
            {
                // FormatPhone returns null when fewer than ten characters survive cleaning, so
                // this text shows instead.
                return "Non renseigné";
            }
            return toDisplay;
        }
    }

    public class IsMobilePhoneConverter : MvxValueConverter<string, bool>
    {
        protected override bool Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return Validator.IsMobilePhoneNumber(value);
        }
    }
}
