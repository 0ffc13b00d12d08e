/*
 * Two-way converter between a numeric value and its currency-formatted text, so a price can be
 * shown as currency and edited back into a decimal.
 */
using System;
using System.Windows.Data;

namespace QuickEntryMutliSkuPopup 
{
    public class PriceConverter : IValueConverter
    {
        #region IValueConverter Members
       
      
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            
            if (value != null && value.ToString()!= System.String.Empty)
            {
                decimal decValue;
                
                // Parsing tries decimal first, then float; e.g. "1e5" fails decimal's default
                // number style but parses as a float, giving the currency text for 100000. Empty,
                // null or unparsable input yields null.
                if (decimal.TryParse(value.ToString(), out decValue))
                {
                    return decValue.ToString("C");
                }
                else
                {
                    float fValue;
                    if (float.TryParse(value.ToString(), out fValue))
                    {
                        return fValue.ToString("C");

                    }
                    else
                    {
                        int iValue;
                        if (int.TryParse(value.ToString(), out iValue))
                        {
                            return iValue.ToString("C");
                        }
                        else
                            return null;
                    }
                }
            }
            else
                return null;
        }
 
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strValue = value.ToString();
           
                decimal decValue;
                // NumberStyles.Any accepts currency symbols, grouping and signs, so text produced
                // by Convert, such as the current culture's form of 1,234.50, parses back to the
                // decimal; any other text is handed back unchanged.
                if (decimal.TryParse(strValue, System.Globalization.NumberStyles.Any, null, out decValue))
                {
                    return decValue;
                }
                else
                    return value;
            
        }
        #endregion
    }
}
