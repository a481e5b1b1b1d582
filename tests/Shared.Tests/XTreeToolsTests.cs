/*
 * Tests the static XTreeTools helpers, which fill a DevExpress TreeList or image combo from
 * DataTables and read rows back from its nodes. Tree builds a list with one column per field name.
 * Row copies a single row into a new table, so nodes can be added one at a time. The tests cover
 * parent/child nesting, type conversion of combo items, and failures that return -1 with a
 * message. They also check that a failed load does not leave the tree in an unbound load.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Shared;
using Xunit;

namespace Shared.Tests
{
    // J84, J85: XTreeTools fills and reads a DevExpress tree list (stand-in: stubs/DevExpress).
    public class XTreeToolsTests
    {
        /// <summary>
        /// The columns are added in the given order. Their FieldName is what FindNodeByFieldValue
        /// and the node indexers look up.
        /// </summary>
        private static TreeList Tree(params string[] sFields)
        {
            TreeList oTree = new TreeList();
            foreach (string sField in sFields)
                oTree.Columns.Add(new TreeListColumn { FieldName = sField });
            return oTree;
        }

        private static DataTable Row(DataTable oDt, int iRow)
        {
            // Clone copies only the schema, so ImportRow leaves a table that holds exactly one
            // copy of the chosen row.
            DataTable oRow = oDt.Clone();
            oRow.ImportRow(oDt.Rows[iRow]);
            return oRow;
        }

        [Fact]
        public void PopulateTreeListNestsChildDocumentsUnderTheirParent()
        {
            DataTable oDt = new DataTable();
            foreach (string sCol in new[] { "DOC_ID", "REV", "CHILD_DOC_ID", "CHILD_REV" })
                oDt.Columns.Add(sCol, typeof(int));
            oDt.Columns.Add("DOC_NO", typeof(string));
            // A's child columns point at document 2, revision 0, so B nests under A. B and C have
            // null child columns, and nothing points at C, so C stays at the root.
            oDt.Rows.Add(1, 0, 2, 0, "A");
            oDt.Rows.Add(2, 0, null, null, "B");
            oDt.Rows.Add(3, 0, null, null, "C");
            TreeList oTree = Tree("DOC_ID", "REV", "CHILD_DOC_ID", "CHILD_REV", "DOC_NO");

            XTreeTools.PopulateTreeList(ref oTree, oDt, "DOC_ID", "REV", "CHILD_DOC_ID", "CHILD_REV");

            TreeListNode oA = oTree.FindNodeByFieldValue("DOC_NO", "A");
            Assert.Null(oA.ParentNode);
            Assert.Null(oTree.FindNodeByFieldValue("DOC_NO", "C").ParentNode);
            // A's only child is B, which shows that C was not placed under A.
            Assert.Equal(new object[] { "B" }, oA.Nodes.Select(n => n["DOC_NO"]));
        }

        [Fact]
        public void FillTreeImageComboAddsTextValueAndImage()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("LEVEL");
            oDt.Columns.Add("TEXT");
            oDt.Columns.Add("IMAGE");
            // All three values are strings. The checks below expect an int Value of 2 and an
            // ImageIndex of 5, so the helper converts them.
            oDt.Rows.Add("2", "Part", "5");
            RepositoryItemImageComboBox oCombo = new RepositoryItemImageComboBox();
            ImageList oImages = new ImageList();
            string sErr = "";

            Assert.Equal(1, XTreeTools.FillTreeImageCombo(ref oCombo, oDt, oImages, ref sErr));
            // The given image list becomes the combo's SmallImages, so ImageIndex 5 refers to it.
            Assert.Same(oImages, oCombo.SmallImages);
            Assert.Equal("Part", oCombo.Items[0].Description);
            Assert.Equal(2, oCombo.Items[0].Value);
            Assert.Equal(5, oCombo.Items[0].ImageIndex);
        }

        [Fact]
        public void PopulateTreeListReportsAMissingStateImageColumn()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("NAME");
            oDt.Rows.Add("A");
            TreeList oTree = Tree("NAME");
            string sErr = "";

            // The table has no REC_TYPE column. The call returns -1, and sErr starts with the
            // null-reference exception message.
            Assert.Equal(-1, XTreeTools.PopulateTreeList(ref oTree, oDt, new ImageList(), "REC_TYPE", ref sErr));
            Assert.StartsWith("Object reference not set to an instance of an object", sErr);
            // The tree must not be left in an unbound load after the failure.
            Assert.False(oTree.IsUnboundLoad);
        }

        [Fact]
        public void AFailedLoadEndsTheUnboundLoad()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("NAME");
            oDt.Rows.Add("A");
            TreeList oTree = Tree("NAME", "STATE");
            TreeListNode oNoParent = null;
            string sErr = "";

            // Each failing call below is followed by the same check that the unbound load has
            // ended.
            Assert.Equal(-1, XTreeTools.PopulateTreeList(ref oTree, null, ref sErr));          // no table
            Assert.False(oTree.IsUnboundLoad);
            Assert.Equal(-1, XTreeTools.InsertChild(ref oTree, ref oNoParent, oDt, ref sErr)); // no parent node
            Assert.False(oTree.IsUnboundLoad);
            Assert.Equal(-1, XTreeTools.PopulateTreeList2(ref oTree, oDt, ref sErr));          // STATE is not in the table
            Assert.False(oTree.IsUnboundLoad);
            // This call also fails on the same table, which lacks STATE.
            Assert.Equal(-1, XTreeTools.InsertChild2(ref oTree, oTree.FindNodeByFieldValue("NAME", "A"), oDt, ref sErr));
            Assert.False(oTree.IsUnboundLoad);
        }

        [Fact]
        public void ChildAndParentNodesGiveTheirDataSourceRows()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("ID", typeof(int));
            for (int i = 0; i < 3; i++)
                oDt.Rows.Add(i);
            TreeList oTree = Tree("ID");
            // The data source is a DataView over oDt. GetChildNodes reads rows through it, as the
            // end of this test shows.
            oTree.DataSource = oDt.DefaultView;
            string sErr = "";
            XTreeTools.PopulateTreeList(ref oTree, Row(oDt, 0), ref sErr);
            TreeListNode oNode0 = oTree.FindNodeByFieldValue("ID", 0);
            // Each one-row insert goes under the previous node, building the chain 0 → 1 → 2.
            XTreeTools.InsertChild(ref oTree, ref oNode0, Row(oDt, 1), ref sErr);
            TreeListNode oNode1 = oNode0.Nodes[0];
            XTreeTools.InsertChild(ref oTree, ref oNode1, Row(oDt, 2), ref sErr);
            TreeListNode oNode2 = oNode1.Nodes[0];

            DataTable oChildren = null;
            // The result holds every descendant, not just direct children: 1 and then 2.
            XTreeTools.GetChildNodes(ref oChildren, oNode0);
            Assert.Equal(new object[] { 1, 2 }, oChildren.Rows.Cast<DataRow>().Select(r => r["ID"]));

            DataSet oDsParents = XTreeTools.GetParentNodes(new TreeListMultiSelection(new[] { oNode2 }));
            // The table named "2" lists node 2's ancestors, nearest first: 1 and then 0.
            Assert.Equal(new object[] { 1, 0 }, oDsParents.Tables["2"].Rows.Cast<DataRow>().Select(r => r["ID"]));

            // Node 0 and node 1 sit at different depths, so the selection is not from the same
            // level.
            Assert.False(XTreeTools.IsSelectionFromSameLevel(new TreeListMultiSelection(new[] { oNode0, oNode1 })));

            oTree.DataSource = oDt;                      // not a DataView: nothing is added
            DataTable oNone = new DataTable();
            // oNone starts as an empty table and stays empty.
            XTreeTools.GetChildNodes(ref oNone, oNode0);
            Assert.Empty(oNone.Rows);
        }
    }
}
