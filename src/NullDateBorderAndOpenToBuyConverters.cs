/*
 * Supplies WPF binding converters that share no state and work independently. The date converter
 * shows database dates as short date text and writes blanks or early dates back as 1/1/1900. The
 * border converter gives rows a brush, and the open-to-buy converter shows the non-negative
 * difference of two bound amounts as whole-currency text.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;

namespace QuickEntryMutliSkuPopup
{
    #region Value Converters
    //Convert DBNull to null, preserves binding when value is empty
    public class NullDateOnlyConverter : IValueConverter
    {
        /// <summary>
        /// Null, DBNull and any date before 1/1/1901 display as no text, so a stored 1/1/1900 shows
        /// as an empty field; other dates become the current culture's short date string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && DBNull.Value != value)
            {
                DateTime t = System.Convert.ToDateTime(value);
                if (System.Convert.ToDateTime("1/1/1901") > t) return null;
                return t.ToShortDateString();
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Blank text and dates before 1/1/1901 are written back as 1/1/1900 rather than null,
            // which Convert then displays as empty again, keeping the round trip stable.
            if (value != null && DBNull.Value != value && !string.IsNullOrWhiteSpace(value.ToString()))
            {
                DateTime t = System.Convert.ToDateTime(value);
                if (System.Convert.ToDateTime("1/1/1901") > t) return System.Convert.ToDateTime("1/1/1900");
                return t;
            }
            return System.Convert.ToDateTime("1/1/1900");
        }
    }

    //Border color for row, always transparent
    public class BorderFromBinding_Edit : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Both branches build a new transparent brush, so the bound values never change
                // the result.
                if (values != null && values[0] != null && values[1] != null)
                {
                    return new SolidColorBrush(Colors.Transparent);
                }
                else
                {
                    return new SolidColorBrush(Colors.Transparent);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BorderFromBinding");
                return null;
            }
        }

        /// <summary>
        /// Returns null, so this converter suits one-way bindings only.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    // Calculate the open to buy line amount
    public class OpenToBuyRemaining : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            decimal dline = 0.0m;
            // Both bindings must have resolved to a value; while either is unset, null or DBNull
            // the result stays at zero.
            if (values != null && values[0] != null && values[1] != null && DependencyProperty.UnsetValue != values[0] &&
                DependencyProperty.UnsetValue != values[1] && DBNull.Value != values[0] && DBNull.Value != values[1])
            {
                // Example: 500 and 120 give 380, shown as "$380" under en-US; 100 and 150 give
                // -50, which is clamped to zero below.
                dline = Decimal.Parse(values[0].ToString()) - Decimal.Parse(values[1].ToString());
                if (dline < 0.0m) dline = 0.0m;
            }
            // The "C0" format rounds to whole currency units, so 380.60 displays as "$381".
            return dline.ToString("C0");
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    #endregion

}
