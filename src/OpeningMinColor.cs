/*
 * Picks a text brush from two bound numbers and a mode parameter: red when the first is below the
 * second, otherwise white for a null or "NotSelected" parameter and black for anything else. Red
 * takes priority over the parameter.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;

namespace QuickEntryMutliSkuPopup
{
    public class OpeningMinColor : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        public object Convert(object[] value, Type targetType, object parameter, 
            System.Globalization.CultureInfo culture)
        {
            Decimal openingTotal = 0;
            Decimal minimumOrder = 0;
            // Both values must parse as decimals, so null, empty or non-numeric input skips the
            // red check rather than throwing.
            if (Decimal.TryParse(System.Convert.ToString(value[0]), out openingTotal)
                && Decimal.TryParse(System.Convert.ToString(value[1]), out minimumOrder))
            {
                // Example: an opening total of 40 against a minimum of 50 gives red, while equal
                // values such as 50 and 50 fall through to the parameter check.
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
