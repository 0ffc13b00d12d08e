/*
 * Multi-binding converter that turns a unit price (values[0]) and two candidate quantities
 * (values[1], values[2]) into a currency string for a grid cell, or null when the price or first
 * quantity is missing.
 */
using System;
using System.Windows.Data;

namespace QuickEntryMutliSkuPopup
{
    public class OptionGridExtConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values[0] != null && values[1] != null)
            {
                // Qty uses the first quantity when it is positive, falls back to the second when
                // the first is zero, and becomes zero when both are zero; e.g. price 2.50 with
                // quantities 0 and 3 gives 7.50.
                int Qty = 1;
                if (System.Convert.ToInt32(values[1]) > 0)
                    Qty = System.Convert.ToInt32(values[1]);
                else if (System.Convert.ToInt32(values[2]) > 0 && System.Convert.ToInt32(values[1]) == 0)
                {
                    Qty = System.Convert.ToInt32(values[2]);
                }
                else if (System.Convert.ToInt32(values[2]) == 0 && System.Convert.ToInt32(values[1]) == 0)
                    Qty = 0;
                decimal dPrice = System.Convert.ToDecimal(values[0]) * Qty;
                // A zero total shows as an empty cell rather than a formatted zero; String.Format
                // without a provider formats with the current thread culture, not the culture
                // argument.
                if (dPrice != 0)
                    return String.Format("{0:C}", dPrice);
                else
                    return string.Empty;
            }
            else
                return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
