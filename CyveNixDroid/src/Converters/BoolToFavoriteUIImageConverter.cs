/*
 * Binding converter that turns a favorite flag into the res: star image name chosen by
 * UIImageHelper.GetFavoriteImage.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace CyveNix.Droid.Converters
{
	public class BoolToFavoriteUIImageConverter : MvxValueConverter<bool, string>
	{
	    protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
	    {
	        return UIImageHelper.GetFavoriteImage(value);
	    }
	}
}
