/*
 * Multi-value converter that formats a price, or a price range, as currency. values[0] and
 * values[1] are the two bounds, and a missing first value is treated as 0. The two values are
 * printed low to high, and when they are equal or the second is missing a single price is shown.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace QuickEntryMutliSkuPopup
{
    public class MinMaxProductPrice : System.Windows.Data.IMultiValueConverter
    {
        #region IMultiValueConverter
        /// <summary>
        /// Needs at least two values. ToString("C") uses the thread's current culture, not the
        /// culture argument. For example, with en-US, 9 and 5 give "$5.00 - $9.00", while 5 and
        /// null give "$5.00".
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            decimal MinVal = default(decimal);
            decimal MaxVal = default(decimal);
            bool hasMax = false; 

            if (values != null && values[0] != null)
                MinVal = System.Convert.ToDecimal(values[0]);
            if (values != null && values[1] != null)
            {
                MaxVal = System.Convert.ToDecimal(values[1]);
                hasMax = true;
            }

            if (hasMax && MinVal < MaxVal)
                return MinVal.ToString("C") + " - " + MaxVal.ToString("C");
            else if (hasMax && MinVal > MaxVal)
                return MaxVal.ToString("C") + " - " + MinVal.ToString("C");
            else
                return MinVal.ToString("C");
        }

        /// <summary>
        /// Formatting cannot be reversed, so bindings using this converter must be one-way.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion

    }
}
