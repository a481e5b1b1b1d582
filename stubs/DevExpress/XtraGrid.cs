// Stand-in for DevExpress XtraGrid: the grid control, its grid views, their columns and row
// appearances, only the members the library calls.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class GridControl : Control
	{
		public List<GridView> Views { get; } = new List<GridView>();
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView
	{
		public List<GridColumn> Columns { get; } = new List<GridColumn>();
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
	}

	public class GridViewAppearances
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
	}

	public class AppearanceObject
	{
		public Color ForeColor { get; set; }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn
	{
		public string Name { get; set; }
		public string Caption { get; set; }
		public int VisibleIndex { get; set; }
	}
}
