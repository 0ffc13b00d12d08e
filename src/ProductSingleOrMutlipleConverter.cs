/*
 * Two multi-binding converters for product rows in the popup. The first picks one of four checkbox
 * images from whether the product is a base product and whether a variant is selected. The second
 * decides, from three flags, whether an item requires a catalog, and answers with either a tooltip
 * or an enabled state depending on the converter parameter. Neither converts back.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace QuickEntryMutliSkuPopup
{
    public class ProductSingleOrMutlipleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strImagePath = string.Empty;
            bool isVariantSelected = false;
            bool isBaseProduct = true;
            // Both inputs must be set; an unset binding value would fail in Convert.ToInt32, so
            // the converter returns null and no image is shown.
            if ((values[0] != null && values[0] != System.Windows.DependencyProperty.UnsetValue && values[1] != null) && values[1] != System.Windows.DependencyProperty.UnsetValue)
            {
                // A zero in values[0] selects the single-product images and any other number the
                // Multi images; a positive values[1] selects the green form of either.
                isBaseProduct = System.Convert.ToInt32(values[0]) == 0;
                isVariantSelected = System.Convert.ToInt32(values[1]) > 0;
                if (isBaseProduct)
                {
                    if (isVariantSelected)
                        strImagePath = "../../Resources/checked_green_selected.png";
                    else
                        strImagePath = "../../Resources/checked_gray.png";
                }
                else if (isVariantSelected)
                    strImagePath = "../../Resources/checked_greenMulti_Selected.png";
                else
                    strImagePath = "../../Resources/checked_grayMulti.png";
                return new BitmapImage(new Uri(strImagePath, UriKind.RelativeOrAbsolute));
            }
            else
                return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
    public class MandatoryCatalog : IMultiValueConverter
    {

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool IsMandatoryToolTipDisplay = false;
            // Only values[0] is checked for null; any of the three flags equal to 1 marks the item
            // as requiring a catalog, and otherwise the flag stays false.
            if (values[0] != null && System.Windows.DependencyProperty.UnsetValue != values[0] && System.Windows.DependencyProperty.UnsetValue != values[1] && System.Windows.DependencyProperty.UnsetValue != values[2])
            {
                if ((System.Convert.ToInt32(values[0]) == 1 || System.Convert.ToInt32(values[1]) == 1) || System.Convert.ToInt32(values[2]) == 1)
                {
                    IsMandatoryToolTipDisplay = true;
                }
            }
            // The same converter serves two bindings: "ToolTip" returns the message only when a
            // catalog is required and null otherwise, so no tooltip appears, while "IsEnabled"
            // disables the control in that case. Any other parameter yields null.
            switch (parameter.ToString())
            {
                case "ToolTip":
                    if (IsMandatoryToolTipDisplay)
                        return "This item requires a catalog.\nPlease select a catalog on the left to order this item.";
                    break;
                case "IsEnabled":
                    if (IsMandatoryToolTipDisplay)
                        return false;
                    else
                        return true;
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
