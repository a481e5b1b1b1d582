/*
 * Helpers over ADO.NET DataTables: integer aggregates, renumbering of an ID column, distinct-row
 * projection, composite tree keys, parent, child and sibling lookups on a self-referencing table,
 * and a fixed sample data set. ExecuteExpressions is the shared aggregate step: the ID renumbering
 * reads minima and maxima through it on each pass, and CreateKeyforTree uses it for the maxima
 * that size its key encoding. The tree lookups take a TreeData value naming the ID and parent
 * columns, check it with Validate_TreeData, and then build filter strings for DataTable.Select.
 * DS_DataTable and both CreateDS overloads share the static Ds2, so DS_DataTable must reset it and
 * shape its first table before any CreateDS call adds rows.
 */
using System;
using System.Data;

namespace Shared
{
    public class DataSetTools
    {
        /// <summary>
        /// Describes a self-referencing table for the tree lookups: each row's ParentIDField value
        /// holds the IDField value of its parent row. Validate_TreeData requires both names to be
        /// non-blank columns of SourceData.
        /// </summary>
        public struct TreeData
        {
            public string IDField;
            public string ParentIDField;
            public DataTable SourceData;
        }

        /// <summary>
        /// Shared by every caller: DS_DataTable resets and refills it on each call, so a DataSet
        /// returned earlier is this same instance and is emptied and rebuilt as well.
        /// </summary>
        public static DataSet Ds2 = new DataSet();

        /// <summary>
        /// Chooses the aggregate function that ExecuteExpressions passes to DataTable.Compute.
        /// </summary>
        public enum Expression
        {
            Average, Maximum, Minimum, Sum
        };

        /// <summary>
        /// Get_Children treats Immediate as direct children only; All, or any other value, walks
        /// the whole subtree.
        /// </summary>
        public enum Objective
        {
            All, Immediate
        };

        /// <summary>
        /// Returns an aggregate of an int or decimal column as an int, optionally over only the
        /// rows matching a DataView RowFilter. The filtered rows are copied to a new table with
        /// ToTable, and the aggregate then runs over all of that table. Throws when the table is
        /// null, has no rows, lacks the column, or the column is neither int nor decimal; an empty
        /// filter string means no filter.
        /// </summary>
        public static int ExecuteExpressions(DataTable oDataTable, string FieldName, Expression eExpression, string sRowFilter)
        {
            string sFunction;

            if (oDataTable == null) throw new Exception("Given Datatable is null");

            if (oDataTable.Rows.Count == 0) throw new Exception("No data exists to find minimum");

            if (!oDataTable.Columns.Contains(FieldName))
                throw new Exception("Given field does not exist in the data table");

            if (oDataTable.Columns[FieldName].DataType != typeof(int) &&
                oDataTable.Columns[FieldName].DataType != typeof(decimal))
                throw new Exception("Given field is not an integer");

            DataView oView = new DataView(oDataTable);
            // The filter is set only when non-empty, and it narrows the view that ToTable copies.
            if (!sRowFilter.Equals(string.Empty)) oView.RowFilter = sRowFilter;

            DataTable WorkingTable = oView.ToTable();

            // This default only takes effect for a cast enum value outside the four named members.
            sFunction = "MIN";
            switch (eExpression)
            {
                case Expression.Average:
                    sFunction = "AVG";
                    break;
                case Expression.Maximum:
                    sFunction = "MAX";
                    break;
                case Expression.Minimum:
                    sFunction = "MIN";
                    break;
                case Expression.Sum:
                    sFunction = "SUM";
                    break;
            }

            // FieldName goes into the expression without brackets, so it must parse as a bare
            // column name. If the filter leaves no rows, Compute returns DBNull and
            // Convert.ToInt32 throws InvalidCastException; a fractional decimal result is rounded
            // to the nearest int, with halves going to the even neighbour.
            return Convert.ToInt32(WorkingTable.Compute(sFunction + "(" + FieldName + ")", ""));
        }

        /// <summary>
        /// Returns a copy of the table whose IDColumnName values are renumbered Key, Key+1 and so
        /// on, in ascending order of the old IDs, with each matching value in RelatedColumnNames
        /// rewritten to the same new number; the source table is left unchanged. Key must exceed
        /// the current maximum ID so new numbers never collide with IDs still waiting to be
        /// replaced. Example: IDs 5, 2, 9 with a related column holding 9, null, 5 and Key 10
        /// become IDs 11, 10, 12 and related values 12, null, 11.
        /// </summary>
        public static DataTable ID_Normalizer(DataTable SourceDataTable, int Key,
                                                 string IDColumnName, string[] RelatedColumnNames)
        {
            if (SourceDataTable == null) throw new Exception("Given Datatable is null");

            if (!SourceDataTable.Columns.Contains(IDColumnName))
                throw new Exception(IDColumnName + " does not exist in the data table");

            if (SourceDataTable.Columns[IDColumnName].DataType != typeof(int) &&
                SourceDataTable.Columns[IDColumnName].DataType != typeof(decimal))
                throw new Exception("Given field " + IDColumnName + " is not an integer");

            // Related columns must exist and be int or decimal too, since their values are
            // compared as ints against the old IDs.
            foreach (string sRelated in RelatedColumnNames)
            {
                if (!SourceDataTable.Columns.Contains(sRelated))
                    throw new Exception(sRelated + " does not exist in the data table");

                if (SourceDataTable.Columns[sRelated].DataType != typeof(int) &&
                SourceDataTable.Columns[sRelated].DataType != typeof(decimal))
                    throw new Exception("Given field " + sRelated + " is not an integer");
            }

            // This also rejects an empty table, because ExecuteExpressions throws when there are
            // no rows.
            if (!(ExecuteExpressions(SourceDataTable, IDColumnName, Expression.Maximum, string.Empty) < Key))
                throw new Exception("Key should be always greater than the maximum of " + IDColumnName);

            DataTable oTempDT = SourceDataTable.Copy();
            // One replacement per row, so the recursion goes exactly Rows.Count levels deep.
            ID_Normalizer(ref oTempDT, Key, oTempDT.Rows.Count, IDColumnName, RelatedColumnNames);
            return oTempDT;
        }

        /// <summary>
        /// Performs one replacement per call, then recurses with Key+1 and one fewer remaining.
        /// While Key starts above the old maximum, each new number sits above every old ID, so the
        /// minimum of the ID column is the smallest old ID not yet replaced.
        /// </summary>
        private static void ID_Normalizer(ref DataTable oDataTable, int Key, int iNumberOfReplacements,
                                            string IDColumnName, string[] RelatedColumnNames)
        {
            // Stops after as many replacements as the table has rows.
            if (iNumberOfReplacements == 0) return;

            int iMinValue = ExecuteExpressions(oDataTable, IDColumnName, Expression.Minimum, string.Empty);

            // Only the first row holding the minimum is renumbered. With duplicate IDs the next
            // call finds the same minimum and gives the second row the next Key, while related
            // values were already moved to the first row's number; two rows with ID 4 and Key 10
            // become 10 and 11, and related 4s become 10.
            foreach (DataRow oRow in oDataTable.Rows)
            {
                if (Convert.ToInt32(oRow[IDColumnName]) == iMinValue)
                {
                    oRow[IDColumnName] = Key;
                    // Committing here leaves row states Unchanged; the related edits made below
                    // stay pending until the next call's AcceptChanges.
                    oDataTable.AcceptChanges();
                    break;
                }
            }

            if (RelatedColumnNames.Length != 0)
            {
                foreach (DataRow oRelatedRow in oDataTable.Rows)
                {
                    foreach (string sRelatedColumn in RelatedColumnNames)
                    {
                        // DBNull related values are skipped before the conversion, so empty links
                        // stay null.
                        if (oRelatedRow[sRelatedColumn] != DBNull.Value && Convert.ToInt32(oRelatedRow[sRelatedColumn]) == iMinValue)
                            oRelatedRow[sRelatedColumn] = Key;
                    }
                }
            }

            Key++;
            iNumberOfReplacements--;

            ID_Normalizer(ref oDataTable, Key, iNumberOfReplacements, IDColumnName, RelatedColumnNames);
        }

        /// <summary>
        /// Performs the same renumbering as the overload above and also rewrites, in place, each
        /// row of oDtRelated whose IDColumnName column holds an old ID, giving it the new number;
        /// oDtRelated must therefore have a column of that same name. Unlike the source table,
        /// oDtRelated is not copied, so the caller's table carries the changes, and those rows are
        /// committed with AcceptChanges.
        /// </summary>
        public static DataTable ID_Normalizer(DataTable SourceDataTable, ref DataTable oDtRelated, int Key,
                                                 string IDColumnName, string[] RelatedColumnNames)
        {
            if (SourceDataTable == null) throw new Exception("Given Datatable is null");

            if (!SourceDataTable.Columns.Contains(IDColumnName))
                throw new Exception(IDColumnName + " does not exist in the data table");

            if (SourceDataTable.Columns[IDColumnName].DataType != typeof(int) &&
                SourceDataTable.Columns[IDColumnName].DataType != typeof(decimal))
                throw new Exception("Given field " + IDColumnName + " is not an integer");

            foreach (string sRelated in RelatedColumnNames)
            {
                if (!SourceDataTable.Columns.Contains(sRelated))
                    throw new Exception(sRelated + " does not exist in the data table");

                if (SourceDataTable.Columns[sRelated].DataType != typeof(int) &&
                SourceDataTable.Columns[sRelated].DataType != typeof(decimal))
                    throw new Exception("Given field " + sRelated + " is not an integer");
            }

            if (!(ExecuteExpressions(SourceDataTable, IDColumnName, Expression.Maximum, string.Empty) < Key))
                throw new Exception("Key should be always greater than the maximum of " + IDColumnName);

            DataTable oTempDT = SourceDataTable.Copy();
            ID_Normalizer(ref oTempDT, ref oDtRelated, Key, oTempDT.Rows.Count, IDColumnName, RelatedColumnNames);
            return oTempDT;
        }

        /// <summary>
        /// Mirrors the private overload above, adding the oDtRelated updates at each step.
        /// </summary>
        private static void ID_Normalizer(ref DataTable oDataTable, ref DataTable oDtRelated, int Key,
                                            int iNumberOfReplacements, string IDColumnName, string[] RelatedColumnNames)
        {
            if (iNumberOfReplacements == 0) return;

            int iMinValue = ExecuteExpressions(oDataTable, IDColumnName, Expression.Minimum, string.Empty);

            foreach (DataRow oRow in oDataTable.Rows)
            {
                if (Convert.ToInt32(oRow[IDColumnName]) == iMinValue)
                {
                    // The filter puts the column name and the old ID together unbracketed; with
                    // minimum 2 and Key 10, related rows holding 2 in IDColumnName become 10 and
                    // are committed one by one.
                    DataRow[] rOldRows = oDtRelated.Select(IDColumnName + "=" + iMinValue.ToString());
                    foreach (DataRow rOldRow in rOldRows)
                    {
                        rOldRow[IDColumnName] = Key;
                        rOldRow.AcceptChanges();
                    }
                    oRow[IDColumnName] = Key;
                    oDataTable.AcceptChanges();
                    break;
                }
            }

            if (RelatedColumnNames.Length != 0)
            {
                foreach (DataRow oRelatedRow in oDataTable.Rows)
                {
                    foreach (string sRelatedColumn in RelatedColumnNames)
                    {
                        if (oRelatedRow[sRelatedColumn] != DBNull.Value && Convert.ToInt32(oRelatedRow[sRelatedColumn]) == iMinValue)
                        {
                            DataRow[] rOldRows = oDtRelated.Select(IDColumnName + "=" + iMinValue.ToString());
                            foreach (DataRow rOldRow in rOldRows)
                            {
                                rOldRow[IDColumnName] = Key;
                                rOldRow.AcceptChanges();
                            }
                            oRelatedRow[sRelatedColumn] = Key;
                        }
                    }
                }
            }

            Key++;
            iNumberOfReplacements--;

            ID_Normalizer(ref oDataTable, ref oDtRelated, Key, iNumberOfReplacements, IDColumnName, RelatedColumnNames);
        }

        /// <summary>
        /// Returns a new table holding only FieldNames, with one row per distinct combination of
        /// their values. Rows are fetched sorted on those fields so equal combinations sit next to
        /// each other, and a row is kept only when it differs from the last kept one. Example:
        /// sorted rows (A,1), (A,1), (A,2), (B,1) yield three rows.
        /// </summary>
        public static DataTable SelectDistinct(DataTable SourceTable, params string[] FieldNames)
        {
            // A null or empty field list is rejected with ArgumentNullException before any table
            // access.
            if (FieldNames == null || FieldNames.Length == 0) throw new ArgumentNullException("FieldNames");

            object[] lastValues = new object[FieldNames.Length];
            DataTable newTable = new DataTable();

            // Column types are taken from the source, so a name missing from SourceTable fails
            // here.
            foreach (string fieldName in FieldNames)
                newTable.Columns.Add(fieldName, SourceTable.Columns[fieldName].DataType);

            // The names are joined into a sort string such as "A, B", so each must be valid bare
            // in a Select sort expression.
            DataRow[] orderedRows = SourceTable.Select("", string.Join(", ", FieldNames));

            foreach (DataRow row in orderedRows)
            {
                if (!fieldValuesAreEqual(lastValues, row, FieldNames))
                {
                    newTable.Rows.Add(createRowClone(row, newTable.NewRow(), FieldNames));
                    setLastValues(lastValues, row, FieldNames);
                }
            }

            return newTable;
        }

        /// <summary>
        /// Compares the current row's values with the last kept ones using object.Equals on the
        /// boxed values. A null slot means nothing has been kept yet, so the first row always
        /// counts as different; DBNull values equal each other, so rows with null fields group
        /// together.
        /// </summary>
        public static bool fieldValuesAreEqual(object[] lastValues, DataRow currentRow, string[] fieldNames)
        {
            bool areEqual = true;

            for (int i = 0; i < fieldNames.Length; i++)
            {
                if (lastValues[i] == null || !lastValues[i].Equals(currentRow[fieldNames[i]]))
                {
                    areEqual = false;
                    break;
                }
            }
            return areEqual;
        }

        /// <summary>
        /// Copies only the named fields into newRow, which must come from a table having those
        /// columns, and returns it for Rows.Add.
        /// </summary>
        public static DataRow createRowClone(DataRow sourceRow, DataRow newRow, string[] fieldNames)
        {
            foreach (string field in fieldNames)
                newRow[field] = sourceRow[field];
            return newRow;
        }


        /// <summary>
        /// Records the kept row's values so the next comparison sees them; lastValues must be at
        /// least as long as fieldNames.
        /// </summary>
        public static void setLastValues(object[] lastValues, DataRow sourceRow, string[] fieldNames)
        {
            for (int i = 0; i < fieldNames.Length; i++)
                lastValues[i] = sourceRow[fieldNames[i]];
        }

        /// <summary>
        /// Adds two int expression columns, KEY_FIELD and PARENT_FIELD, that fold each two-part key
        /// and two-part parent reference into one number, so a row's PARENT_FIELD equals its
        /// parent's KEY_FIELD. The table is changed in place and the same instance is returned; all
        /// four fields must be int or decimal and the table must have rows. A second call on the
        /// same table fails because the two column names already exist.
        /// </summary>
        public static DataTable CreateKeyforTree(DataTable TreeTable, string KeyField1, string KeyField2,
                                                    string ParentField1, string ParentField2)
        {
            int iMaxKeyField1, iMaxKeyField2, iMaxParentField1, iMaxParentField2, iGreatestMax, iDummyParent;
            string sKey, sParent;

            //To correct null values in key field.
            foreach (DataRow oRow in TreeTable.Rows)
            {
                // Null becomes 0, so the maxima below and the zero checks in the next loop treat
                // missing parts alike.
                if (oRow[KeyField1] == DBNull.Value)
                    oRow[KeyField1] = 0;

                if (oRow[KeyField2] == DBNull.Value)
                    oRow[KeyField2] = 0;

                if (oRow[ParentField1] == DBNull.Value)
                    oRow[ParentField1] = 0;

                if (oRow[ParentField2] == DBNull.Value)
                    oRow[ParentField2] = 0;
            }

            // The largest value across all four fields is the base from which replacement numbers
            // are counted.
            iMaxKeyField1 = ExecuteExpressions(TreeTable, KeyField1, Expression.Maximum, string.Empty);
            iMaxKeyField2 = ExecuteExpressions(TreeTable, KeyField2, Expression.Maximum, string.Empty);
            iMaxParentField1 = ExecuteExpressions(TreeTable, ParentField1, Expression.Maximum, string.Empty);
            iMaxParentField2 = ExecuteExpressions(TreeTable, ParentField2, Expression.Maximum, string.Empty);

            //Find out the greatest number.
            iGreatestMax = iMaxKeyField1;
            iGreatestMax = (iGreatestMax > iMaxKeyField2) ? iGreatestMax : iMaxKeyField2;
            iGreatestMax = (iGreatestMax > iMaxParentField1) ? iGreatestMax : iMaxParentField1;
            iGreatestMax = (iGreatestMax > iMaxParentField2) ? iGreatestMax : iMaxParentField2;

            // Counter for replacement numbers; each zero found next gets the following integer
            // above every existing value.
            iDummyParent = iGreatestMax;

            //To correct null values in key field.
            foreach (DataRow oRow in TreeTable.Rows)
            {
                // Each zero KeyField1 and each zero ParentField1 gets its own fresh number from
                // one counter, so no two replaced values match and a replaced parent points at no
                // row's key. Example: greatest maximum 7, row A with KeyField1 0 and ParentField1
                // 0 gets 8 and 9, then row B with ParentField1 0 gets 10.
                if (Convert.ToInt32(oRow[KeyField1]) == 0)
                    oRow[KeyField1] = ++iDummyParent;

                if (Convert.ToInt32(oRow[ParentField1]) == 0)
                    oRow[ParentField1] = ++iDummyParent;
            }


            // Key = KeyField1 + M * (KeyField2 + 1), with M one above the last number handed out,
            // so each first part lies below M and the pair maps one-to-one onto the result while
            // values are non-negative. Continuing the example, M is 11 and a key (3, 2) gives 3 +
            // 11 * 3 = 36.
            sKey = KeyField1 + " + (" + (iDummyParent + 1).ToString() + " * ("
                    + KeyField2 + " + 1))";

            // Uses the same M so parent values line up with key values: a child whose parent parts
            // are (3, 2) gets PARENT_FIELD 36.
            sParent = ParentField1 + " + (" + (iDummyParent + 1).ToString() + " * ("
                     + ParentField2 + " + 1))";

            // Expression columns are computed by the table from the fields, so later edits to the
            // four fields change these values too.
            TreeTable.Columns.Add("KEY_FIELD", typeof(int), sKey);
            TreeTable.Columns.Add("PARENT_FIELD", typeof(int), sParent);
            // Commits the null and zero replacements made above.
            TreeTable.AcceptChanges();

            return TreeTable;
        }

        /// <summary>
        /// Returns a new table with the source schema holding the children of the row whose IDField
        /// equals KeyValue, without that row itself. Rows are copied with ImportRow, so the source
        /// keeps its rows; KeyValue must be non-null and non-blank.
        /// </summary>
        public static DataTable Get_Children(TreeData structTreeData, Objective eObjective, object KeyValue)
        {
            Validate_TreeData(structTreeData);

            if (KeyValue == null || KeyValue.ToString().Trim().Equals(string.Empty))
                throw new Exception("Key value should be supplied");

            // Clone copies the schema and no rows.
            DataTable ResultData = structTreeData.SourceData.Clone();

            if (eObjective == Objective.Immediate)
                Get_ImmediateChildren(structTreeData, KeyValue, ref ResultData);
            else Get_AllChildren(structTreeData, KeyValue, ref ResultData);

            return ResultData;
        }

        /// <summary>
        /// Imports rows whose ParentIDField equals KeyValue, written as a quoted string literal
        /// that the filter compares against the column's type. When the table has a CAN_VIEW
        /// column, only rows with CAN_VIEW = 1 are taken.
        /// </summary>
        private static void Get_ImmediateChildren(TreeData structTreeData, object KeyValue,
                                                 ref DataTable ResultData)
        {
            if (structTreeData.SourceData.Columns.Contains("CAN_VIEW"))
            {
                foreach (DataRow dRow in structTreeData.SourceData.Select(structTreeData.ParentIDField + " = '" +
                                                                KeyValue.ToString() + "' AND CAN_VIEW = 1"))
                {
                    ResultData.ImportRow(dRow);
                }
            }
            else
            {
                foreach (DataRow dRow in structTreeData.SourceData.Select(structTreeData.ParentIDField + " = '" +
                                                                KeyValue.ToString() + "'"))
                {
                    ResultData.ImportRow(dRow);
                }
            }
        }

        /// <summary>
        /// Depth-first walk: each child is imported and then its own descendants before the next
        /// sibling, so results come in pre-order. A row filtered out by CAN_VIEW is not descended
        /// into, so its whole subtree is left out. Parent links must form no cycle, or the
        /// recursion never ends.
        /// </summary>
        private static void Get_AllChildren(TreeData structTreeData, object KeyValue,
                                             ref DataTable ResultData)
        {
            if (structTreeData.SourceData.Columns.Contains("CAN_VIEW"))
            {
                foreach (DataRow dRow in structTreeData.SourceData.Select(structTreeData.ParentIDField + " = '" +
                                                                KeyValue.ToString() + "' AND CAN_VIEW = 1"))
                {
                    ResultData.ImportRow(dRow);
                    // The child's IDField value becomes the parent key for the next level.
                    Get_AllChildren(structTreeData, dRow[structTreeData.IDField], ref ResultData);
                }
            }
            else
            {
                foreach (DataRow dRow in structTreeData.SourceData.Select(structTreeData.ParentIDField + " = '" +
                                                                KeyValue.ToString() + "'"))
                {
                    ResultData.ImportRow(dRow);
                    Get_AllChildren(structTreeData, dRow[structTreeData.IDField], ref ResultData);
                }
            }
        }

        /// <summary>
        /// Looks up the row for KeyValue, reads its parent ID, then returns the first row whose
        /// IDField matches it, or null when the parent ID is DBNull or no row matches. No row for
        /// KeyValue makes the [0] index throw IndexOutOfRangeException; CAN_VIEW is not consulted.
        /// </summary>
        public static DataRow Get_Parent(TreeData structTreeData, object KeyValue)
        {
            Validate_TreeData(structTreeData);

            if (KeyValue == null || KeyValue.ToString().Trim().Equals(string.Empty))
                throw new Exception("Key value should be supplied");

            object oParentID = structTreeData.SourceData.Select(structTreeData.IDField + " = '" +
                                KeyValue.ToString() + "'")[0][structTreeData.ParentIDField];
            if (oParentID == DBNull.Value) return null;

            DataRow[] oParents = structTreeData.SourceData.Select(structTreeData.IDField + " = '" + oParentID + "'");
            return oParents.Length > 0 ? oParents[0] : null;
        }

        /// <summary>
        /// Returns copies of the rows sharing the parent of KeyValue's row, that row included,
        /// ignoring any CAN_VIEW column. The inner Select reads the parent ID and, as in
        /// Get_Parent, throws when no row has KeyValue.
        /// </summary>
        public static DataTable Get_Siblings(TreeData structTreeData, object KeyValue)
        {
            Validate_TreeData(structTreeData);

            if (KeyValue == null || KeyValue.ToString().Trim().Equals(string.Empty))
                throw new Exception("Key value should be supplied");

            DataTable ResultData = structTreeData.SourceData.Clone();

            foreach (DataRow dRow in structTreeData.SourceData.Select(structTreeData.ParentIDField + " = '" +
                structTreeData.SourceData.Select(structTreeData.IDField + " = '" + KeyValue.ToString() +
                "'")[0][structTreeData.ParentIDField] + "'"))
            { ResultData.ImportRow(dRow); }

            return ResultData;
        }

        /// <summary>
        /// Checks run in order: data source, then non-blank names, then that both names are
        /// columns; the first failure throws.
        /// </summary>
        private static void Validate_TreeData(TreeData structTreeData)
        {
            if (structTreeData.SourceData == null)
                throw new Exception("Null data source supplied");

            if (structTreeData.IDField.Trim().Equals(string.Empty))
                throw new Exception("ID field should be supplied");

            if (structTreeData.ParentIDField.Trim().Equals(string.Empty))
                throw new Exception("Parent ID field should be supplied");

            if (!structTreeData.SourceData.Columns.Contains(structTreeData.IDField))
                throw new Exception("ID field does not exist in the supplied data collection");

            if (!structTreeData.SourceData.Columns.Contains(structTreeData.ParentIDField))
                throw new Exception("Parent ID field does not exist in the supplied data collection");
        }

        /// <summary>
        /// Rebuilds the shared Ds2 as one table of fixed part rows and returns it. WithTickOption 0
        /// gives eleven columns; any other value adds a leading int CHK column set to 0 or 1 per
        /// row. Reset drops every table first, so Tables[0] in CreateDS is the table made here.
        /// </summary>
        public static DataSet DS_DataTable(int WithTickOption)
        {
            Ds2.Reset();

            if (WithTickOption == 0)
            {
                // Tables.Add() with no arguments gives the table a default name.
                DataTable dt = Ds2.Tables.Add();


                dt.Columns.Add("ItemNumber", typeof(Int32));
                dt.Columns.Add("PartNumber", typeof(string));
                dt.Columns.Add("Description", typeof(string));
                dt.Columns.Add("RevisionNumber", typeof(string));
                dt.Columns.Add("Type", typeof(string));
                dt.Columns.Add("Quantity", typeof(string));
                dt.Columns.Add("UOM", typeof(string));
                dt.Columns.Add("PartStatus", typeof(string));
                dt.Columns.Add("Stage", typeof(string));
                dt.Columns.Add("AlternatePart", typeof(string));
                dt.Columns.Add("ParentId", typeof(Int32));

                // The third argument is ParentId, linking a row to the row with that ItemNumber:
                // rows 4 to 16 hang under item 3, rows 18 to 27 under item 17, and item 0 names
                // 100, which no row has.
                CreateDS(0, "KM003400100", 100, "INJ.MOULDING MACHINE DT100-600", "R0", "", "1", "", "Released", "y", "y");
                CreateDS(1, "KM712000000", 0, "DOCUMENTS GROUP - NC 4", "R1", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(2, "KM701200000", 0, "PACKING & TOOLING", "R0", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(3, "KM064500600", 0, "MACHINE FINAL ASSY. DL85/100", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(4, "KM901715800", 3, "SHEET BENT FOR FIXING PLEXI GL", "R3", "Standard", "16", "Nos", "Released", "y", "y");
                CreateDS(5, "KP150108030", 3, "HSH CAP SCREW M8X16", "R1", "Standard", "3", "Nos", "Released", "y", "y");
                CreateDS(6, "KM901928900", 3, "ROD TAPPED  D100", "R4", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(7, "KP150108030", 3, "HSH CAP SCREW M8X16", "R1", "Optional", "7", "Nos", "Released", "y", "y");
                CreateDS(8, "KM905238300", 3, "SPACER-ROD TAPPED DIA12 X 4", "R2", "Optional", "6", "Nos", "Released", "y", "y");
                CreateDS(9, "KP250202000", 3, "RUBBER MTG.WITH EXT THR 781053", "R3", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(10, "KM901720000", 3, "ACRYLIC SHEET DL100(935X710X6)", "R1", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(11, "KP170312060", 3, "GROOVED TAPER PIN 12X30(1/2LEN", "R4", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(12, "KP150106020", 3, "HSH CAP SCREW M6X10", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(13, "KP150103960", 3, "HSH CAP SCREW M3X6", "R2", "Optional", "16", "Nos", "Released", "y", "y");
                CreateDS(14, "KP150106020", 3, "HSH CAP SCREW M6X10", "R3", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(15, "KP150106020", 3, "HSH CAP SCREW M6X10", "R1", "Optional", "6", "Nos", "Released", "y", "y");
                CreateDS(16, "KP150106020", 3, "HSH CAP SCREW M6X10", "R4", "Optional", "5", "Nos", "Released", "y", "y");
                CreateDS(17, "KM064501800", 0, "MECH. ASSY.DL85/100-EE600", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(18, "KP150106020", 17, "HSH CAP SCREW M6X10", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(19, "KM901911600", 17, "ROD D=30 1630 L", "R1", "Optional", "2", "Nos", "Released", "y", "y");
                CreateDS(20, "KM901811400", 17, "LEVER", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(21, "KM902420700", 17, "PIN-2SH4         DL100", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(22, "KM902410000", 17, "PIN WITH COLLAR", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(23, "KM901811700", 17, "POLYAMIDE PLATE", "R1", "Optional", "1", "Nos", "Released", "y", "y");
                CreateDS(24, "KM902711200", 17, "BUSH 20X25-20", "R2", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(25, "KP170304040", 17, "GROOVED TAPER PIN 4X20(1/2LEN)", "R1", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(26, "KP190162011", 17, "BALL BEARING 6201-2Z", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(27, "KP090106060", 17, "HIGH PR. HOSE NW6X600", "R1", "Optional", "1", "Nos", "Released", "y", "y");
                CreateDS(28, "KM391500000", 0, "HYD.STATION DT85/100-310/430/6", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(29, "KP171702012", 28, "CIRCLIP EXTERNAL 20X1.2", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(30, "KM531400000", 0, "ELE.ASSY.DL85/100 LNC4K/LNC4P", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(31, "KM721300000", 30, "DOCUMENT GROUP", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(32, "KM815200000", 0, "ANTI-VIBRATION MOUNTS", "R2", "Optional", "1", "Nos", "Released", "y", "y");
            }
            else
            {
                DataTable dt = Ds2.Tables.Add();
                dt.Columns.Add("CHK", typeof(Int32));
                dt.Columns.Add("ItemNumber", typeof(Int32));
                dt.Columns.Add("PartNumber", typeof(string));
                dt.Columns.Add("Description", typeof(string));
                dt.Columns.Add("RevisionNumber", typeof(string));
                dt.Columns.Add("Type", typeof(string));
                dt.Columns.Add("Quantity", typeof(string));
                dt.Columns.Add("UOM", typeof(string));
                dt.Columns.Add("PartStatus", typeof(string));
                dt.Columns.Add("Stage", typeof(string));
                dt.Columns.Add("AlternatePart", typeof(string));
                dt.Columns.Add("ParentId", typeof(Int32));

                // Chk comes first in this overload; the first row gets empty strings for its
                // descriptive fields.
                CreateDS(1, 0, "KM003400100", 100, "INJ.MOULDING MACHINE DT100-600", "", "", "", "", "", "", "");
                CreateDS(1, 1, "KM712000000", 0, "DOCUMENTS GROUP - NC 4", "R1", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 2, "KM701200000", 0, "PACKING & TOOLING", "R0", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 3, "KM064500600", 0, "MACHINE FINAL ASSY. DL85/100", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 4, "KM901715800", 3, "SHEET BENT FOR FIXING PLEXI GL", "R3", "Standard", "16", "Nos", "Released", "y", "y");
                CreateDS(1, 5, "KP150108030", 3, "HSH CAP SCREW M8X16", "R1", "Standard", "3", "Nos", "Released", "y", "y");
                CreateDS(1, 6, "KM901928900", 3, "ROD TAPPED  D100", "R4", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(0, 7, "KP150108030", 3, "HSH CAP SCREW M8X16", "R1", "Optional", "7", "Nos", "Released", "y", "y");
                CreateDS(0, 8, "KM905238300", 3, "SPACER-ROD TAPPED DIA12 X 4", "R2", "Optional", "6", "Nos", "Released", "y", "y");
                CreateDS(1, 9, "KP250202000", 3, "RUBBER MTG.WITH EXT THR 781053", "R3", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(1, 10, "KM901720000", 3, "ACRYLIC SHEET DL100(935X710X6)", "R1", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(1, 11, "KP170312060", 3, "GROOVED TAPER PIN 12X30(1/2LEN", "R4", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 12, "KP150106020", 3, "HSH CAP SCREW M6X10", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 13, "KP150103960", 3, "HSH CAP SCREW M3X6", "R2", "Optional", "16", "Nos", "Released", "y", "y");
                CreateDS(1, 14, "KP150106020", 3, "HSH CAP SCREW M6X10", "R3", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 15, "KP150106020", 3, "HSH CAP SCREW M6X10", "R1", "Optional", "6", "Nos", "Released", "y", "y");
                CreateDS(0, 16, "KP150106020", 3, "HSH CAP SCREW M6X10", "R4", "Optional", "5", "Nos", "Released", "y", "y");
                CreateDS(1, 17, "KM064501800", 0, "MECH. ASSY.DL85/100-EE600", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 18, "KP150106020", 17, "HSH CAP SCREW M6X10", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 19, "KM901911600", 17, "ROD D=30 1630 L", "R1", "Optional", "2", "Nos", "Released", "y", "y");
                CreateDS(1, 20, "KM901811400", 17, "LEVER", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 21, "KM902420700", 17, "PIN-2SH4         DL100", "R1", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 22, "KM902410000", 17, "PIN WITH COLLAR", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 23, "KM901811700", 17, "POLYAMIDE PLATE", "R1", "Optional", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 24, "KM902711200", 17, "BUSH 20X25-20", "R2", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(1, 25, "KP170304040", 17, "GROOVED TAPER PIN 4X20(1/2LEN)", "R1", "Standard", "2", "Nos", "Released", "y", "y");
                CreateDS(1, 26, "KP190162011", 17, "BALL BEARING 6201-2Z", "R2", "Standard", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 27, "KP090106060", 17, "HIGH PR. HOSE NW6X600", "R1", "Optional", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 28, "KM391500000", 0, "HYD.STATION DT85/100-310/430/6", "R2", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 29, "KP171702012", 28, "CIRCLIP EXTERNAL 20X1.2", "R1", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(1, 30, "KM531400000", 0, "ELE.ASSY.DL85/100 LNC4K/LNC4P", "R2", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 31, "KM721300000", 30, "DOCUMENT GROUP", "R1", "Alternate", "1", "Nos", "Released", "y", "y");
                CreateDS(0, 32, "KM815200000", 0, "ANTI-VIBRATION MOUNTS", "R2", "Optional", "1", "Nos", "Released", "y", "y");
            }

            // Callers get the shared instance, not a copy.
            return Ds2;
        }

        /// <summary>
        /// Appends one row to Ds2.Tables[0], so DS_DataTable must have built that table first; on a
        /// table with CHK it leaves CHK as DBNull.
        /// </summary>
        public static void CreateDS(int ItemNumber, string PartNo, int ParentID, string ItemDescription, string RevNo,
            string type, string Qty, string UOM, string PartStatus, string stage, string AltPart)
        {

            DataRow dR = Ds2.Tables[0].NewRow();

            dR["ItemNumber"] = ItemNumber;
            dR["PartNumber"] = PartNo;
            dR["Description"] = ItemDescription;
            dR["RevisionNumber"] = RevNo;
            dR["Type"] = type;
            dR["Quantity"] = Qty;
            dR["UOM"] = UOM;
            dR["PartStatus"] = PartStatus;
            dR["Stage"] = stage;
            dR["AlternatePart"] = AltPart;
            dR["ParentId"] = ParentID;

            Ds2.Tables[0].Rows.Add(dR);
        }

        /// <summary>
        /// Same as the overload above plus the CHK value; the target table must have a CHK column
        /// or the assignment throws.
        /// </summary>
        public static void CreateDS(int Chk, int ItemNumber, string PartNo, int ParentID, string ItemDescription, string RevNo,
            string type, string Qty, string UOM, string PartStatus, string stage, string AltPart)
        {

            DataRow dR = Ds2.Tables[0].NewRow();
            dR["CHK"] = Chk;
            dR["ItemNumber"] = ItemNumber;
            dR["PartNumber"] = PartNo;
            dR["Description"] = ItemDescription;
            dR["RevisionNumber"] = RevNo;
            dR["Type"] = type;
            dR["Quantity"] = Qty;
            dR["UOM"] = UOM;
            dR["PartStatus"] = PartStatus;
            dR["Stage"] = stage;
            dR["AlternatePart"] = AltPart;
            dR["ParentId"] = ParentID;

            Ds2.Tables[0].Rows.Add(dR);
        }
    }
}
