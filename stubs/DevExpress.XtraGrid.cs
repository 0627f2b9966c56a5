// Stand-in for the DevExpress WinForms grid (a commercial library that can't be had here): a GridControl over a DataGridView
// that shows its GridView's visible columns, one row per item of its DataSource list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView, ISuperTipOwner
    {
        private IList list;

        public GridControl()
        {
            AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = false;
            // Every cell stays read-only whatever a column's OptionsColumn says, whereas
            // DevExpress lets columns with AllowEdit set be edited.
            ReadOnly = true;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Only an IList works here, and any other source fails the cast. DevExpress's GridControl
        /// also binds sources such as a DataTable.
        /// </summary>
        public new object DataSource { get => list; set { list = (IList)value; RefreshDataSource(); } }
        public BaseView MainView { get; set; }
        public BaseView FocusedView => MainView;
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public Control EmbeddedNavigator { get; } = new Control();
        private GridView View => (GridView)MainView;

        // Adds and removes rows to match the list and sets the values that changed, so focus and scrolling stay; repaints for RowCellStyle.
        public void RefreshDataSource()
        {
            if (ColumnCount == 0)
                foreach (var column in View.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    var isBool = ListBindingHelper.GetListItemProperties(list).Find(column.FieldName, false)?.PropertyType == typeof(bool);
                    var shown = isBool ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    shown.Name = column.Name;
                    shown.HeaderText = column.Caption;
                    shown.MinimumWidth = Math.Max(2, column.MinWidth);
                    shown.Width = column.Width;
                    shown.Tag = column;
                    Columns.Add(shown);
                    if (column.ColumnEdit is RepositoryItemButtonEdit)
                        Columns.Add(new DataGridViewButtonColumn { Name = column.Name + "Button", HeaderText = "", Text = "...", UseColumnTextForButtonValue = true, FlatStyle = FlatStyle.Flat, Width = 30, Tag = column });
                }
            RowCount = list.Count;
            foreach (DataGridViewRow row in Rows)
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (ButtonEdit(cell.OwningColumn) != null)
                        continue;
                    var value = View.GetRowCellValue(row.Index, (GridColumn)cell.OwningColumn.Tag);
                    if (!Equals(cell.Value, value))
                        cell.Value = value;
                }
            Invalidate();
        }

        private static RepositoryItemButtonEdit ButtonEdit(DataGridViewColumn column) =>
            column is DataGridViewButtonColumn ? (RepositoryItemButtonEdit)((GridColumn)column.Tag).ColumnEdit : null;

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var appearance = new AppearanceObject { ForeColor = e.CellStyle.ForeColor };
            View.RaiseRowCellStyle(new RowCellStyleEventArgs(e.RowIndex, (GridColumn)Columns[e.ColumnIndex].Tag, appearance));
            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = appearance.ForeColor;
            base.OnCellFormatting(e);
        }

        // The edit button focuses its row and raises its editor's ButtonClick.
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            var edit = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? ButtonEdit(Columns[e.ColumnIndex]) : null;
            if (edit == null)
                return;
            CurrentCell = Rows[e.RowIndex].Cells[0];
            // Always raises the editor's first button, where DevExpress passes the button that was
            // actually pressed.
            edit.RaiseButtonClick(edit.Buttons[0]);
        }

        SuperToolTip ISuperTipOwner.SuperTipAt(Point point)
        {
            var hit = HitTest(point.X, point.Y);
            return hit.Type == DataGridViewHitTestType.Cell ? ButtonEdit(Columns[hit.ColumnIndex])?.Buttons[0].SuperTip : null;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : NamedComponent
    {
        public GridControl GridControl { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        /// <summary>
        /// With no current cell this gives -1, where DevExpress returns
        /// GridControl.InvalidRowHandle.
        /// </summary>
        public int FocusedRowHandle => GridControl.CurrentCellAddress.Y;
        public event RowCellStyleEventHandler RowCellStyle;

        public object GetRow(int rowHandle)
        {
            var list = (IList)GridControl.DataSource;
            return rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            return row == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName]?.GetValue(row);
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hit = GridControl.HitTest(point.X, point.Y);
            return new GridHitInfo
            {
                InRowCell = hit.Type == DataGridViewHitTestType.Cell,
                RowHandle = hit.RowIndex,
                Column = hit.ColumnIndex >= 0 ? (GridColumn)GridControl.Columns[hit.ColumnIndex].Tag : null
            };
        }

        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) => RowCellStyle?.Invoke(this, e);
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRowCell { get; set; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public class GridColumn
    {
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public override string ToString() => Caption;
    }
}
