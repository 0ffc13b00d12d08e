/*
 * Hosts the paste-enabled grid and a cancel button, and rebuilds the grid's date columns and
 * sample rows each time the popup is shown. ShowHandlerDialog rebuilds the grid before making the
 * control visible, and the cancel click collapses it again.
 */
using C1.WPF.DataGrid;
using System;
using System.Data;
using System.Windows;

namespace QuickEntryMutliSkuPopup
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public DataTable tblShipTos = new DataTable();
        public DataTable tblShipDates = new DataTable();

        public MainWindow()
        {
            InitializeComponent();
            ShowHandlerDialog();
        }

        /// <summary>
        /// The first column is kept and every later one is removed, so repeated calls always leave
        /// it plus five date columns; column i is headed with today plus i days and bound to
        /// column(i+1), so i = 0 binds column1.
        /// </summary>
        private void rbShipToShipDate_Checked()
        {
            if (DataGridCopyAndPaste == null) return;
            while (DataGridCopyAndPaste.Columns.Count > 1)
                DataGridCopyAndPaste.Columns.RemoveAt(1);
            for (int i = 0; i < 5; i++)
            {
                DataGridTextColumn shipDateColumn = new DataGridTextColumn
                {
                    Header = DateTime.Now.AddDays(i).ToString("MM/dd/yyyy"),
                    Binding = new System.Windows.Data.Binding("column" + Convert.ToString(i + 1)),
                    Width = DataGridLength.Auto
                };
                DataGridCopyAndPaste.Columns.Add(shipDateColumn);
            }
            // Clearing ItemsSource first and then assigning a fresh collection replaces any
            // earlier rows and edits with 100 new sample rows.
            DataGridCopyAndPaste.ItemsSource = null;
            DataGridCopyAndPaste.ItemsSource = new CopyAndPasteProducts();
            DataGridCopyAndPaste.DataContext = new CopyAndPasteProduct();
        }

        private void btnCancelMultiSKU_Click(object sender, RoutedEventArgs e)
        {
            HideHandlerDialog();
        }

        private void HideHandlerDialog()
        {
            Visibility = System.Windows.Visibility.Collapsed;
        }

        public void ShowHandlerDialog()
        {
            rbShipToShipDate_Checked();
            Visibility = System.Windows.Visibility.Visible;
        }
    }
}
