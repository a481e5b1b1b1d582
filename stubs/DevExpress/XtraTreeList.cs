// Stand-in for DevExpress XtraTreeList (TreeList, its columns, nodes and multi-selection):
// only the members the library calls, keeping the columns and nodes appended to the tree.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class TreeList : Control
	{
		private readonly List<TreeListNode> oAllNodes = new List<TreeListNode>();

		public ImageList StateImageList { get; set; }
		/// <summary>
		/// Setting this builds no nodes here, unlike DevExpress, which builds them from the source.
		/// </summary>
		public object DataSource { get; set; }
		public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();

		private int iUnboundLoads;

		/// <summary>True between BeginUnboundLoad and its EndUnboundLoad.</summary>
		public bool IsUnboundLoad { get { return iUnboundLoads > 0; } }

		public void BeginUnboundLoad()
		{
			iUnboundLoads++;
			SuspendLayout();
		}

		public void EndUnboundLoad()
		{
			iUnboundLoads--;
			ResumeLayout();
		}

		/// <summary>Appends a node under parent (null: a root); an object[] fills the columns by position.</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parent)
		{
			TreeListNode oNode = new TreeListNode(this, parent, oAllNodes.Count);
			object[] oValues = nodeData as object[];
			for (int i = 0; oValues != null && i < oValues.Length && i < Columns.Count; i++)
				oNode[Columns[i].FieldName] = oValues[i];
			oAllNodes.Add(oNode);
			// Here a root node joins only the private list; DevExpress puts it in the tree's
			// Nodes.
			if (parent != null)
				parent.Nodes.Add(oNode);
			return oNode;
		}

		/// <summary>The first node of the tree whose field holds value, or null.</summary>
		public TreeListNode FindNodeByFieldValue(string fieldName, object value)
		{
			return oAllNodes.Find(delegate (TreeListNode oNode) { return Equals(oNode[fieldName], value); });
		}
	}

	public class TreeListMultiSelection : ReadOnlyCollection<TreeListNode>
	{
		public TreeListMultiSelection(IList<TreeListNode> nodes) : base(nodes)
		{
		}
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Name { get; set; }
		public string FieldName { get; set; }
		public string Caption { get; set; }
		public int VisibleIndex { get; set; }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		private readonly Dictionary<string, object> oValues = new Dictionary<string, object>();

		internal TreeListNode(TreeList oTreeList, TreeListNode oParentNode, int iId)
		{
			TreeList = oTreeList;
			ParentNode = oParentNode;
			Id = iId;
		}

		public TreeList TreeList { get; }
		public TreeListNode ParentNode { get; }
		public int Id { get; }
		public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
		public bool HasChildren { get { return Nodes.Count > 0; } }
		public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
		public int StateImageIndex { get; set; }
		public bool Expanded { get; set; }

		public object this[string fieldName]
		{
			get { object oValue; return oValues.TryGetValue(fieldName, out oValue) ? oValue : null; }
			set { oValues[fieldName] = value; }
		}
	}
}
