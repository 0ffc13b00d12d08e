/*
 * Chooses a text brush: red when the first bound number is below the second, else white for a null
 * or "NotSelected" parameter and black otherwise.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;

namespace QuickEntryMutliSkuPopup
{
    public class ReorderMinColor : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        public object Convert(object[] value, Type targetType, object parameter, 
            System.Globalization.CultureInfo culture)
        {
            if (value[0] != null)
            {
                // Only the first value is null-checked. Convert.ToDecimal turns a null second
                // value into 0, and any value it cannot convert throws instead of falling back to
                // a colour.
                if (System.Convert.ToDecimal(value[0]) < System.Convert.ToDecimal(value[1]))
                    return new SolidColorBrush(Colors.Red);
            }

            if (parameter == null || parameter.ToString() == "NotSelected")
                return new SolidColorBrush(System.Windows.Media.Colors.White);
            else
                return new SolidColorBrush(System.Windows.Media.Colors.Black);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, 
            object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}
