/*
 * Stand-in for ComponentOne's C1.WPF.DataGrid, which cannot be had here. It holds the grid's
 * columns, rows, current cell and selection as the popup uses them, and draws no cells. Only the
 * members that the popup calls are here, written from those callers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;

namespace C1.WPF.DataGrid
{
    public class C1DataGrid : Control
    {
        private IEnumerable _itemsSource;
        private DataGridCell _currentCell;

        public C1DataGrid()
        {
            // Each column's Index is its position in Columns, kept up to date as columns come and go.
            Columns.CollectionChanged += (sender, e) =>
            {
                for (int i = 0; i < Columns.Count; i++)
                    Columns[i].Index = i;
            };
        }

        public ObservableCollection<DataGridColumn> Columns { get; } = new ObservableCollection<DataGridColumn>();

        public List<DataGridRow> Rows { get; } = new List<DataGridRow>();

        public DataGridSelection Selection { get; } = new DataGridSelection();

        /// <summary>
        /// Setting it rebuilds Rows, one row for each item in order; null leaves no rows.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                Rows.Clear();
                CurrentCell = null;
                if (value == null) return;
                foreach (object item in value)
                    Rows.Add(new DataGridRow(Rows.Count, item));
            }
        }

        public DataGridCell this[int row, int column]
        {
            get { return new DataGridCell(Rows[row], Columns[column]); }
        }

        /// <summary>
        /// Setting the current cell also makes it the one selected cell.
        /// </summary>
        public DataGridCell CurrentCell
        {
            get { return _currentCell; }
            set
            {
                _currentCell = value;
                Selection.SelectedCells.Clear();
                if (value != null)
                    Selection.SelectedCells.Add(value);
            }
        }

        public DataGridRow CurrentRow
        {
            get { return _currentCell?.Row; }
        }

        public DataGridColumn CurrentColumn
        {
            get { return _currentCell?.Column; }
        }
    }

    public class DataGridSelection
    {
        public List<DataGridCell> SelectedCells { get; } = new List<DataGridCell>();
    }

    public class DataGridRow
    {
        public DataGridRow(int index, object dataItem)
        {
            Index = index;
            DataItem = dataItem;
        }

        public int Index { get; }

        public object DataItem { get; }
    }

    public struct DataGridLength
    {
        public static readonly DataGridLength Auto = new DataGridLength();
    }

    public class DataGridColumn
    {
        public object Header { get; set; }

        public DataGridLength Width { get; set; }

        public int Index { get; internal set; } = -1;
    }

    public class DataGridTextColumn : DataGridColumn
    {
        public Binding Binding { get; set; }
    }

    public class DataGridCell
    {
        public DataGridCell(DataGridRow row, DataGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public DataGridRow Row { get; }

        public DataGridColumn Column { get; }

        /// <summary>
        /// Reads and writes the property of the row's item that the column's Binding path names.
        /// </summary>
        public object Value
        {
            get { return BoundProperty?.GetValue(Row.DataItem, null); }
            set { BoundProperty?.SetValue(Row.DataItem, value, null); }
        }

        private PropertyInfo BoundProperty
        {
            get
            {
                string path = (Column as DataGridTextColumn)?.Binding?.Path?.Path;
                return path == null ? null : Row.DataItem?.GetType().GetProperty(path);
            }
        }
    }
}
