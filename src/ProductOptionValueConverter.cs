/*
 * Shows a bound whole number as text where zero means empty: zero, null and non-integer input all
 * display blank, and blank text written back becomes zero again, so the two directions round-trip.
 */
using System;
using System.Windows.Data;

namespace QuickEntryMutliSkuPopup
{
    public class ProductOptionValueConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            int result = 0;
            if (value != null)
            {
                if (int.TryParse(value.ToString(), out result))
                {
                    if (result == 0)
                        return "";
                    // Non-zero values go back as a boxed int, not a string, so 3 stays 3.
                    return result;
                }
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            int result = 0;
            if (value != null)
            {
                if (int.TryParse(value.ToString(), out result))
                {
                    return result;
                }
            }
            return 0;
        }
        #endregion
    }
}
