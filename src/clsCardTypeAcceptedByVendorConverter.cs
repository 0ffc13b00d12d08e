/*
 * Decides whether a card-type image is shown. It is hidden whenever the vendor does not accept
 * credit cards; otherwise it is visible when the first bound string contains the second, and a
 * "Collapsed" parameter inverts that match.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace QuickEntryMutliSkuPopup
{
    public class clsCardTypeAcceptedByVendorConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, object parameter, 
            System.Globalization.CultureInfo culture)
        {
            string stringValue = value[0].ToString();
            string dmlSourceForImage = value[1].ToString();
            bool isVendorAcceptingCreditCards = System.Convert.ToBoolean(value[2]);

            // This check comes before the parameter, so the inverting parameter cannot make an
            // image visible for a vendor that takes no cards.
            if (!isVendorAcceptingCreditCards)
            {
                return Visibility.Collapsed;
            }

            // A match anywhere in the string, its very start included, counts as displayable.
            bool isDisplayable = stringValue.IndexOf(dmlSourceForImage) >= 0;

            // Example: accepted list "VISA,DISCOVER" with card "VISA" gives Visible, or Collapsed
            // with the inverting parameter.
            if (parameter != null && parameter.ToString() == "Collapsed")
                isDisplayable = !isDisplayable;

            if (isDisplayable)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetType, 
            object parameter, System.Globalization.CultureInfo culture)
        {
            return new object[] { (bool)value, true };
        }
        #endregion
    }
}
