/*
 * Turns the rows of a DataTable into UPDATE, INSERT or DELETE statement text, chosen by each row's
 * ROW_STATUS value "U", "A" or "D". Statements are written into the caller's array at consecutive
 * slots starting at riRowCount, which advances by one per statement. Key columns form the WHERE
 * clauses, and a non-empty caller-supplied key value overrides the row's own value. Values are
 * formatted by the column's .NET type name: text is cleaned by CompileSQL, and numeric key values
 * are checked by NumericLiteral. MakeSql returns 1 on success and -1 with rsErr set otherwise.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using WMsg;
	

namespace Shared
{
	/// <summary>
	/// Builds SQL statements from the row states of a data table
	/// </summary>
	public class SqlTools
	{
		/// <summary>
		/// All members are static; an instance carries no state.
		/// </summary>
		public SqlTools()
		{

		}

		/// <summary>
		/// rsKeyCols, rsKeyColDataType and rsKeyColValues are parallel arrays, one entry per key
		/// column. rsSql must have room from riRowCount onward for one statement per U, A or D row;
		/// an index past its end throws and is reported as -1. Rows with any other status produce
		/// nothing. On failure, statements already written stay in rsSql, and riRowCount counts
		/// them.
		/// </summary>
		public static int MakeSql(DataTable roTbl,string rsTable ,ref string[] rsSql,ref int riRowCount, string[] rsKeyCols,string[] rsKeyColDataType,string[] rsKeyColValues, string[] sExcludeCols,  ref string rsErr )
		{
			bool blnExists;
			int liRetVal =-1;
			int keyCount;

			string sDate="";

			// These names are compared with DataType.ToString(), which yields full type names such
			// as "System.Int32".
			string sNum="System.Int32";
			string sStr="System.String";
			string sDateCol="System.DateTime";
			string sDecCol="System.Decimal";

			string sDblCol="System.Double";
			string sByteCol="System.Byte";
			string sLongCol="System.Int64";
			string sShortCol="System.Int16";
			string sBoolCol="System.Boolean";

            try
            {
                keyCount = rsKeyCols.GetLength(0);

                // The three key arrays must have the same length, because index i in each
                // describes the same key. A mismatch returns -1 with a message from MsgManager
                // before any statement is built.
                if (rsKeyCols.GetLength(0) != rsKeyColDataType.GetLength(0) || rsKeyColDataType.GetLength(0) != rsKeyColValues.GetLength(0))
                {
                    rsErr = MsgManager.GetMessage("M_6367");      //Array size mismatch
                    return liRetVal;
                }

                foreach (DataRow dr in roTbl.Rows)
                {
                    // Every row must have a ROW_STATUS column. Reading it otherwise throws, and
                    // MakeSql ends with -1.
                    if (dr["ROW_STATUS"].ToString() == "U")
                    {
                        rsSql[riRowCount] = "Update " + rsTable + " set ";
                        // In the SET list, key columns, excluded columns and ROW_STATUS itself are
                        // skipped. Only Int32, Decimal, Double, Byte, String and DateTime columns
                        // produce an assignment here; columns of other types are left out of the
                        // UPDATE.
                        foreach (DataColumn dc in roTbl.Columns)
                        {
                            blnExists = false;
                            for (int i = 0; i < keyCount; i++)
                            {
                                if (dc.ColumnName == rsKeyCols[i])
                                {
                                    blnExists = true;
                                }
                            }

                            if (sExcludeCols != null)
                            {
                                for (int j = 0; j < sExcludeCols.Length; j++)
                                {
                                    if (dc.ColumnName == sExcludeCols[j])
                                    {
                                        blnExists = true;
                                    }
                                }
                            }

                            if (dc.ColumnName == "ROW_STATUS")
                            {
                                blnExists = true;
                            }

                            if (!blnExists)
                            {
                                if (dc.DataType.ToString() == sNum || dc.DataType.ToString() == sDecCol || dc.DataType.ToString() == sDblCol || dc.DataType.ToString() == sByteCol)
                                {
                                    // A blank value becomes null. Otherwise the value is formatted
                                    // with the invariant culture, so 1.5 is written as "1.5"
                                    // whatever the user's culture is.
                                    rsSql[riRowCount] = rsSql[riRowCount] + dc.ColumnName + " = " +
                                                        (dr[dc.ColumnName].ToString().Trim() == "" ? "null" : Convert.ToString(dr[dc.ColumnName], CultureInfo.InvariantCulture).Trim()) + ", ";
                                }

                                if (dc.DataType.ToString() == sStr)
                                {
                                    // TASK_NAME is cut to its first 254 characters after trimming
                                    // and before CompileSQL. A 300-character name keeps characters
                                    // 0 to 253, and doubled quotes can still lengthen the literal
                                    // afterwards.
                                    if (dc.ColumnName == "TASK_NAME")
                                    {
                                        if (dr[dc.ColumnName].ToString() != "'" && dr[dc.ColumnName].ToString().Trim().Length > 254)
                                        {
                                            rsSql[riRowCount] = rsSql[riRowCount] + dc.ColumnName + " = " + (CompileSQL(dr[dc.ColumnName].ToString().Trim()) == ""
                                                    ? "null" : "N'" + CompileSQL(dr[dc.ColumnName].ToString().Trim().Substring(0, 254)) + "'") + ", ";
                                        }
                                        else
                                        {
                                            rsSql[riRowCount] = rsSql[riRowCount] + dc.ColumnName + " = " + (CompileSQL(dr[dc.ColumnName].ToString().Trim()) == ""
                                                    ? "null" : "N'" + CompileSQL(dr[dc.ColumnName].ToString().Trim()) + "'") + ", ";
                                        }
                                    }
                                    else
                                    {
                                        // Text is written as an N'...' literal after CompileSQL,
                                        // and a value that is empty after cleaning becomes null.
                                        // For example, "O'Brien|" becomes N'O''Brien', and a value
                                        // of only "|" becomes null.
                                        rsSql[riRowCount] = rsSql[riRowCount] + dc.ColumnName + " = " + (CompileSQL(dr[dc.ColumnName].ToString().Trim()) == "" ? "null" :
                                                            "N'" + CompileSQL(dr[dc.ColumnName].ToString().Trim()) + "'") + ", ";
                                    }
                                }

                                if (dc.DataType.ToString() == sDateCol)
                                {
                                    // The date is read back through its current-culture string and
                                    // then written with an en-US pattern: a four-digit year, an
                                    // abbreviated English month name, and hours and minutes only,
                                    // so seconds are dropped.
                                    sDate = dr[dc.ColumnName].ToString();
                                    rsSql[riRowCount] = rsSql[riRowCount] + dc.ColumnName + " = " + (sDate == "" ? "null" : "'" +
                                                       Convert.ToDateTime(sDate).ToString("yyyy/MMM/dd HH:mm",
                                                       CultureInfo.CreateSpecificCulture("en-US")) + "'") + ", ";
                                }
                            }
                        }
                        // Removes the trailing ", " (two characters) left by the last assignment.
                        rsSql[riRowCount] = rsSql[riRowCount].Substring(0, rsSql[riRowCount].Length - 2) + " where ";
                        for (int I = 0; I < keyCount; I++)
                        {
                            rsSql[riRowCount] = rsSql[riRowCount] + " " + rsKeyCols[I] + " = ";

                            // Numeric key values pass through NumericLiteral, which throws for
                            // text that is not a finite number. MakeSql then ends with -1. String
                            // and DateTime keys are instead quoted as N'...'.
                            if (rsKeyColDataType[I] == sNum || rsKeyColDataType[I] == sDecCol || rsKeyColDataType[I] == sDblCol)
                            {
                                if (rsKeyColValues[I] == "")
                                {
                                    rsSql[riRowCount] = rsSql[riRowCount] + NumericLiteral(Convert.ToString(dr[rsKeyCols[I]], CultureInfo.InvariantCulture).Trim()) + " and ";
                                }
                                if (rsKeyColValues[I] != "")
                                {
                                    rsSql[riRowCount] = rsSql[riRowCount] + NumericLiteral(rsKeyColValues[I]) + " and ";
                                }
                            }

                            if (rsKeyColDataType[I] == sDateCol || rsKeyColDataType[I] == sStr)
                            {
                                if (rsKeyColValues[I] == "")
                                {
                                    rsSql[riRowCount] = rsSql[riRowCount] + "N'" + CompileSQL(dr[rsKeyCols[I]].ToString().Trim()) + "' and ";
                                }
                                if (rsKeyColValues[I] != "")
                                {
                                    rsSql[riRowCount] = rsSql[riRowCount] + "N'" + CompileSQL(rsKeyColValues[I]) + "' and ";
                                }
                            }
                        }
                        // Removes the trailing " and " (five characters) after the last key
                        // condition.
                        rsSql[riRowCount] = rsSql[riRowCount].Substring(0, rsSql[riRowCount].Length - 5);
                        riRowCount = riRowCount + 1;
                    }


                    if (dr["ROW_STATUS"].ToString() == "A")
                    {
                        rsSql[riRowCount] = "Insert into " + rsTable + "(";
                        // The column list and the value list below walk roTbl.Columns in the same
                        // order and must skip the same columns, or values land under the wrong
                        // names. Key columns are included here, unlike in the UPDATE SET list.
                        foreach (DataColumn dc in roTbl.Columns)
                        {
                            blnExists = false;

                            if (sExcludeCols != null)
                            {
                                for (int j = 0; j < sExcludeCols.Length; j++)
                                {
                                    if (dc.ColumnName == sExcludeCols[j])
                                    {
                                        blnExists = true;
                                    }
                                }
                            }

                            if (dc.ColumnName == "ROW_STATUS")
                            {
                                blnExists = true;
                            }

                            if(!blnExists)
                            {
                                // IDOC_ID is written under the name OBJECT_ID, except for the
                                // PART_DOCUMENTS table, which keeps the column's own name.
                                if (dc.ColumnName == "IDOC_ID" && rsTable != "PART_DOCUMENTS")
                                {
                                    rsSql[riRowCount] = rsSql[riRowCount] + "OBJECT_ID, ";
                                }
                                else
                                {
                                    rsSql[riRowCount] = rsSql[riRowCount] + dc.ColumnName + ", ";
                                }
                            }
                        }

                        rsSql[riRowCount] = rsSql[riRowCount].Substring(0, rsSql[riRowCount].Length - 2) + ") values (";

                        foreach (DataColumn dc in roTbl.Columns)
                        {
                            blnExists = false;
                            if (sExcludeCols != null)
                            {
                                for (int j = 0; j < sExcludeCols.Length; j++)
                                {
                                    if (dc.ColumnName == sExcludeCols[j])
                                    {
                                        blnExists = true;
                                    }
                                }
                            }

                            // Key columns take their value from the caller's override when it is
                            // non-empty, otherwise from the row. Setting blnExists afterwards
                            // stops the type-based branch below from writing the same column a
                            // second time.
                            for (int I = 0; I < keyCount; I++)
                            {
                                if (!blnExists)
                                {
                                    if (dc.ColumnName == rsKeyCols[I])
                                    {
                                        if (rsKeyColDataType[I] == sNum || rsKeyColDataType[I] == sDecCol || rsKeyColDataType[I] == sDblCol)
                                        {

                                            if (rsKeyColValues[I] == "")
                                            {
                                                rsSql[riRowCount] = rsSql[riRowCount] + NumericLiteral(Convert.ToString(dr[rsKeyCols[I]], CultureInfo.InvariantCulture).Trim()) + ", ";
                                            }
                                            if (rsKeyColValues[I] != "")
                                            {
                                                rsSql[riRowCount] = rsSql[riRowCount] + NumericLiteral(rsKeyColValues[I]) + ", ";
                                            }
                                        }

                                        if (rsKeyColDataType[I] == sDateCol || rsKeyColDataType[I] == sStr)
                                        {
                                            if (rsKeyColValues[I] == "")
                                            {
                                                rsSql[riRowCount] = rsSql[riRowCount] + "N'" + CompileSQL(dr[rsKeyCols[I]].ToString().Trim()) + "', ";
                                            }
                                            if (rsKeyColValues[I] != "")
                                            {
                                                rsSql[riRowCount] = rsSql[riRowCount] + "N'" + CompileSQL(rsKeyColValues[I]) + "', ";
                                            }
                                        }
                                        blnExists = true;
                                    }
                                }
                            }

                            if (dc.ColumnName == "ROW_STATUS")
                            {
                                blnExists = true;
                            }

                            if (!blnExists)
                            {
                                // Unlike the UPDATE branch, INSERT also formats Int64 and Int16
                                // columns. It uses the same blank-to-null rule with invariant
                                // formatting.
                                if (dc.DataType.ToString() == sNum || dc.DataType.ToString() == sDecCol || dc.DataType.ToString() == sDblCol || dc.DataType.ToString() == sByteCol
                                    || dc.DataType.ToString() == sLongCol || dc.DataType.ToString() == sShortCol)
                                {
                                    rsSql[riRowCount] = rsSql[riRowCount] + (dr[dc.ColumnName].ToString().Trim() == "" ? "null" : Convert.ToString(dr[dc.ColumnName], CultureInfo.InvariantCulture).Trim()) + ", ";
                                }

                                if (dc.DataType.ToString() == sBoolCol)
                                {
                                    // Booleans become 1 or 0, and an empty value becomes null.
                                    rsSql[riRowCount] = rsSql[riRowCount] + (dr[dc.ColumnName].ToString() == "" ? "null" : (Convert.ToBoolean(dr[dc.ColumnName]) ? "1" : "0")) + ", ";
                                }

                                if (dc.DataType.ToString() == sStr)
                                {
                                    if (dc.ColumnName == "TASK_NAME")
                                    {
                                        if (dr[dc.ColumnName].ToString() != "N'" && dr[dc.ColumnName].ToString().Trim().Length > 254)
                                        {
                                            rsSql[riRowCount] = rsSql[riRowCount] + (CompileSQL(dr[dc.ColumnName].ToString().Trim()) == ""
                                                    ? "null" : "N'" + CompileSQL(dr[dc.ColumnName].ToString().Trim().Substring(0, 254)) + "'") + ", ";
                                        }
                                        else
                                        {
                                            rsSql[riRowCount] = rsSql[riRowCount] + (CompileSQL(dr[dc.ColumnName].ToString().Trim()) == ""
                                                    ? "null" : "N'" + CompileSQL(dr[dc.ColumnName].ToString().Trim()) + "'") + ", ";
                                        }
                                    }
                                    else
                                    {
                                        rsSql[riRowCount] = rsSql[riRowCount] + (CompileSQL(dr[dc.ColumnName].ToString().Trim()) == "" ? "null"
                                                     : "N'" + CompileSQL(dr[dc.ColumnName].ToString().Trim()) + "'") + ", ";
                                    }
                                }

                                if (dc.DataType.ToString() == sDateCol)
                                {
                                    sDate = dr[dc.ColumnName].ToString();
                                    // The same date pattern as the UPDATE branch, but the literal
                                    // carries an N prefix here.
                                    rsSql[riRowCount] = rsSql[riRowCount] + (sDate == "" ? "null" : "N'" +
                                                          Convert.ToDateTime(sDate).ToString("yyyy/MMM/dd HH:mm",
                                                          CultureInfo.CreateSpecificCulture("en-US")) + "'") + ", ";
                                }
                            }
                        }
                        // Replaces the final ", " with the closing parenthesis of the values list.
                        rsSql[riRowCount] = rsSql[riRowCount].Substring(0, rsSql[riRowCount].Length - 2) + ")";
                        riRowCount = riRowCount + 1;
                    }


                    if (dr["ROW_STATUS"].ToString() == "D")
                    {
                        rsSql[riRowCount] = "delete from " + rsTable + " where ";

                        for (int I = 0; I < keyCount; I++)
                        {
                            // For WF_TEAM_RES_DET and WF_TEAM_CC_RES_DET, the GROUP_CODE key is
                            // left out of the WHERE clause, so the delete matches on the remaining
                            // keys only. With keys TEAM_ID and GROUP_CODE, only TEAM_ID is tested.
                            if ((rsTable != "WF_TEAM_RES_DET" || rsKeyCols[I] != "GROUP_CODE") && (rsTable != "WF_TEAM_CC_RES_DET" || rsKeyCols[I] != "GROUP_CODE"))
                            {
                                rsSql[riRowCount] = rsSql[riRowCount] + " " + rsKeyCols[I] + " = ";

                                if (rsKeyColDataType[I] == sNum || rsKeyColDataType[I] == sDecCol || rsKeyColDataType[I] == sDblCol)
                                {
                                    if (rsKeyColValues[I] == "")
                                    {
                                        rsSql[riRowCount] = rsSql[riRowCount] + NumericLiteral(Convert.ToString(dr[rsKeyCols[I]], CultureInfo.InvariantCulture).Trim()) + " and ";
                                    }
                                    if (rsKeyColValues[I] != "")
                                    {
                                        rsSql[riRowCount] = rsSql[riRowCount] + NumericLiteral(rsKeyColValues[I]) + " and ";
                                    }
                                }
                                if (rsKeyColDataType[I] == sDateCol || rsKeyColDataType[I] == sStr)
                                {
                                    if (rsKeyColValues[I] == "")
                                    {
                                        rsSql[riRowCount] = rsSql[riRowCount] + "N'" + CompileSQL(dr[rsKeyCols[I]].ToString().Trim()) + "' and ";
                                    }
                                    if (rsKeyColValues[I] != "")
                                    {
                                        rsSql[riRowCount] = rsSql[riRowCount] + "N'" + CompileSQL(rsKeyColValues[I]) + "' and ";
                                    }
                                }
                            }
                        }

                        // Removes the trailing " and ", as in the UPDATE branch.
                        rsSql[riRowCount] = rsSql[riRowCount].Substring(0, rsSql[riRowCount].Length - 5);
                        riRowCount = riRowCount + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing column, a bad date or a rejected numeric key,
                // ends all processing. The message is returned through rsErr.
                rsErr = ex.Message;
                liRetVal = -1;
                return liRetVal;
            }

            liRetVal = 1;
            return liRetVal;
        }

		/// <summary>
		/// Removes every '|' and doubles each single quote so the text can sit inside a quoted
		/// literal. For example, "a|b'c " becomes "ab''c".
		/// </summary>
		private static string CompileSQL(string vsInput) 
		{ 
			return vsInput.Replace("|","").Replace("'","''").Trim();
		} 

		/// <summary>
		/// Accepts only text that parses with the invariant culture as a finite double: a sign, a
		/// decimal point and an exponent are allowed, but thousands separators are not. The trimmed
		/// input is returned unchanged rather than reformatted, so "1e3" stays "1e3". Empty text,
		/// "12,5", NaN and infinity throw FormatException.
		/// </summary>
		private static string NumericLiteral(string vsInput)
		{
			double dValue;
			if (!double.TryParse(vsInput, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue)
				|| double.IsNaN(dValue) || double.IsInfinity(dValue))
			{
				throw new FormatException("Invalid numeric value: " + vsInput);
			}
			return vsInput.Trim();
		}
	}
} //namespace
