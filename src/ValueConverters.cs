using System;
using System.Windows.Data;
using System.Text.RegularExpressions;


namespace QuickEntryMutliSkuPopup 
{
    /// <summary>
    /// This class acts a value converter for slider to set page scroll.
    /// </summary>
    public class PageSliderValueConverter : IValueConverter
    {
        /// <summary>
        /// Converts slider's value and transfers to page pane
        /// </summary>
        /// <param name="value">value set in slider</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>value to be set in page pane width</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int val = 0;
            if (value != null && Int32.TryParse(value.ToString(), out val))
            {
                // Integer division halves the slider value, e.g. 7 becomes 3; ConvertBack then
                // gives 6, so odd values do not round-trip.
                val = val / 2;
                return val;
            }
            else
                return 0;
        }
        /// <summary>
        /// Reverse Convert
        /// </summary>
        /// <param name="value">value set in page pane</param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>value to be set in slider</returns>
        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            int val = 0;
            if (value != null && Int32.TryParse(value.ToString(), out val))
            {
                // Doubles the pane value back to slider scale, e.g. 3 becomes 6.
                return val * 2;
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Class converts the path of image from string to uri
    /// </summary>
    public class clsImagePathConverter : IValueConverter
    {
        #region IValueConverter Members
       
        /// <summary>
        /// custom converter for image path
        /// </summary>
        /// <param name="value">path of image</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must not be null; ToString is called with no check.
            string imagePath = value.ToString();
            // Fallback order: "CatalogPlaceholder" gives an empty path, then the local
            // missing-image file if present, then the bundled resource.
            if (!System.IO.File.Exists(imagePath))
            {
                //couldn't find the file
                if (imagePath == "CatalogPlaceholder")
                    imagePath = string.Empty;
                else if (System.IO.File.Exists(@"c:\TorveDex\Pictures\missingimage.jpg"))
                    imagePath = @"c:\TorveDex\Pictures\missingimage.jpg";
                else
                    imagePath = "Resources/MissingImage.jpg";
            }
            return new System.Windows.Media.Imaging.BitmapImage(new Uri(imagePath, UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// Back conversion is not supported
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
      
        #endregion
    }

    [System.Windows.Data.ValueConversion(typeof(object), typeof(string))]
    public class FormattingConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Converts values for template
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // parameter is a composite format string such as "{0:C}"; without one the value's own
            // ToString is used.
            string format = parameter as string;
            if (format != null)
            {
                // A string value is converted to double first, because a composite currency format
                // has no effect on a string argument.
                if (format == "{0:C}" && value is string)
                {
                    //For currency
                    return String.Format(culture, format, System.Convert.ToDouble(value));
                }
                else
                    //For Format in numeric datatype
                    return String.Format(culture, format, value);
            }
            else
            {
                return value.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value !=null)
            {
                // Replace all non-numeric characters with blank; the minus sign stays
                value = Regex.Replace(value.ToString(), "[^0-9.-]", "");
                // convert to decimal
                if (value.ToString().Trim().Length == 0)
                    value = 0;

                decimal dec;
                if (decimal.TryParse(value.ToString(), out dec))
                    return dec;

                // Text that still fails to parse, such as "1.2.3", is returned as the stripped
                // string.
                return value.ToString();
            }
            return null;
            

        }
    }
}
