// Stand-in for the DevExpress controls (not the vendor's code), written from its callers in Core_Form.
// A grid control that shows its data source in a DataGridView with the columns of its main view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        private BaseView mainView;
        private object dataSource;
        private DataView boundView;
        private bool initializing;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.RowHeadersVisible = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = false;
            Grid.CurrentCellDirtyStateChanged += (s, e) => CommitCheck(false);
            Grid.CellContentClick += (s, e) => CommitCheck(true);
            // a ticked check box's value goes straight into its DataRow
            Grid.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    (Grid.Rows[e.RowIndex].DataBoundItem as DataRowView)?.EndEdit();
            };
            Grid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(Grid);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ItemCollection<BaseView> ViewCollection { get; } = new ItemCollection<BaseView>();
        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                Rebind();
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        internal DataView BoundView
        {
            get { return dataSource as DataView ?? (dataSource as DataTable)?.DefaultView; }
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            Rebind();
        }

        internal void Rebind()
        {
            if (initializing) return;
            if (boundView != null) boundView.ListChanged -= OnListChanged;
            Grid.DataSource = null;
            Grid.Columns.Clear();
            ColumnView view = mainView as ColumnView;
            if (view != null) Grid.Columns.AddRange(view.CreateGridColumns().ToArray());
            if (dataSource != null) Grid.DataSource = dataSource;
            boundView = BoundView;
            if (boundView != null) boundView.ListChanged += OnListChanged;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Focus the first row when rows arrive in an empty grid, as the focused row is never missing while rows exist.
            if (!Grid.InvokeRequired && Grid.CurrentCell == null && Grid.Rows.Count > 0 && Grid.Columns.Count > 0)
                Grid.CurrentCell = Grid.Rows[0].Cells[0];
        }

        private void CommitCheck(bool endEdit)
        {
            // Commit a ticked check box at once (Mono toggles without marking the cell dirty); CellValueChanged then ends the row edit.
            if (!(Grid.CurrentCell is DataGridViewCheckBoxCell)) return;
            if (endEdit && Grid.IsCurrentCellInEditMode) Grid.EndEdit();
            else if (!endEdit && Grid.IsCurrentCellDirty) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumn
    {
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class ColumnView : BaseView
    {
        public ItemCollection<GridColumn> Columns { get; } = new ItemCollection<GridColumn>();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();

        public DataRow GetFocusedDataRow()
        {
            DataGridViewRow row = GridControl?.Grid.CurrentRow;
            return (row?.DataBoundItem as DataRowView)?.Row;
        }

        // the visible position of the data source's row (the grid's sort orders the rows it shows)
        public int GetRowHandle(int dataSourceIndex)
        {
            DataView view = GridControl?.BoundView;
            // A bad index, or a row hidden by the view's filter, gives -1 here; DevExpress returns
            // GridControl.InvalidRowHandle instead.
            if (view == null || dataSourceIndex < 0 || dataSourceIndex >= view.Table.Rows.Count) return -1;
            DataRow row = view.Table.Rows[dataSourceIndex];
            for (int i = 0; i < view.Count; i++)
                if (view[i].Row == row) return i;
            return -1;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataView view = GridControl?.BoundView;
            if (view == null || rowHandle < 0 || rowHandle >= view.Count) return;
            view[rowHandle].Row[fieldName] = value ?? DBNull.Value;
        }

        public void RefreshRow(int rowHandle)
        {
            DataGridView grid = GridControl?.Grid;
            if (grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count) grid.InvalidateRow(rowHandle);
        }

        internal virtual IEnumerable<GridColumn> GetVisibleColumns()
        {
            // Here Visible and VisibleIndex are independent: a column shows only when Visible is
            // true, placed by VisibleIndex; in DevExpress they are linked, and VisibleIndex -1
            // hides a column.
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
        }

        internal virtual IEnumerable<DataGridViewColumn> CreateGridColumns()
        {
            foreach (GridColumn c in GetVisibleColumns())
            {
                // Only a check-edit repository item changes the cell; any other ColumnEdit, such
                // as a memo-ex editor, becomes a plain text cell, where DevExpress would use that
                // editor.
                DataGridViewColumn col = c.ColumnEdit is RepositoryItemCheckEdit
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                col.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                col.DataPropertyName = c.FieldName;
                col.Width = c.Width;
                col.ReadOnly = !(OptionsBehavior.Editable && c.OptionsColumn.AllowEdit);
                // FormatString is applied whatever FormatType is; DevExpress ignores it while
                // FormatType is None.
                col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                yield return col;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        internal Action Changed;
        private bool showPreview;

        /// <summary>
        /// Only stored: no group panel is drawn here, while DevExpress shows one above the column
        /// headers when this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowPreview
        {
            get { return showPreview; }
            set { showPreview = value; Changed?.Invoke(); }
        }
    }

    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView.Changed = () => { if (GridControl?.MainView == this) GridControl.Rebind(); };
        }

        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public string PreviewFieldName { get; set; } = "";

        internal override IEnumerable<DataGridViewColumn> CreateGridColumns()
        {
            List<DataGridViewColumn> cols = base.CreateGridColumns().ToList();
            string field = PreviewFieldName;
            // The preview field becomes an extra read-only column, 200 wide, at the end;
            // DevExpress shows it instead as a preview section under each row.
            if (OptionsView.ShowPreview && !string.IsNullOrEmpty(field) && !cols.Any(c => c.DataPropertyName == field))
            {
                GridColumn known = Columns.FirstOrDefault(c => c.FieldName == field);
                cols.Add(new DataGridViewTextBoxColumn
                {
                    Name = "Preview_" + field,
                    HeaderText = known != null && known.Caption != "" ? known.Caption : field,
                    DataPropertyName = field,
                    Width = 200,
                    ReadOnly = true,
                });
            }
            return cols;
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    public class BandedGridColumn : GridColumn
    {
    }

    public class GridBand
    {
        public string Caption { get; set; } = "";
        public ItemCollection<BandedGridColumn> Columns { get; } = new ItemCollection<BandedGridColumn>();
        public string Name { get; set; } = "";
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public class BandedGridView : GridView
    {
        public ItemCollection<GridBand> Bands { get; } = new ItemCollection<GridBand>();

        internal override IEnumerable<GridColumn> GetVisibleColumns()
        {
            // No band headers are drawn here, and columns follow band order and then the order
            // they were added, ignoring VisibleIndex; DevExpress draws a band header row above the
            // columns.
            return Bands.Where(b => b.Visible).SelectMany(b => b.Columns).Where(c => c.Visible).Cast<GridColumn>();
        }
    }
}
