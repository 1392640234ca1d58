// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI and .Data), a commercial library
// that no registry serves: the grid FormMain uses, over the plain DataGridView.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public class SortDescriptor
    {
        public string PropertyName { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public GridViewTemplate MasterTemplate { get; }
    }

    /// <summary>The grid's columns and options, kept on the DataGridView itself.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly DataGridView grid;

        public GridViewTemplate(DataGridView grid)
        {
            this.grid = grid;
        }

        public DataGridViewColumnCollection Columns
        {
            get { return grid.Columns; }
        }
        public bool AllowColumnReorder
        {
            get { return grid.AllowUserToOrderColumns; }
            set { grid.AllowUserToOrderColumns = value; }
        }
        public bool AllowColumnResize
        {
            get { return grid.AllowUserToResizeColumns; }
            set { grid.AllowUserToResizeColumns = value; }
        }
        public bool AllowRowResize
        {
            get { return grid.AllowUserToResizeRows; }
            set { grid.AllowUserToResizeRows = value; }
        }
        public bool EnableGrouping { get; set; }
        /// <summary>
        /// Descriptors added here are only kept in this list and never sort the rows, unlike
        /// Telerik, where adding one sorts the grid by that property.
        /// </summary>
        public List<SortDescriptor> SortDescriptors { get; } = new List<SortDescriptor>();
        public TableViewDefinition ViewDefinition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        public ContentAlignment HeaderTextAlignment { get; set; }
        public RadSortOrder SortOrder { get; set; }
    }

    /// <summary>The grid shows plain table rows.</summary>
    public class TableViewDefinition
    {
    }
}
