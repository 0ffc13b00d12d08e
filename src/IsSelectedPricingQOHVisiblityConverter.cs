/*
 * Turns three bound values into a Visibility, but returns Collapsed whether or not all three are
 * set, so anything bound through it stays hidden. ConvertBack casts the incoming value to bool and
 * pairs it with true.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace QuickEntryMutliSkuPopup
{
    public class IsSelectedPricingQOHVisiblityConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, object parameter, 
            System.Globalization.CultureInfo culture)
        {
            if (value[0] != DependencyProperty.UnsetValue 
                && value[1] != DependencyProperty.UnsetValue
                && value[2] != DependencyProperty.UnsetValue)
            {
                return Visibility.Collapsed;
            }
            else
                return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetType, 
            object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws InvalidCastException for any non-bool value, null included.
            return new object[] { (bool)value, true };
        }
        #endregion
    }
}
