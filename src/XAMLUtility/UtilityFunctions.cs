/*
 * Static helpers for WPF element trees, used from code-behind. TryFindParent climbs with
 * GetParentObject, which prefers the logical parent and falls back to the visual parent.
 * FindVisualChild and FindElementByName search downward depth-first. The ListBox and ListView
 * lookups assume the control's template begins with a Border wrapping a ScrollViewer. The DataGrid
 * helpers realize virtualized rows and cells by scrolling to them: GetMSDataGridCell builds on
 * GetRow and FindVisualChild, so these need a grid that has already been rendered. No state is
 * shared between the methods.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace XAMLUtility
{
    class UtilityFunctions
    {
        #region TryFindParent
        /// <summary>
        /// Returns the nearest ancestor of type T. The search starts at the parent, so the child
        /// itself is never returned even if it is a T. It recurses one level per call and returns
        /// null once GetParentObject reaches the root.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child)
            where T : DependencyObject
        {
            DependencyObject parentObject = GetParentObject(child);
            if (parentObject == null) return null;
            T parent = parentObject as T;
            if (parent != null)
            {
                return parent;
            }
            return TryFindParent<T>(parentObject);
        }
        #endregion

        #region  FindVisualChild
        /// <summary>
        /// SearchToLevel counts generations below obj: 1 checks only direct children, 2 also checks
        /// grandchildren, and zero or negative means effectively unlimited (9999).
        /// </summary>
        public static childItem FindVisualChild<childItem>(DependencyObject obj, int SearchToLevel)
            where childItem : DependencyObject
        {
            if (SearchToLevel <= 0) SearchToLevel = 9999;
            return FindVisualChild<childItem>(obj, 0, SearchToLevel);
        }
        /// <summary>
        /// Searches depth-first and tests each child before descending into it, so the first match
        /// in child order wins, not the shallowest. Trace with SearchToLevel 1: the level becomes
        /// 1, so the direct children are checked; each recursive call raises it to 2, which exceeds
        /// 1 and returns null.
        /// </summary>
        private static childItem FindVisualChild<childItem>(DependencyObject obj, int StartLevel, int SearchToLevel) 
            where childItem : DependencyObject
        {
            StartLevel++;
            if (StartLevel <= SearchToLevel)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                    if (child != null && child is childItem) return (childItem)child;
                    else
                    {
                        childItem childOfChild = FindVisualChild<childItem>(child, StartLevel, SearchToLevel);
                        if (childOfChild != null) return childOfChild;
                    }
                }
            }
            return null;
        } 
        #endregion
        
        #region GetParentObject
        /// <summary>
        /// Content elements are not Visuals, and VisualTreeHelper.GetParent throws for them, so
        /// they are resolved only through ContentOperations or their logical Parent. A
        /// ContentControl's logical parent is preferred when set; every other element gets its
        /// visual parent.
        /// </summary>
        public static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null) return null;

            ContentElement ce = child as ContentElement;

            if (ce != null)
            {
                DependencyObject parent = ContentOperations.GetParent(ce);
                if (parent != null) return parent;

                FrameworkContentElement fce = ce as FrameworkContentElement;
                return fce != null ? fce.Parent : null;
            }

            ContentControl cc = child as ContentControl;
            if (cc != null)
            {
                DependencyObject parent = cc.Parent;
                if (parent != null) return parent;
            }

            return VisualTreeHelper.GetParent(child);
        } 
        #endregion

        #region FindItemsPanel
        /// <summary>
        /// Hit-tests the centre point of the control and walks up from the element hit until it
        /// reaches a T. This depends on layout having run, since ActualWidth and ActualHeight are 0
        /// before that, and on something hit-testable lying at the centre. The method returns null
        /// if nothing is hit or no T lies above the element hit.
        /// </summary>
        public static T FindItemsPanel<T>(System.Windows.Controls.ItemsControl itemsControl)
            where T : ScrollViewer
        {
            Point p = new Point(itemsControl.ActualWidth / 2, itemsControl.ActualHeight / 2);
            var result = VisualTreeHelper.HitTest(itemsControl, p);

            if (result != null)
            {
                DependencyObject dObj = result.VisualHit;
                while (dObj != null && !(dObj is T))
                    dObj = System.Windows.Media.VisualTreeHelper.GetParent(dObj);
                return dObj as T;
            }
            return null;
        }
        #endregion

        #region FindVisualParent - ScrollViewer and ItemsPresenter
        /// <summary>
        /// Works only with a template whose first visual child is a Border holding a ScrollViewer.
        /// It returns null before the template is applied (no children) and for any other
        /// structure.
        /// </summary>
        public static ScrollViewer GetScrollViewer(System.Windows.Controls.ListBox listBox)
        {
            if (VisualTreeHelper.GetChildrenCount(listBox) > 0)
            {
                Border border = VisualTreeHelper.GetChild(listBox, 0) as Border;
                if (border != null)
                {
                    ScrollViewer scrollViewer = border.Child as ScrollViewer;
                    if (scrollViewer != null)
                    {
                        return scrollViewer;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The ItemsPresenter is taken as the ScrollViewer's direct Content. A template that wraps
        /// it in another element yields null.
        /// </summary>
        public static ItemsPresenter GetItemsPresenter(System.Windows.Controls.ListBox listBox)
        {
            ScrollViewer scrollViewer = GetScrollViewer(listBox);
            if (scrollViewer != null)
            {
                ItemsPresenter presenter = scrollViewer.Content as ItemsPresenter;
                if (presenter != null)
                {
                    return presenter;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same lookup as the ListBox overload, but it casts to Decorator first and then requires
        /// the concrete type Border. Any other decorator returns null.
        /// </summary>
        public static ScrollViewer GetScrollViewer(System.Windows.Controls.ListView listView)
        {
            if (VisualTreeHelper.GetChildrenCount(listView) == 0) return null;

            Decorator border = VisualTreeHelper.GetChild(listView, 0) as Decorator;
            if (border is System.Windows.Controls.Border)
            {
                ScrollViewer scrollViewer = border.Child as ScrollViewer;
                if (scrollViewer != null)
                {
                    return scrollViewer;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        public static ItemsPresenter GetItemsPresenter(System.Windows.Controls.ListView listView)
        {
            ScrollViewer scrollViewer = GetScrollViewer(listView);
            if (scrollViewer != null)
            {
                ItemsPresenter presenter = scrollViewer.Content as ItemsPresenter;
                if (presenter != null)
                {
                    return presenter;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        #endregion
        
        #region FindElementByName
        /// <summary>
        /// Checks ele itself before its descendants, so it can return ele. Only the visual tree is
        /// searched. name must not be null, because Equals is called on it.
        /// </summary>
        public static DependencyObject FindElementByName(DependencyObject ele, string name)
        {
            if (ele == null)
            {
                return null;
            }
            else if (name.Equals(ele.GetValue(FrameworkElement.NameProperty)))
            {
                return ele;
            }
            DependencyObject findedEle;
            int count = VisualTreeHelper.GetChildrenCount(ele);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(ele, i);
                if ((findedEle = FindElementByName(child, name)) != null)
                {
                    return findedEle;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// True only for text that int.Parse accepts after trimming, in the current culture's
        /// integer format. For example " 42 " and "-7" give true, while "4.2", "" and "3000000000"
        /// (beyond Int32) give false. A null string throws inside the try and also gives false.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            try
            {
                str = str.Trim();
                int.Parse(str);
                return true;
            }
            catch { return false; }

        }

        #region Select Grid Cell
        /// <summary>
        /// ContainerFromIndex returns null for a row that virtualization has not generated.
        /// Scrolling to its item makes the grid generate that row, so the second lookup can
        /// succeed.
        /// </summary>
        public static System.Windows.Controls.DataGridRow GetRow(System.Windows.Controls.DataGrid grid, int index)
        {
            System.Windows.Controls.DataGridRow row = (System.Windows.Controls.DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);

            if (row == null)
            {
                // May be virtualized, bring into view and try again.
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.Items[index]);
                row = (System.Windows.Controls.DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;
        }
        /// <summary>
        /// Focus is set before CurrentCell so that the grid owns keyboard focus for the new current
        /// cell. This moves the current cell but does not change the selection.
        /// </summary>
        public static void SetMSDataGridCell(System.Windows.Controls.DataGrid dataGrid, int row, int column)
        {
            dataGrid.Focus();
            dataGrid.CurrentCell = new System.Windows.Controls.DataGridCellInfo(dataGrid.Items[row], dataGrid.Columns[column]);
            dataGrid.ScrollIntoView(dataGrid.Items[row], dataGrid.Columns[column]);

        }
        
        /// <summary>
        /// Realizes the row with GetRow and then finds its cell presenter anywhere beneath it
        /// (level 0 means unlimited depth). Scrolling to the column is retried whenever the
        /// presenter or the cell container has not been generated yet. The method returns null if
        /// the row or cell still cannot be produced.
        /// </summary>
        public static System.Windows.Controls.DataGridCell GetMSDataGridCell(System.Windows.Controls.DataGrid dataGrid, int row, int column)
        {
            System.Windows.Controls.DataGridRow row1 = GetRow(dataGrid, row);
            if (row1 != null)
            {
                System.Windows.Controls.Primitives.DataGridCellsPresenter cellsPresenter = FindVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(row1, 0);
                if (cellsPresenter == null)
                {
                    dataGrid.ScrollIntoView(dataGrid.Items[row], dataGrid.Columns[column]);

                    cellsPresenter = FindVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(row1, 0);
                }

                // try to get the cell but it may possibly be virtualized
                System.Windows.Controls.DataGridCell cell1 = null;
                if (cellsPresenter != null)
                {
                    cell1 = (System.Windows.Controls.DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(column);

                    if (cell1 == null)
                    {
                        // now try to bring into view and retreive the cell                    
                        dataGrid.ScrollIntoView(dataGrid.Items[row], dataGrid.Columns[column]);
                        cell1 = (System.Windows.Controls.DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(column);
                    }
                }
                return cell1;

            }
            else return null;
        }
        #endregion

        /// <summary>
        /// Relies on the item's row container being generated. Its index is the row's position in
        /// the grid's items.
        /// </summary>
        public static int GetRowIndex(System.Windows.Controls.DataGrid dg, System.Windows.Controls.DataGridCellInfo dgci)
        {
            var row = (System.Windows.Controls.DataGridRow)dg.ItemContainerGenerator.ContainerFromItem(dgci.Item);
            return row.GetIndex();
        }
        /// <summary>
        /// DisplayIndex is the column's on-screen position, which differs from its index in Columns
        /// after the user reorders columns.
        /// </summary>
        public static int GetColIndex(System.Windows.Controls.DataGrid dg, System.Windows.Controls.DataGridCellInfo dgci)
        {
            return dgci.Column.DisplayIndex;
        }

    }
}
