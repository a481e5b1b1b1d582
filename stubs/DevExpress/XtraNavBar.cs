// Stand-in for DevExpress XtraNavBar: the navigation bar with its groups and items,
// only the members the library calls.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	public class NavBarControl : Control
	{
		public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
		public List<NavBarItem> Items { get; } = new List<NavBarItem>();
	}

	public class NavElement
	{
		public string Name { get; set; }
		public string Caption { get; set; }
		public bool Visible { get; set; }
	}

	public class NavBarGroup : NavElement
	{
	}

	public class NavBarItem : NavElement
	{
	}
}
