/*
 * Turns a bound file path into a BitmapImage, falling back to a missing-image picture when the
 * value is null, empty or not an existing file. The local-drive fallback is preferred over the
 * packaged resource when it exists.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Data;


namespace QuickEntryMutliSkuPopup
{
    public class clsImagePathToBitmapConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value,
           System.Type targetType,
           object parameter,
           System.Globalization.CultureInfo culture)
        {
            string sUriString = string.Empty;
            if (File.Exists(@"c:\TorveDex\Pictures\missingimage.jpg"))
                sUriString = @"c:\TorveDex\Pictures\missingimage.jpg";
            else sUriString = "Resources/MissingImage.jpg";
            // Any exception while checking the path is shown in a message box, and the fallback
            // image is still returned rather than the error propagating.
            try
            {
                if (value != null && value.ToString() != string.Empty && File.Exists(value.ToString()))
                    sUriString = value.ToString();

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "clsImagePathToBitmapConverter");
            }
            return new BitmapImage(new Uri(sUriString, UriKind.RelativeOrAbsolute));
        }

        public object ConvertBack(object value, System.Type targetTypes,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
        #endregion
    }
}
