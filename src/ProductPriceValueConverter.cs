/*
 * Displays a bound price with zero shown as a blank cell, and turns edited text back into a
 * decimal.
 */
using System;
using System.Windows.Data;

namespace QuickEntryMutliSkuPopup
{
    public class ProductPriceValueConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            decimal result = 0;
            if (value != null)
            {
                // Parsing uses the current thread's culture rather than the culture argument, so
                // whether "12.50" parses depends on that culture's decimal separator.
                if (decimal.TryParse(value.ToString(), out result))
                {
                    // A price of 0 or 0.00 equals decimal.Zero, so either displays blank, as do
                    // null and unparsable values.
                    if (result == decimal.Zero)
                        return "";
                    return result;
                }
            }
            return "";
        }

        /// <summary>
        /// Written-back prices parse as decimals, as Convert does, so "12.50" goes back as 12.50;
        /// blank or non-numeric text becomes zero.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            decimal result = 0;
            if (value != null)
            {
                if (decimal.TryParse(value.ToString(), out result))
                {
                    return result;
                }
            }
            return 0;
        }
        #endregion
    }
}
