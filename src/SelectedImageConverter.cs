/*
 * Chooses the quantity-button image for a product: grey or solid green, each with a shadowed form
 * for products with more than one variant. Both converters read the product's DataRow, its
 * ProductVariantCount column and its child rows through the relation named Products. They differ
 * only in where the selected state comes from: the row's SelectedSequence column in the panel
 * converter, a bound boolean in the multi-value one. Both return a BitmapImage built from a
 * relative resource path and do not convert back.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Data;

namespace QuickEntryMutliSkuPopup
{
    public class SelectedImageConverterProductPanel : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Grey single button is the default when value is null or not a DataRow.
            string strPath = "Resources/Grey_Quantity_Button.png";
            if (value is DataRow)
            {
                DataRow drProduct = value as DataRow;
                // GetChildRows needs the row's table to be the parent in a relation named
                // "Products"; each child row must have an IsSalesOrderSelected column.
                DataRow[] drVariants = drProduct.GetChildRows("Products");
                bool blnImageWithShadow = false;
                int iVariantCount = System.Convert.ToInt32(drProduct["ProductVariantCount"]);
                // More than one variant switches to the shadowed grey image, and only shadowed
                // products go on to scan their variants.
                if (drProduct != null && iVariantCount > 1)
                {
                    strPath = "Resources/Grey_Quantity_Button_Shadow.png";
                    blnImageWithShadow = true;
                }

                // A positive SelectedSequence makes the button green. Otherwise a multi-variant
                // product still turns green when any variant is selected for the sales order; e.g.
                // ProductVariantCount 3, SelectedSequence 0 and one flagged variant give the green
                // shadow image, while ProductVariantCount 1 and SelectedSequence 0 stay grey
                // without a scan.
                if (System.Convert.ToInt32(drProduct["SelectedSequence"]) > 0)
                    if (blnImageWithShadow)
                        strPath = "Resources/Green_Solid_Quantity_Button_Shadow.png";
                    else
                        strPath = "Resources/Green_Solid_Quantity_Button.png";
                else if (System.Convert.ToInt32(drProduct["SelectedSequence"]) <= 0 & blnImageWithShadow)
                {
                    foreach (DataRow drVariantRow in drVariants)
                    {
                        if (System.Convert.ToBoolean(drVariantRow["IsSalesOrderSelected"]))
                        {
                            strPath = "Resources/Green_Solid_Quantity_Button_Shadow.png";
                            break;
                        }

                    }

                }
            }
            return new BitmapImage(new Uri(strPath, UriKind.RelativeOrAbsolute));
        }

        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
    public class SelectedImageConverter : IMultiValueConverter
    {

        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strPath = "Resources/Grey_Quantity_Button.png";
            // value[0] is the selected flag, value[1] the product as a DataRowView or DataRow; any
            // other value[1] keeps the grey button.
            if (value[1] is DataRowView || value[1] is DataRow)
            {
                // A DataRowView is unwrapped to its underlying Row so both binding sources go
                // through the same DataRow logic.
                DataRowView drvProduct = value[1] as DataRowView;
                DataRow drProduct = null;
                if (drvProduct == null)
                    drProduct = value[1] as DataRow;
                else
                    drProduct = drvProduct.Row;

                DataRow[] drVariants = drProduct.GetChildRows("Products");
                bool blnImageWithShadow = false;
                int iVariantCount = System.Convert.ToInt32(drProduct["ProductVariantCount"]);
                if (drProduct != null && iVariantCount > 1)
                {
                    strPath = "Resources/Grey_Quantity_Button_Shadow.png";
                    blnImageWithShadow = true;
                }

                // value[0] must convert to a boolean; true selects the green image, while false
                // falls through to the variant scan for shadowed products, as in the panel
                // converter.
                if (System.Convert.ToBoolean(value[0]))
                    if (blnImageWithShadow)
                        strPath = "Resources/Green_Solid_Quantity_Button_Shadow.png";
                    else
                        strPath = "Resources/Green_Solid_Quantity_Button.png";
                else if (!System.Convert.ToBoolean(value[0]) & blnImageWithShadow)
                {
                    // The scan stops at the first selected variant; when no variant is selected,
                    // the grey shadow image stays.
                    foreach (DataRow drVariantRow in drVariants)
                    {
                        if (System.Convert.ToBoolean(drVariantRow["IsSalesOrderSelected"]))
                        {
                            strPath = "Resources/Green_Solid_Quantity_Button_Shadow.png";
                            break;
                        }

                    }

                }
            }
            return new BitmapImage(new Uri(strPath, UriKind.RelativeOrAbsolute));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
