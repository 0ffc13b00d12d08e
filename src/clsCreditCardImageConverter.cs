/*
 * Maps a bound credit-card name or image path to a BitmapImage. It starts from a missing-image
 * file, preferring one on the local drive over the packaged resource, then swaps in a logo path
 * for a recognised card name, and finally uses the bound value itself when it names an existing
 * file. Errors are shown in a message box, and the image is still built from whatever path was
 * chosen so far.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;


namespace QuickEntryMutliSkuPopup
{
    public class clsCreditCardImageConverter : IValueConverter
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
            try
            {
                // Convert.ToString turns null into an empty string, so a null value falls through
                // the switch. Matching is on the upper-cased name, so "Visa" and "visa" both pick
                // the Visa logo, while a spelling such as "MasterCard" without a space does not
                // match.
                switch (System.Convert.ToString(value).ToUpper())
                {
                    case "VISA":
                        sUriString = "../../Resources/CreditCardLogos/VisaLogo.jpg";
                        break;
                    case "MASTER CARD":
                        sUriString = "../../Resources/CreditCardLogos/MasterLogo.jpg";
                        break;
                    case "MAESTRO":
                        sUriString = "../../Resources/CreditCardLogos/MaestroLogo.jpg";
                        break;
                    case "AMERICAN EXPRESS":
                        sUriString = "../../Resources/CreditCardLogos/AmericanExpressLogo.jpg";
                        break;
                    case "DISCOVER":
                        sUriString = "../../Resources/CreditCardLogos/DiscoverLogo.jpg";
                        break;
                    case "SOLO":
                        sUriString = "../../Resources/CreditCardLogos/SoloLogo.jpg";
                        break;
                    case "CARTE BLANCHE":
                        sUriString = "../../Resources/CreditCardLogos/CarteBlancheLogo.jpg";
                        break;
                    case "JCB":
                        sUriString = "../../Resources/CreditCardLogos/JCBLogo.jpg";
                        break;
                    case "DINERS CLUB":
                        sUriString = "../../Resources/CreditCardLogos/DinersClubLogo.jpg";
                        break;
                    case "SWITCH":
                        sUriString = "../../Resources/CreditCardLogos/SwitchLogo.jpg";
                        break;
                }
                // This runs after the switch, so a bound value that is an existing file path
                // overrides any logo or fallback chosen above.
                if (value != null && value.ToString() != string.Empty && File.Exists(value.ToString()))
                    sUriString = value.ToString();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "clsCreditCardImageConverter");
            }
            // RelativeOrAbsolute lets both the drive path and the relative logo or resource paths
            // form a Uri.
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
