/*
 * Extends the C1 grid so the standard Paste command writes clipboard rows into the grid cell by
 * cell. A static constructor binds ApplicationCommands.Paste once for the whole class, and the
 * static handlers forward to virtual instance methods so a subclass can change when paste is
 * enabled or how it runs. Pasting starts at the selected cell and moves right and down. It stops
 * at the grid's last row or column, or when the clipboard rows run out, so extra clipboard data is
 * dropped and no rows are added.
 */
using C1.WPF.DataGrid;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace QuickEntryMutliSkuPopup
{
    public class DataGridCopyAndPaste : C1DataGrid
    {

        #region Constructors
        static DataGridCopyAndPaste()
        {
            CommandManager.RegisterClassCommandBinding(typeof(DataGridCopyAndPaste), new CommandBinding(ApplicationCommands.Paste, OnExecutedPaste, OnCanExecutePaste));
        }

        #endregion

        #region CommandHandlers
        private static void OnCanExecutePaste(object target, CanExecuteRoutedEventArgs args)
        {
            ((DataGridCopyAndPaste)target).OnCanExecutePaste(args);
        }

        /// <summary>
        /// Paste is enabled whenever the grid has a current cell; marking the event handled keeps
        /// it from routing on to parent elements.
        /// </summary>
        protected virtual void OnCanExecutePaste(CanExecuteRoutedEventArgs args)
        {
            args.CanExecute = CurrentCell != null;
            args.Handled = true;

        }

        private static void OnExecutedPaste(object target, ExecutedRoutedEventArgs args)
        {
            ((DataGridCopyAndPaste)target).OnExecutedPaste(args);
        }

        /// <summary>
        /// Any exception, whether from reading the clipboard or from setting a cell value, ends the
        /// paste with a message box, and cells written before it keep their new values.
        /// </summary>
        protected virtual void OnExecutedPaste(ExecutedRoutedEventArgs args)
        {
            System.Diagnostics.Debug.WriteLine("OnExecutedPaste begin");
            try
            {
                List<string[]> clipboardArrayData = ClipboardHelper.ParseClipboardData();
                // Only a paste whose original source is the grid itself is acted on; if the
                // command comes from another element, nothing is written.
                if (args.OriginalSource is C1DataGrid)
                {
                    C1DataGrid c1DataGrid = args.OriginalSource as C1DataGrid;

                    if (c1DataGrid.Selection.SelectedCells.Count > 0)
                    {
                        if (string.IsNullOrWhiteSpace(clipboardArrayData.ToString()) || clipboardArrayData.Count == 0)
                        {
                            MessageBox.Show("There is nothing to paste from your clipboard, or the copied data is not suitable for pasting into this Form.\r\rYou can check what you have in your clipboad by pasting into the Notepad program provided by Windows.", "Invalid Paste", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            DataGridCell c1DataGridCell;
                            // Example: with the first selected cell at row 2, column 1 of a
                            // four-column grid and two clipboard rows of four cells each, rows 2
                            // and 3 get columns 1 to 3, and each row's fourth clipboard cell is
                            // skipped because there is no column 4.
                            int start_row_index = c1DataGrid.Selection.SelectedCells[0].Row.Index;
                            int max_rows_index = c1DataGrid.Rows.Count - 1;
                            int start_colums_index = c1DataGrid.Selection.SelectedCells[0].Column.Index;
                            int max_columns_index = c1DataGrid.Columns.Count;
                            int current_clipboardarray_rows_index = 0;
                            int col_index = 0;
                            int crntselectedcellsrowindex = 0;

                            // The loop bounds and the cells written both start from the first
                            // selected cell's row and column.
                            c1DataGridCell = c1DataGrid.Selection.SelectedCells[0];
                            crntselectedcellsrowindex = c1DataGridCell.Row.Index;

                            for (int rows_index = start_row_index; rows_index <= max_rows_index && current_clipboardarray_rows_index < clipboardArrayData.Count; rows_index++, current_clipboardarray_rows_index++, crntselectedcellsrowindex++)
                            {
                                int current_clipboardarray_columns_index = 0;
                                col_index = c1DataGridCell.Column.Index;
                                for (int columns_index = start_colums_index; columns_index < max_columns_index && current_clipboardarray_columns_index < clipboardArrayData[current_clipboardarray_rows_index].Length; columns_index++, current_clipboardarray_columns_index++, col_index++)
                                {
                                    // Each value is written through CurrentCell, so the current
                                    // cell moves with the paste and ends on the last cell written.
                                    c1DataGrid.CurrentCell = c1DataGrid[crntselectedcellsrowindex, col_index];
                                    c1DataGrid.CurrentCell.Value = clipboardArrayData[current_clipboardarray_rows_index][current_clipboardarray_columns_index];
                                }
                            }
                        }
                    }
                }

                System.Diagnostics.Debug.WriteLine("OnExecutedPaste end");
            }
            catch (Exception ez)
            {
                MessageBox.Show("Paste command failed\r\rError: " + ez.Message, "Invalid Paste", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion
    }
    
}
