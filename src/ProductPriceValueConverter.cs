using System;
using System.Windows.Data;

namespace QuickEntryMutliSkuPopup
{
    /// <summary>
    /// Shows prices with zero blanked out; nonzero decimals pass through unchanged.
    /// </summary>
    public class ProductPriceValueConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            decimal result = 0;
            if (value != null)
            {
                if (decimal.TryParse(value.ToString(), out result))
                {
                    if (result == decimal.Zero)
                        return "";
                    return result;
                }
            }
            return "";
        }

        /// <summary>
        /// Written-back prices parse as whole integers only, so text with a decimal point such as
        /// "12.50" fails and becomes zero.
        /// </summary>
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
