// Stand-ins for the Infragistics controls that the library uses, on plain Windows Forms: the tool tip
// manager is a component of its container, and UltraGrid is a DataGridView whose layout settings act on it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    /// <summary>
    /// The look of a grid row, written through to the row's style.
    /// </summary>
    public class Appearance
    {
        private readonly DataGridViewCellStyle style;

        internal Appearance(DataGridViewCellStyle style)
        {
            this.style = style;
        }

        public Color BackColor
        {
            get { return style.BackColor; }
            set { style.BackColor = value; }
        }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipManager : Component
    {
        public UltraToolTipManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ContainingControl { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyle { MultiBand, SingleBand }

    public enum SelectType { Default, Single, Extended }

    public enum AutoFitStyle { None, ResizeAllColumns }

    public enum HeaderClickAction { Default, Select, SortSingle }

    public enum Activation { AllowEdit, ActivateOnly }

    public enum CellClickAction { Default, Edit, EditAndSelectText }

    public enum SortIndicator { Default, None }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        internal InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; private set; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        internal InitializeRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    /// <summary>
    /// Raises InitializeLayout once the bound table's columns exist, and InitializeRow for each row when
    /// bound and again when one of its values changes. Losing focus ends the edit and commits the row to
    /// the data source.
    /// </summary>
    public class UltraGrid : DataGridView
    {
        private bool layoutInitialized;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
        }

        public UltraGridLayout DisplayLayout { get; private set; }

        public event InitializeLayoutEventHandler InitializeLayout;

        public event InitializeRowEventHandler InitializeRow;

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (!layoutInitialized && Columns.Count > 0)
            {
                // InitializeLayout fires only for the first binding that has columns in this stub,
                // whereas Infragistics raises it again each time the data source is set.
                layoutInitialized = true;
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            }
            foreach (DataGridViewRow row in Rows)
            {
                OnInitializeRow(row);
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex >= 0)
            {
                OnInitializeRow(Rows[e.RowIndex]);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            EndEdit();
            if (DataSource != null)
            {
                BindingContext[DataSource, DataMember].EndCurrentEdit();
            }
            base.OnLeave(e);
        }

        private void OnInitializeRow(DataGridViewRow row)
        {
            if (!row.IsNewRow)
            {
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(new UltraGridRow(row)));
            }
        }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid grid;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Override = new UltraGridOverride(grid);
            Bands = new[] { new UltraGridBand(grid) };
        }

        /// <summary>
        /// ViewStyle is only stored in this stub, which always has one band; in Infragistics it
        /// decides whether child bands are shown.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        public UltraGridOverride Override { get; private set; }

        public UltraGridBand[] Bands { get; private set; }

        public AutoFitStyle AutoFitStyle
        {
            get { return grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None; }
            set { grid.AutoSizeColumnsMode = value == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
    }

    public class UltraGridOverride
    {
        private readonly UltraGrid grid;

        internal UltraGridOverride(UltraGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// HeaderClickAction and ActiveAppearancesEnabled are only stored in this stub and change
        /// nothing on the grid, whereas in Infragistics they decide what a header click does and
        /// whether the active row gets its own appearance.
        /// </summary>
        public HeaderClickAction HeaderClickAction { get; set; }

        public DefaultableBoolean ActiveAppearancesEnabled { get; set; }

        public SelectType SelectTypeRow
        {
            get { return grid.MultiSelect ? SelectType.Extended : SelectType.Single; }
            set { grid.MultiSelect = value != SelectType.Single; }
        }

        public DefaultableBoolean RowSelectors
        {
            get { return grid.RowHeadersVisible ? DefaultableBoolean.True : DefaultableBoolean.False; }
            set { grid.RowHeadersVisible = value != DefaultableBoolean.False; }
        }
    }

    public class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid)
        {
            Columns = new NamedItems<UltraGridColumn>(key => new UltraGridColumn(grid.Columns[key]));
        }

        public NamedItems<UltraGridColumn> Columns { get; private set; }
    }

    /// <summary>
    /// The columns of a band, or the cells of a row, by name.
    /// </summary>
    public class NamedItems<T>
    {
        private readonly Func<string, T> item;

        internal NamedItems(Func<string, T> item)
        {
            this.item = item;
        }

        public T this[string key]
        {
            get { return item(key); }
        }
    }

    public class UltraGridColumn
    {
        private readonly DataGridViewColumn column;

        internal UltraGridColumn(DataGridViewColumn column)
        {
            this.column = column;
        }

        public bool Hidden
        {
            get { return !column.Visible; }
            set { column.Visible = !value; }
        }

        public Activation CellActivation
        {
            get { return column.ReadOnly ? Activation.ActivateOnly : Activation.AllowEdit; }
            set { column.ReadOnly = value != Activation.AllowEdit; }
        }

        /// <summary>
        /// CellClickAction and SortIndicator are only stored in this stub, whereas in Infragistics
        /// they set what a cell click does and the column's sort state.
        /// </summary>
        public CellClickAction CellClickAction { get; set; }

        public SortIndicator SortIndicator { get; set; }
    }

    public class UltraGridRow
    {
        private readonly DataGridViewRow row;

        internal UltraGridRow(DataGridViewRow row)
        {
            this.row = row;
            Appearance = new Appearance(row.DefaultCellStyle);
        }

        public Appearance Appearance { get; private set; }

        public NamedItems<UltraGridCell> Cells
        {
            get { return new NamedItems<UltraGridCell>(key => new UltraGridCell(row.Cells[key])); }
        }
    }

    public class UltraGridCell
    {
        private readonly DataGridViewCell cell;

        internal UltraGridCell(DataGridViewCell cell)
        {
            this.cell = cell;
        }

        public object Value
        {
            get { return cell.Value; }
        }
    }
}
