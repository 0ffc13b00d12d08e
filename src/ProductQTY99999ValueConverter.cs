/*
 * Holds two quantity converters that treat 99999 as a placeholder meaning no quantity to show. The
 * single-value one displays 99999 as blank and writes edited text back as an int. The multi-value
 * one also blanks the quantity when a second bound status names one of several unavailable or
 * incomplete states, and otherwise returns the quantity as text.
 */
using System;
using System.Windows.Data;

namespace QuickEntryMutliSkuPopup
{
    public class ProductQTY99999ValueConverter : IValueConverter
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
                    // Only the exact placeholder blanks the cell, so 99998 or 100000 display as
                    // numbers.
                    if (result == 99999)
                        return "";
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
            // Blank text writes back 0, not 99999, so clearing the cell changes the stored value
            // from the placeholder to zero.
            return 0;
        }
        #endregion
    }
    
    public class ProductQTY99999ValueConverter2 : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            int result = 0;
            if (values[0] != null)
            {
                if (int.TryParse(values[0].ToString(), out result))
                {
                    // The status checks run only when values[0] parses, and values[1] is read only
                    // when the quantity is not 99999, so values[1] must then be non-null. Example:
                    // quantity 12 with status "OutOfStock" shows blank, and with any unlisted
                    // status it shows "12".
                    if (result == 99999
                        || values[1].ToString() == "NotAvailableForShipDate"
                        || values[1].ToString() == "CatalogEarliestShipDateExceeded"
                        || values[1].ToString() == "CatalogLatestShipDateExceeded"
                        || values[1].ToString() == "NoProductWithThoseOptions"
                        || values[1].ToString() == "NoPricingFound"
                        || values[1].ToString() == "OutOfStock"
                        || values[1].ToString() == "WaitingForOtherMandatoryOptions"
                        || values[1].ToString() == "FullProductNumberPatternMissingOptions"
                        || values[1].ToString() == "OptionNoLongerAvailable")
                        return "";
                    return result.ToString();
                }
            }
            return "";
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
            object parameter, System.Globalization.CultureInfo culture)
        {

            int result = 0;
            if (value != null)
            {
                if (int.TryParse(value.ToString(), out result))
                {
                    return new object[] { result };
                }
            }


            return new object[] { 0 };

        }
    }
}
