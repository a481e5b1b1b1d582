using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Shared
{
	/// <summary>
	/// Static helpers that load DevExpress TreeList nodes from DataTables and read node rows back
	/// out. The integer-returning methods return 1 on success and -1 on failure, with the exception
	/// message in rsErr.
	/// </summary>
	public class XTreeTools
	{
		public XTreeTools()
		{
		}

		/// <summary>
		/// Fill Tree List
		/// </summary>
		/// <param name="roTreeList">Reference of Name of TreeList</param>
		/// <param name="oTable">Table with data</param>
		/// <param name="oStateTreeImage">State Image - use CIPA05021 if not applicable</param>
		/// <param name="sStateImageFieldName">This is a field with RecType column number</param>
		/// <returns></returns>
		public static int PopulateTreeList(ref TreeList roTreeList, DataTable oTable, ImageList oStateTreeImage, string sStateImageFieldName, ref string rsErr)
		{
			// Stays -1 unless every row loads, because the catch jumps past the assignment of 1.
			int iRetVal = -1;
			int iStateImageCol = 0;
			roTreeList.StateImageList = oStateTreeImage;
			// The unbound load is opened before the try so that the catch and the normal path can
			// each close it. Every exit calls EndUnboundLoad exactly once.
			roTreeList.BeginUnboundLoad();
			try
			{
				// Throws when sStateImageFieldName is not a column of oTable. The catch reports it
				// in rsErr before any node is added.
				iStateImageCol = Convert.ToInt32(oTable.Columns[sStateImageFieldName].Ordinal.ToString());
				foreach (DataRow oRow in oTable.Rows)
				{
					//Populate tree node
					TreeListNode oNode = roTreeList.AppendNode(oRow.ItemArray, null);
					// The row's value in that column must be integer text; it becomes an index
					// into oStateTreeImage. A DBNull or non-numeric value prints as text that
					// Convert rejects, which stops the load at that row and leaves the earlier
					// rows in the tree.
					oNode.StateImageIndex = Convert.ToInt32(oRow[iStateImageCol].ToString());
				}
			}
			catch(Exception ex)
			{
				rsErr = ex.Message;
				// Closed here as well so the tree does not stay in unbound-load mode after a
				// failed row. Rows appended before the failure remain.
				roTreeList.EndUnboundLoad();
				goto breakpoint;
			}
			roTreeList.EndUnboundLoad();
			iRetVal = 1;
		breakpoint:;
			return iRetVal;
		}

		public static int PopulateTreeList(ref TreeList roTreeList, DataTable oTable, ref string rsErr)
		{
			int iRetVal = -1;
			roTreeList.BeginUnboundLoad();
			try
			{
				foreach (DataRow oRow in oTable.Rows)
				{
					// Cells are mapped by position, so the ItemArray order of oTable must match
					// the TreeList column order.
					roTreeList.AppendNode(oRow.ItemArray, null);
				}
			}
			catch(Exception ex)
			{
				rsErr = ex.Message;
				roTreeList.EndUnboundLoad();
				goto breakpoint;
			}
			roTreeList.EndUnboundLoad();
			iRetVal = 1;
			breakpoint:;
			return iRetVal;
		}
	

		/// <summary>
		/// Figure out what is the parent node and populate child nodes.
		/// Usage: Use daatset table. DATAset must be in specific order from the highest parent to the child
		/// Use stored procedure or update query. For stored procedures use an option of using temporary table in the query where first parent node will have ROOT_FOLDER_ID = 0 and PATH = 0
		/// </summary>
		/// <param name="roTreeList">TreeList name</param>
		/// <param name="roParentNode">Parent Node which parent node get added to. Use the highest level parent object.<option>AutoCompleteStringCollection</option></param>
		/// <param name="oTable">DataSet periphery. Do not use DATAView.ToTable(). Use DataView object</param>
		/// <param name="rsErr"></param>
		/// <returns>-1 - fail, 1 - success</returns>
		public static int InsertChild(ref TreeList roTreeList, ref TreeListNode roParentNode, DataTable oTable, ref string rsErr)
		{
			int iRetVal = -1;
			roTreeList.BeginUnboundLoad();
			try
			{
				foreach (DataRow oRow in oTable.Rows)
				{
					//Populate tree node
					roTreeList.AppendNode(oRow.ItemArray, roParentNode);
				}
				// Expanded only after all children are added. If a row fails part-way, the partial
				// children stay and the parent stays collapsed.
				roParentNode.Expanded = true;
			}
			catch(Exception ex)
			{
				rsErr = ex.Message;
				roTreeList.EndUnboundLoad();
				goto breakpoint;
			}

			roTreeList.EndUnboundLoad();


			iRetVal = 1;
		breakpoint:;
			return iRetVal;
		}


		public static int PopulateTreeList2(ref TreeList roTreeList, DataTable oTable, ref string rsErr)
		{
			int iRetVal = -1;

			roTreeList.BeginUnboundLoad();
			try
			{
				foreach (DataRow oRow in oTable.Rows)
				{
					//Populate tree node
					TreeListNode oNewNode = roTreeList.AppendNode(null, null);

					// Cells are copied by FieldName, not position. Every TreeList column's
					// FieldName must exist in oTable, and extra table columns are ignored.
					foreach (TreeListColumn oCol in roTreeList.Columns)
					{
						oNewNode[oCol.FieldName] = oRow[oCol.FieldName];
					}

				}
			}
			catch(Exception ex)
			{
				rsErr = ex.Message;
				roTreeList.EndUnboundLoad();
				goto breakpoint;
			}

			roTreeList.EndUnboundLoad();


			iRetVal = 1;
		breakpoint:;
			return iRetVal;
		}

		/// <summary>
		/// Figure out what is the parent node and populate child nodes.
		/// Usage: Use daatset table. DATAset must be in specific order from the highest parent to the child
		/// Use stored procedure or update query. For stored procedures use an option of using temporary table in the query where first parent node will have ROOT_FOLDER_ID = 0 and PATH = 0
		/// </summary>
		/// <param name="roTreeList">TreeList name</param>
		/// <param name="roParentNode">Parent Node which parent node get added to. Use the highest level parent object.<option>AutoCompleteStringCollection</option></param>
		/// <param name="oTable">DataSet periphery. Do not use DATAView.ToTable(). Use DataView object</param>
		/// <param name="rsErr"></param>
		/// <returns>-1 - fail, 1 - success</returns>
		public static int InsertChild2(ref TreeList roTreeList, TreeListNode roParentNode, DataTable oTable, ref string rsErr)
		{
			int iRetVal = -1;

			roTreeList.BeginUnboundLoad();

			try
			{
				foreach (DataRow oRow in oTable.Rows)
				{
					//Populate tree node
					TreeListNode oNewNode = roTreeList.AppendNode(null, roParentNode);

					foreach (TreeListColumn oCol in roTreeList.Columns)
					{
						// Same FieldName mapping as PopulateTreeList2, but under roParentNode
						// instead of at the root.
						oNewNode[oCol.FieldName] = oRow[oCol.FieldName];
					}
				}
				roParentNode.Expanded = true;
			}
			catch(Exception ex)
			{
				rsErr = ex.Message;
				roTreeList.EndUnboundLoad();
				goto breakpoint;
			}

			roTreeList.EndUnboundLoad();


			iRetVal = 1;
		breakpoint:;
			return iRetVal;
		}

		public static void PopulateTreeList(ref TreeList roTreeList, DataTable oDtXRefDocs, string sKeyCol1, string sKeyCol2, string sChildKeyCol1, string sChildKeyCol2)
		{
			TreeListNode oNode;

			DataRow[] drFilter=null;

			// Clone copies only the schema. With the two key columns as a composite primary key,
			// importing a second row with the same key pair throws, and the empty catch skips it,
			// so only the first such row becomes a root.
			DataTable dt = oDtXRefDocs.Clone();
			dt.PrimaryKey = new DataColumn[]{dt.Columns[sKeyCol1],dt.Columns[sKeyCol2]};

			//1. Exclude those records which are children
			foreach(DataRow oDr in oDtXRefDocs.Rows)
			{
				try
				{
					// A row becomes a root only when no row names it through
					// sChildKeyCol1/sChildKeyCol2. Values are concatenated unquoted; for example,
					// keys 5 and 2 give "C1=5 AND C2=2", so they compare as numbers. A filter that
					// cannot be parsed also skips the row.
					drFilter = oDtXRefDocs.Select(sChildKeyCol1 + "=" + oDr[sKeyCol1].ToString() + " AND " + sChildKeyCol2 + "=" + oDr[sKeyCol2].ToString());
					if(drFilter.Length == 0) dt.ImportRow(oDr);
				}
				catch
				{
				}
			}

			foreach(DataRow oDr in dt.Rows)
			{
				oNode = roTreeList.AppendNode(null, null);
				foreach(TreeListColumn oCol in roTreeList.Columns) oNode[oCol.FieldName] = oDr[oCol.FieldName];
				
				// Each root's whole subtree is attached depth-first before the next root is
				// appended.
				PopulateChild(ref roTreeList, oDtXRefDocs, oDr, oNode, sKeyCol1, sKeyCol2, sChildKeyCol1, sChildKeyCol2);

			}
		}

		private static void PopulateChild(ref TreeList roTreeList, DataTable oDtXRefDocs, DataRow oDrCurrent, TreeListNode oParentNode, string sKeyCol1, string sKeyCol2, string sChildKeyCol1, string sChildKeyCol2)
		{
			TreeListNode oNode;
			// A row with an empty child key in either column is a leaf. DBNull also prints as
			// empty.
			if(oDrCurrent[sChildKeyCol1].ToString() != "" && oDrCurrent[sChildKeyCol2].ToString() != "")
			{
				// Collects every row sharing the current key pair, so one parent can list several
				// children across several rows.
				DataRow[] drFilter = oDtXRefDocs.Select(sKeyCol1 + "=" + oDrCurrent[sKeyCol1].ToString() + " AND " + sKeyCol2 + "=" + oDrCurrent[sKeyCol2].ToString());
				foreach(DataRow oDr in drFilter)
				{
					DataRow[] drFltr = oDtXRefDocs.Select(sKeyCol1 + "=" + oDr[sChildKeyCol1].ToString() + " AND " + sKeyCol2 + "=" + oDr[sChildKeyCol2].ToString());
					DataSet ds = new DataSet();
					ds.Merge(drFltr);

					foreach(DataRow oDrNew in drFltr)
					{
						// Skips any row whose DOC_NO already has a node anywhere in the tree. This
						// shows each DOC_NO once and stops a reference that loops back to an
						// ancestor from recursing forever. Both the table and the TreeList need a
						// DOC_NO column.
						TreeListNode oDupNode = roTreeList.FindNodeByFieldValue("DOC_NO",oDrNew["DOC_NO"].ToString());
						if(oDupNode != null) continue;
						oNode = roTreeList.AppendNode(null, oParentNode);
						foreach(TreeListColumn oCol in roTreeList.Columns) oNode[oCol.FieldName] = oDrNew[oCol.FieldName];
				
						PopulateChild(ref roTreeList, oDtXRefDocs, oDrNew, oNode, sKeyCol1, sKeyCol2, sChildKeyCol1, sChildKeyCol2);
					}
				}
			}
		}

		//New One
		/// <summary>
		/// Fill Tree List Image Combo in FormDesigner so that user can choose different level in the tree.
		/// Part 2 of reports
		/// </summary>
		/// <param name="roImageCombo">DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox oCombo = new RepositoryItemImageComboBox() with no index set</param>
		/// <param name="oTable">Table with level, value and image index</param>
		/// <param name="rsErr"></param>
		/// <returns></returns>
		public static int FillTreeImageCombo(ref RepositoryItemImageComboBox roImageCombo, DataTable oTable, ref string rsErr)
		{
			int iRetVal = -1;
			try
			{
				foreach(DataRow oRow in oTable.Rows)
				{
					// Column 0 is the item value and must be integer text, column 1 is the
					// description, and image index -1 means no image.
					roImageCombo.Items.Add(new ImageComboBoxItem(oRow[1].ToString(),Convert.ToInt32(oRow[0].ToString()), -1));
				}
			}
			catch(Exception ex)
			{
				rsErr = ex.Message;
				goto breakpoint;
			}
			iRetVal = 1;
		breakpoint:;
			return iRetVal;
		}

		//Old one
		/// <summary>
		/// Fill Tree List Image Combo in FormDesigner so that user can choose different level in the tree.
		/// Part 2 of reports
		/// </summary>
		/// <param name="roImageCombo">DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox oCombo = new RepositoryItemImageComboBox(), with SmallImage set</param>
		/// <param name="oTable">Table with level, value and image index</param>
		/// <param name="rsErr"></param>
		/// <returns></returns>
		public static int FillTreeImageCombo(ref RepositoryItemImageComboBox roImageCombo, DataTable oTable, ImageList oImageList, ref string rsErr)
		{
			int iRetVal = -1;
			// Image indexes read from column 2 refer to this list.
			roImageCombo.SmallImages = oImageList;
			try
			{
				foreach(DataRow oRow in oTable.Rows)
				{
					// Same layout as the other overload, plus column 2 as an integer image index.
					roImageCombo.Items.Add(new ImageComboBoxItem(oRow[1].ToString(),Convert.ToInt32(oRow[0].ToString()), Convert.ToInt32(oRow[2].ToString())));
				}
			}
			catch(Exception ex)
			{
				rsErr = ex.Message;
				goto breakpoint;
			}
			iRetVal = 1;
		breakpoint:;
			return iRetVal;
		}

		/// <summary>
		/// Select all child nodes
		/// </summary>
		/// <param name="DataTable_ChildRows">Make sure it is empty. Use clear();</param>
		/// <param name="_TreeListNode"></param>
		public static void GetChildNodes(ref DataTable DataTable_ChildRows, TreeListNode _TreeListNode)
		{
			try
			{
				// Expects the tree to be bound to a DataView. Any other DataSource type fails the
				// cast, and the empty catch leaves the table as it was.
				if(_TreeListNode.TreeList.DataSource ==  null) return;
				// An empty table is replaced by an empty clone of the bound schema, which is why
				// the caller is asked to Clear() first. A table that still has rows keeps its own
				// schema and receives the new rows on top.
				if(DataTable_ChildRows == null || DataTable_ChildRows.Rows.Count == 0)
				{
					DataTable_ChildRows = ((DataView)_TreeListNode.TreeList.DataSource).ToTable().Clone();
				}					

				if (_TreeListNode == null) return;
				if (_TreeListNode.HasChildren)
				{
					foreach(TreeListNode oNode in _TreeListNode.Nodes)
					{
						// The node Id is used as a row index into a fresh ToTable() copy, which
						// relies on node Ids following the DataView row order. A new copy is built
						// for each child node.
						DataTable_ChildRows.ImportRow(((DataView)oNode.TreeList.DataSource).ToTable().Rows[oNode.Id]);

						if(oNode.HasChildren)
						{
							// The same table travels down by ref. After the first import it has
							// rows, so deeper calls append to it instead of replacing it. The
							// result is every descendant, depth-first, without the starting node.
							GetChildNodes(ref DataTable_ChildRows, oNode);
						}
					}
				}
			}
			catch {}
		}

		public static DataSet GetChildNodes(TreeListMultiSelection _TreeListNodeMultiSelection)
		{
			DataSet ds = new DataSet();
			try
			{
				foreach(TreeListNode oNode in _TreeListNodeMultiSelection)
				{
					DataTable DataTable_ChildRow = null;
					DataTable_ChildRow = new DataTable();
					GetChildNodes(ref DataTable_ChildRow, oNode);
					if(DataTable_ChildRow != null)
					{
						// Each selected node gets its own table named by its node Id, so callers
						// find a node's descendants with ds.Tables[id.ToString()].
						DataTable_ChildRow.TableName = oNode.Id.ToString();
						ds.Tables.Add(DataTable_ChildRow);
						ds.AcceptChanges();						
					}
				}
			}
			catch {}
			return ds;
		}

		/// <summary>
		/// Select all parent nodes
		/// </summary>
		/// <param name="DataTable_ParentRows">Make sure it is empty. Use clear();</param>
		/// <param name="_TreeListNode"></param>
		public static void GetParentNodes(ref DataTable DataTable_ParentRows, TreeListNode _TreeListNode)
		{
			try
			{
				if(_TreeListNode.TreeList.DataSource ==  null) return;
				if(DataTable_ParentRows == null || DataTable_ParentRows.Rows.Count == 0)
				{
					DataTable_ParentRows = ((DataView)_TreeListNode.TreeList.DataSource).ToTable().Clone();
				}					

				if (_TreeListNode == null) return;
				// Imports the parent and then recurses upward, so rows run from nearest ancestor
				// to root. The starting node itself is not included.
				if (_TreeListNode.ParentNode != null)
				{
					DataTable_ParentRows.ImportRow(((DataView)_TreeListNode.ParentNode.TreeList.DataSource).ToTable().Rows[_TreeListNode.ParentNode.Id]);
					GetParentNodes(ref DataTable_ParentRows, _TreeListNode.ParentNode);
				}
			}
			catch {}
		}

		public static DataSet GetParentNodes(TreeListMultiSelection _TreeListNodeMultiSelection)
		{
			DataSet ds = new DataSet();
			try
			{
				foreach(TreeListNode oNode in _TreeListNodeMultiSelection)
				{
					DataTable DataTable_ParentRow = null;
					DataTable_ParentRow = new DataTable();
					GetParentNodes(ref DataTable_ParentRow, oNode);
					if(DataTable_ParentRow != null)
					{
						// One table per selected node, named by node Id, as in GetChildNodes.
						DataTable_ParentRow.TableName = oNode.Id.ToString();
						ds.Tables.Add(DataTable_ParentRow);
						ds.AcceptChanges();						
					}
				}
			}
			catch {}
			return ds;
		}

		public static bool IsSelectionFromSameLevel(TreeListMultiSelection _TreeListMultiSelection)
		{
			try
			{
				// An empty or single-node selection counts as one level.
				if(_TreeListMultiSelection.Count == 0 || _TreeListMultiSelection.Count == 1) return true;
				for(int i = 1; i < _TreeListMultiSelection.Count; i++)
				{
					// Every node is compared only with the first, which is enough because levels
					// must all be equal.
					if(_TreeListMultiSelection[0].Level != _TreeListMultiSelection[i].Level)
						return false;
				}
				return true;
			}
			catch
			{
				// Any exception while reading the selection is reported as false rather than
				// thrown.
				return false;
			}
		}
	}
}
