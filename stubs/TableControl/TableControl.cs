// Stand-in for the maker's grid control TableControl, which can't be had here. It is written
// from Form1's calls and hands the grid work on to Windows Forms' DataGridView: grid row 0 is
// the header row and grid column 0 the header column, so index -1 of the calls is grid index 0.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TableControl
{
    public class CellEventArgs : EventArgs
    {
        public int Row;
        public int Column;

        public CellEventArgs(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }

    public class CellEventArgsIng : CellEventArgs
    {
        public string ValueString;
        public bool Cancel;

        public CellEventArgsIng(int row, int column, string value) : base(row, column)
        {
            ValueString = value;
        }
    }

    public class TableControl : UserControl
    {
        public delegate void CellEventHandler(object sender, CellEventArgs args);
        public delegate void CellEventIngHandler(object sender, CellEventArgsIng args);

        public event EventHandler tableCreated;
        public event EventHandler rowAdded;
        public event EventHandler rowDeleted;
        public event EventHandler colAdded;
        public event EventHandler colDeleted;
        public event EventHandler colValueChanged;
        public event CellEventHandler cellValueChanged;
        public event CellEventIngHandler cellValueChanging;

        DataGridView grid = new DataGridView();
        object oldValue;
        bool refresh = true;
        int cellWidth = 70, cellHeight = 22, rowWidth = 35, colHeight = 70;

        public bool AllowToAddColumns { get; set; }
        public bool AllowToAddRows { get; set; }
        public bool AllowToDeleteColumns { get; set; }
        public bool AllowToDeleteRows { get; set; }
        public bool AllowToEditCells { get; set; }
        public bool AllowToEditColumns { get; set; }
        public bool AllowToEditRows { get; set; }
        public bool AllowToEditColDemand { get; set; }
        public bool AllowToEditRowsSuplly { get; set; }
        public bool ShowMenu { get; set; }
        public bool CellEnforceDigit { get; set; }
        public Color ColorCellNoEdit { get; set; }
        public int RowSupplyWidth { get; set; }
        public int ColDemandHeight { get; set; }

        public TableControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.ColumnHeadersVisible = false;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.CellBeginEdit += grid_CellBeginEdit;
            grid.CellEndEdit += grid_CellEndEdit;
            Controls.Add(grid);
        }

        public int RowsCount
        {
            get { return Math.Max(grid.RowCount - 1, 0); }
        }

        public int ColumnsCount
        {
            get { return Math.Max(grid.ColumnCount - 1, 0); }
        }

        public int CellWidth
        {
            get { return cellWidth; }
            set { cellWidth = value; resize(); }
        }

        public int CellHeight
        {
            get { return cellHeight; }
            set { cellHeight = value; resize(); }
        }

        public int RowWidth
        {
            get { return rowWidth; }
            set { rowWidth = value; resize(); }
        }

        public int ColHeight
        {
            get { return colHeight; }
            set { colHeight = value; resize(); }
        }

        public bool ShowToolTips
        {
            get { return grid.ShowCellToolTips; }
            set { grid.ShowCellToolTips = value; }
        }

        /// <summary>
        /// false holds the grid's layout and drawing while it is filled; true shows it again.
        /// </summary>
        public bool Refresh_
        {
            get { return refresh; }
            set
            {
                if (value == refresh)
                    return;
                refresh = value;
                if (value)
                {
                    grid.ResumeLayout();
                    grid.Invalidate();
                }
                else
                    grid.SuspendLayout();
            }
        }

        /// <summary>
        /// A fresh table of rows x columns empty cells, with a header row and a header column.
        /// </summary>
        public void createTable(int rows, int columns, int[] notUsed)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            for (int j = 0; j <= columns; j++)
                grid.Columns.Add(newColumn());
            grid.Rows.Add(rows + 1);
            grid.Rows[0].Frozen = true;
            grid.Columns[0].Frozen = true;
            grid[0, 0].ReadOnly = true;
            resize();
            if (tableCreated != null) tableCreated(this, EventArgs.Empty);
        }

        public string getCellValue(int row, int col)
        {
            return (string)grid[col + 1, row + 1].Value;
        }

        public void setCellValue(int row, int col, string value)
        {
            grid[col + 1, row + 1].Value = value;
        }

        public string getColValue(int col)
        {
            return getCellValue(-1, col);
        }

        public void setColValue(int col, string value)
        {
            setCellValue(-1, col, value);
            if (colValueChanged != null) colValueChanged(this, EventArgs.Empty);
        }

        public string getRowValue(int row)
        {
            return getCellValue(row, -1);
        }

        public void setRowValue(int row, string value)
        {
            setCellValue(row, -1, value);
        }

        public void setCellColor(int row, int col, Color color)
        {
            grid[col + 1, row + 1].Style.BackColor = color;
        }

        public void setAllowCellEdit(int row, int col, bool allow)
        {
            grid[col + 1, row + 1].ReadOnly = !allow;
        }

        public void addRowBef(int row)
        {
            grid.Rows.Insert(row + 1, 1);
            resize();
            if (rowAdded != null) rowAdded(this, EventArgs.Empty);
        }

        public void addColumnBef(int col)
        {
            grid.Columns.Insert(col + 1, newColumn());
            resize();
            if (colAdded != null) colAdded(this, EventArgs.Empty);
        }

        public void deleteRow(int row)
        {
            grid.Rows.RemoveAt(row + 1);
            if (rowDeleted != null) rowDeleted(this, EventArgs.Empty);
        }

        public void deleteColumn(int col)
        {
            grid.Columns.RemoveAt(col + 1);
            if (colDeleted != null) colDeleted(this, EventArgs.Empty);
        }

        DataGridViewColumn newColumn()
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.ValueType = typeof(string);
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return column;
        }

        void resize()
        {
            for (int j = 0; j < grid.ColumnCount; j++)
                grid.Columns[j].Width = j == 0 ? rowWidth : cellWidth;
            for (int i = 0; i < grid.RowCount; i++)
                grid.Rows[i].Height = i == 0 ? colHeight : cellHeight;
        }

        // The user may edit a column header, a row header or a data cell only while
        // AllowToEditColumns, AllowToEditRows or AllowToEditCells allows it.
        void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex == 0)
                e.Cancel = !AllowToEditColumns;
            else if (e.ColumnIndex == 0)
                e.Cancel = !AllowToEditRows;
            else
                e.Cancel = !AllowToEditCells;
            oldValue = grid[e.ColumnIndex, e.RowIndex].Value;
        }

        // A changed data cell goes through cellValueChanging, and through CellEnforceDigit when
        // it is set; a refused value gives way to the old one. A changed column header raises
        // colValueChanged; header edits skip the data cells' rules.
        void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = grid[e.ColumnIndex, e.RowIndex];
            if (Equals(cell.Value, oldValue))
                return;

            if (e.RowIndex == 0)
            {
                if (colValueChanged != null) colValueChanged(this, EventArgs.Empty);
                return;
            }
            if (e.ColumnIndex == 0)
                return;

            double d;
            CellEventArgsIng args = new CellEventArgsIng(e.RowIndex - 1, e.ColumnIndex - 1, (string)cell.Value);
            args.Cancel = CellEnforceDigit && !Double.TryParse(args.ValueString, out d);
            if (!args.Cancel && cellValueChanging != null) cellValueChanging(this, args);

            if (args.Cancel)
                cell.Value = oldValue;
            else if (cellValueChanged != null)
                cellValueChanged(this, new CellEventArgs(args.Row, args.Column));
        }
    }
}
