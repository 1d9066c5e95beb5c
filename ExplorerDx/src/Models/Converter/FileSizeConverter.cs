/*
 * A binding converter that shows a decimal byte count after the localized Size label, using the
 * largest binary unit the value reaches and two decimals. A value of -1 gives an empty string and
 * -2 gives unknown; ConvertBack is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using ExplorerDx.Library.Utility;

namespace ExplorerDx.Models.Converter
{
    public class FileSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed decimal; boxed int or long values make the cast throw.
            if (value == null || (decimal)value == -1) { return string.Empty; }
            decimal ret = (decimal)value;
            long   num  = 0;
            string str  = "Byte";
            if (ret == -2) { return string.Format(ExplorerDx.Resources.AppResources.Size + ": {0}{1}", "", "unknown"); }
            // Units step by powers of 1024: 1536 bytes reaches the 1024 step, giving 1536 / 1024 =
            // 1.50 and KB.
            if (ret >= 1099511627776)
            {
                str = "TB";
                num = 1099511627776;
            }
            else if (ret >= 1073741824)
            {
                str = "GB";
                num = 1073741824;
            }
            else if (ret >= 1048576)
            {
                str = "MB";
                num = 1048576;
            }
            else if (ret >= 1024)
            {
                str = "KB";
                num = 1024;
            }
            else
            {
                str = "B ";
                num = 1;
            }
            if (num != 0)
            {
                // Halves round away from zero. Values under 1024 keep divisor 1, so 1023 shows as
                // 1,023.00 with "B ".
                ret = Math.Round(ret / num, 2, MidpointRounding.AwayFromZero);
            }
            else { ret = 0; }
            return string.Format(ExplorerDx.Resources.AppResources.Size + ": {0}{1}", ret.ToString("#,##0.00"), str);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
