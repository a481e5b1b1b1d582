using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace Shared
{
	public partial class Tools
	{
		#region Public Functions

		public void Localize(Enumerators.FormID UserInterfaceID, string sControl, int iControlState, ref string sCaption)
		{
			try
			{
				string sFormID = "FORM_ID";
				string sControlName = Enumerators.TableFields.CTRL_NAME.ToString();
				string sControlText = Enumerators.TableFields.CTRL_TEXT.ToString();

				// The file is read on every call; nothing is cached.
				string sFilePath = Application.StartupPath + "\\Localization.XML";
				DataSet oDs = new DataSet();
				oDs.ReadXml(sFilePath);

				if (oDs != null && oDs.Tables.Count > 1)
				{
					if (oDs.Tables[0].Rows.Count > 0)
					{
						// sControl sits inside single quotes in the filter, so it must not contain
						// a quote. Such a name makes Select throw, and the caption stays as it was
						// passed in.
						DataRow[] oDRows = oDs.Tables[0].Select(sFormID + " = " + ((int)UserInterfaceID).ToString() + " AND " + sControlName + " = '" + sControl + "' AND CTRL_STATE=" + iControlState.ToString());
						if (oDRows.Length > 0)
						{
							sCaption = oDRows[0][sControlText].ToString();
						}
						else
						{
							// No matching row blanks the caption. A missing file, fewer than two
							// tables or an empty first table leave it untouched.
							sCaption = "";
						}
					}
				}
			}
			catch
			{
				// In case of exceptions, Retain with default value
			}
		}

		public int CreatePDFOnDemand(string vsFilePath, int viFileId, string vsUserName, ref string rsOutputPDFPath, ref int riQueId, int riProcessPrioritySequenceNumber, ref string rsErr)
		{
			int iRet = -1;
			try
			{
				// Credentials are copied to the proxy only when it has none, so credentials
				// already set on it are kept.
				if (this.oTools.Credentials == null && this.oCredentials != null)
					this.oTools.Credentials = this.oCredentials;

				iRet = this.oTools.CreatePDFOnDemand(vsFilePath, viFileId, vsUserName, ref rsOutputPDFPath, ref riQueId, riProcessPrioritySequenceNumber, ref rsErr);
				// FAILED is turned into an exception so it reaches the shared catch. Any other
				// return code is passed back unchanged.
				if (iRet == (int)Enumerators.Error.FAILED)
					throw new Exception(rsErr);
			}
			catch (Exception ex)
			{
				rsErr = rsErr + ex.Message;
				iRet = -1;
			}
			return iRet;
		}

		#endregion

		#region General Functions

		/// <summary>
		/// Function to replace the \r and \n escape sequences with line breaks
		/// </summary>
		/// <param name="sText"></param>
		/// <returns></returns>
		private string FormatForCR(string sText)
		{
			int iStart = 0;
			string sValue = "";
			try
			{
				sValue = sText;
				if (sValue != "")
				{
					if (sValue.Contains(@"\") == true)
					{
						iStart = 0;
						while (sValue.Length > iStart && sValue.IndexOf(@"\", iStart) > -1)
						{
							iStart = sValue.IndexOf(@"\", iStart);
							if (iStart > -1 && sValue.Substring(iStart + 1, 1) == "r")
							{
								// Handles backslash sequences written as literal text, not real
								// control characters. "\r" is taken to start "\r\n", and its four
								// characters become one line break, so "a\r\nb" gives "a", a
								// newline, then "b". The text after each replacement is trimmed.
								sValue = sValue.Substring(0, iStart) + "\n" + sValue.Substring(iStart + 4).Trim();

							}
							else if (iStart > -1 && sValue.Substring(iStart + 1, 1) == "n" && sValue.Length > iStart + 2 && sValue.Substring(iStart + 1, 2) == "n" + @"\")
							{
								// "\n\" becomes two line breaks and four characters are dropped,
								// so "a\n\nb" gives "a", two newlines, then "b".
								sValue = sValue.Substring(0, iStart) + "\n\n" + sValue.Substring(iStart + 4).Trim();
							}
							else if (iStart > -1 && sValue.Substring(iStart + 1, 1) == "n")
							{
								// A lone "\n" is two characters replaced by one line break. Other
								// backslashes are passed over and kept.
								sValue = sValue.Substring(0, iStart) + "\n" + sValue.Substring(iStart + 2).Trim();
							}
							iStart++;
						}
					}
				}
				return sValue;
			}
			catch
			{
				// Any exception returns the input unchanged. One example is a backslash at the
				// very end, where Substring runs past the string.
				return sText;
			}
		}

		/// <summary>
		/// Function to read the upload mode and chunk size 
		/// </summary>
		private UploadDetails GetFileUploadDetails()
		{
			string sErr = string.Empty;
			string[] sSQLs = new string[2];
			DataSet oDsLocal = new DataSet();
			UploadDetails oUploadDetails = new UploadDetails();

			// -1 means the local server is not known. The database is skipped only when both ids
			// are set and equal.
			if (this.iLocalServerID != -1 && (this.iLocalServerID == this.iLogOnServerID))
			{
				// Same server, no need to check anything for upload details !
				oUploadDetails.FileUploadMode = 0;
				oUploadDetails.ChunkSize = 100;
				return oUploadDetails;
			}

			// The two queries fill Tables[0] and Tables[1] in this order.
			sSQLs[0] = "*, SELECT FILE_UPLOAD_MODE FROM USER_MSTR WHERE LOGIN_NAME = N'" + this.CompileSQL(this.LoginName) + "'";
			sSQLs[1] = "*, SELECT FILE_CHUNK_SIZE FROM SYS_CONFIG";

			// There is no catch here. A GetData failure, missing or empty values and non-numeric
			// values all throw to the caller.
			if (this.GetData(this.Native, sSQLs, ref oDsLocal, ref sErr) < 1) throw new Exception(sErr);

			// An empty value in either column counts as failure; it is not replaced by a default.
			if (oDsLocal == null || oDsLocal.Tables.Count == 0 || oDsLocal.Tables[0].Rows.Count == 0 ||
				oDsLocal.Tables[1].Rows.Count == 0 || oDsLocal.Tables[0].Rows[0]["FILE_UPLOAD_MODE"].ToString().Equals(string.Empty) ||
				oDsLocal.Tables[1].Rows[0]["FILE_CHUNK_SIZE"].ToString().Equals(string.Empty)) throw new Exception("Failed to get file upload details from server");

			oUploadDetails.FileUploadMode = Convert.ToInt32(oDsLocal.Tables[0].Rows[0]["FILE_UPLOAD_MODE"].ToString());
			oUploadDetails.ChunkSize = Convert.ToInt32(oDsLocal.Tables[1].Rows[0]["FILE_CHUNK_SIZE"].ToString());

			return oUploadDetails;
		}

		/// <summary>
		/// Only KeyPress is filtered, so pasted text is not checked. Digits 0-9, backspace, space
		/// and, with bAllowDecimal, '.' pass; any other key is replaced by character 0 so it is not
		/// typed.
		/// </summary>
		public static void AllowOnlyNumbersOnKeyPress(Object sender, KeyPressEventArgs e, bool bAllowDecimal)
		{
			string sChar = e.KeyChar.ToString();
			int iResult = -1;

			try
			{
				if (sChar == "\b" || sChar == " ")
				{
					return;
				}

				// for decimal pressed
				if (bAllowDecimal)
				{
					// Every '.' passes, so this check does not stop a second decimal point.
					if (sChar == ".")
					{
						return;
					}
				}

				// for numbers pressed
				if (int.TryParse(sChar, out iResult) == false)
					e.KeyChar = Convert.ToChar(0);

				sChar = null;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Function to write operations to the application log.
		/// </summary>
		/// <param name="eLogOperation">Log operation</param>
		/// <param name="eObject">Object type</param>
		/// <param name="iObject_ID">File / Folder ID</param>
		/// <param name="iRevision_No">Associated Revision No.</param>
		/// <param name="iGenoKey">Geno key - only for Geno definition properties update</param>
		/// <param name="sErr">Error message</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(Enumerators.LogOperations eLogOperation, Enumerators.Objects eObject, int iObject_ID, int iRevision_No, int iGenoKey, int iSubMaster, string sComments, ref string sErr)
		{
			// Operations on the four object types below are skipped, except GenealogyCreation and
			// ManageGenoDefProperties, which are always written. Four int values after eObject
			// select this overload; five select the routing overload.
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			string sDate = string.Empty;

			int iRetVal = -1;

			try
			{
				// Genealogy creation and Geno definition property updates are always logged,
				// other operations on WBS/Task/Document/Transmittal are not logged here
				if (eLogOperation != Enumerators.LogOperations.GenealogyCreation && eLogOperation != Enumerators.LogOperations.ManageGenoDefProperties
					&& (eObject == Enumerators.Objects.WorkBreakdownStructure || eObject == Enumerators.Objects.Task || eObject == Enumerators.Objects.Document
					|| eObject == Enumerators.Objects.Transmittal))
				{
					// A skipped entry still returns SUCCESS, so callers cannot tell it from a
					// written one.
					return (int)Enumerators.Error.SUCCESS;
				}

				// Get Server Date
				iRetVal = GetDate(ref sDate, ref sErr);
				// LOG_TIME comes from the server's clock, not the client's. A GetDate failure is
				// returned as it is, and nothing is written.
				if (iRetVal != 1) return iRetVal;

				// The column list and value list must stay in the same order. Text goes through
				// CompileSQL inside N'' literals, and numbers are written as digits.
				sSQL[0] = " INSERT INTO OPERATION_LOG"
								+ "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID, REVISION_NO, "
								+ "  LOGIN_NAME, LOG_TIME, DESCRIPTION,GENO_KEY,SUBMASTER_ID,IP_ADDRESS)"
								+ " VALUES"
								+ "(" + ((int)eLogOperation).ToString() + "," + ((int)eObject).ToString() + "," + iObject_ID.ToString() + "," + iRevision_No.ToString()
								+ ", N'" + this.CompileSQL(this.LoginName) + "', N'" + sDate + "',N'" + CompileSQL(sComments) + "'," + iGenoKey.ToString() + "," + iSubMaster.ToString() + ",N'" + this.sIpAddress + "')";
				iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}

			return iRetVal;
		}

		/// <summary>
		/// Function to write operations to the application log.
		/// </summary>
		/// <param name="eLogOperation">Log operation</param>
		/// <param name="eObject">Object type</param>
		/// <param name="iObject_ID">File / Folder ID</param>
		/// <param name="iRevision_No">Associated Revision No.</param>
		/// <param name="iVersion_No">Associated Version No.</param>
		/// <param name="sErr">Error message</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(Enumerators.LogOperations eLogOperation, Enumerators.Objects eObject, int iObject_ID, int iRevision_No, int iVersion_No,
					string sComments, ref string sErr)
		{
			// SendMail is always written, while other operations on the four object types are
			// skipped but still return SUCCESS. Three ints and one string select this overload. A
			// second string selects the TRANSMITTAL_STATUS overload, and an int after the string
			// selects the WBS one.
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			string sDate = string.Empty;

			int iRetVal = -1;

			try
			{
				// Send Mail is always logged,
				// other operations on WBS/Task/Document/Transmittal are not logged here
				if (eLogOperation != Enumerators.LogOperations.SendMail &&
					(eObject == Enumerators.Objects.WorkBreakdownStructure || eObject == Enumerators.Objects.Task || eObject == Enumerators.Objects.Document
					|| eObject == Enumerators.Objects.Transmittal))
				{
					return (int)Enumerators.Error.SUCCESS;
				}

				// Get Server Date
				iRetVal = GetDate(ref sDate, ref sErr);
				if (iRetVal != 1) return iRetVal;

				sSQL[0] = " INSERT INTO OPERATION_LOG"
							 + "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID, REVISION_NO, VERSION_NO, "
							 + " LOGIN_NAME, LOG_TIME, DESCRIPTION,IP_ADDRESS)"
							 + " VALUES"
							 + "(" + ((int)eLogOperation).ToString() + "," + ((int)eObject).ToString() + "," + iObject_ID.ToString() + "," + iRevision_No.ToString()
							 + "," + iVersion_No.ToString() + ",N'" + this.CompileSQL(this.LoginName) + "', N'" + sDate + "',N'" + CompileSQL(sComments) + "' , "
							 + " N'" + this.sIpAddress + "')";
				iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}

			return iRetVal;
		}

		/// <summary>
		/// Function to write operations to the application log.
		/// </summary>
		/// <param name="eLogOperation">Log operation</param>
		/// <param name="iObject_ID">File ID</param>
		/// <param name="iRevision_No">Associated Revision No.</param>
		/// <param name="sErr">Error message</param>
		/// <param name="iRelObjID">Related Object Id</param>
		/// <param name="eRelObjType">Related Object Type</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(Enumerators.LogOperations eLogOperation, int iObject_ID, int iRevision_No,
					string sComments, int iRelObjID, Enumerators.Objects eObject, ref string sErr)
		{
			// OBJECT_TYPE is always written as 1 and VERSION_NO as 0. eObject is stored as
			// RELATED_OBJ_TYPE, yet the skip test also checks it, so a related object of one of
			// the four types suppresses the entry.
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			string sDate = string.Empty;

			int iRetVal = -1;

			// Only this overload clears sErr on entry.
			sErr = string.Empty;

			try
			{
				// Operations on WBS/Task/Document/Transmittal are not logged here
				if (eObject == Enumerators.Objects.WorkBreakdownStructure || eObject == Enumerators.Objects.Task || eObject == Enumerators.Objects.Document
						|| eObject == Enumerators.Objects.Transmittal)
				{
					return (int)Enumerators.Error.SUCCESS;
				}

				// Get Server Date
				iRetVal = GetDate(ref sDate, ref sErr);
				if (iRetVal != 1) return iRetVal;

				sSQL[0] = " INSERT INTO OPERATION_LOG"
							 + "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID, REVISION_NO, VERSION_NO, "
							 + " LOGIN_NAME, LOG_TIME, DESCRIPTION,RELATED_OBJ_ID,RELATED_OBJ_TYPE,IP_ADDRESS)"
							 + " VALUES"
							 + "(" + ((int)eLogOperation).ToString() + ",1," + iObject_ID.ToString() + "," + iRevision_No.ToString()
							 + ",0,N'" + this.CompileSQL(this.LoginName) + "', N'" + sDate + "',N'" + CompileSQL(sComments) + "'," + iRelObjID.ToString()
							 + "," + ((int)eObject).ToString() + " , N'" + this.sIpAddress + "')";
				iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}

			return iRetVal;
		}

		/// <summary>
		/// Function to write operations to the application log.
		/// </summary>
		/// <param name="eLogOperation">Log operation</param>
		/// <param name="eObject">Object type</param>
		/// <param name="iObject_ID">File / Folder ID</param>
		/// <param name="iRevision_No">Associated Revision No.</param>
		/// <param name="iVersion_No">Associated Version No.</param>
		/// <param name="iAssociated_DocID">Associated Document Id.</param>
		/// <param name="sAssociation_Type">AssociationType (CAD/Markup)</param>
		/// <param name="sErr">Error message</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(Enumerators.LogOperations eLogOperation, Enumerators.Objects eObject, int iObject_ID, int iRevision_No,
					int iVersion_No, int iAssociated_DocID, string sAssociation_Type, string sComments, ref string sErr)
		{
			// Four ints followed by two strings select this overload; three ints with two strings
			// select the TRANSMITTAL_STATUS one.
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			string sDate = string.Empty;

			int iRetVal = -1;

			try
			{
				// Operations on WBS/Task/Document/Transmittal are not logged here
				if (eObject == Enumerators.Objects.WorkBreakdownStructure || eObject == Enumerators.Objects.Task || eObject == Enumerators.Objects.Document
					|| eObject == Enumerators.Objects.Transmittal)
				{
					return (int)Enumerators.Error.SUCCESS;
				}

				// Get Server Date
				iRetVal = GetDate(ref sDate, ref sErr);
				if (iRetVal != 1) return iRetVal;

				// iAssociated_DocID is written as a quoted N'' literal rather than as a bare
				// number.
				sSQL[0] = " INSERT INTO OPERATION_LOG"
							+ "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID, REVISION_NO, VERSION_NO, "
							+ " LOGIN_NAME, LOG_TIME, DESCRIPTION,ASSOC_DOCID,ASSOC_TYPE,IP_ADDRESS)"
							+ " VALUES"
							+ "(" + ((int)eLogOperation).ToString() + "," + ((int)eObject).ToString() + "," + iObject_ID.ToString() + "," + iRevision_No.ToString()
							+ "," + iVersion_No.ToString() + ",N'" + this.CompileSQL(this.LoginName) + "', N'" + sDate + "',N'" + CompileSQL(sComments) + "',"
							+ "N'" + iAssociated_DocID.ToString() + "',N'"
							+ CompileSQL(sAssociation_Type) + "',N'" + sIpAddress + "')";
				iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}

			return iRetVal;
		}

		/// <summary>
		/// Function to write operations to the application log.
		/// </summary>
		/// <param name="eLogOperation">Log operation</param>
		/// <param name="eObject">Object type</param>
		/// <param name="iObject_ID">File / Folder ID</param>
		/// <param name="iRevision_No">Associated Revision No.</param>
		/// <param name="iVersion_No">Associated Version No.</param>
		/// <param name="iRoutingID">Associated Routing Id.</param>
		/// <param name="iRoutingSubID">Associated Routing Sub ID.</param>
		/// <param name="sErr">Error message</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(Enumerators.LogOperations eLogOperation, Enumerators.Objects eObject, int iObject_ID,
					int iRoutID, int iRoutSubID, int iRevision_No, int iVersion_No, string sComments, ref string sErr)
		{
			// The routing ids come right after iObject_ID, before revision and version, and the
			// statement writes them in that position too.
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			string sDate = string.Empty;

			int iRetVal = -1;

			try
			{
				// Operations on WBS/Task/Document/Transmittal are not logged here
				if (eObject == Enumerators.Objects.WorkBreakdownStructure || eObject == Enumerators.Objects.Task || eObject == Enumerators.Objects.Document
					|| eObject == Enumerators.Objects.Transmittal)
				{
					return (int)Enumerators.Error.SUCCESS;
				}

				// Get Server Date
				iRetVal = GetDate(ref sDate, ref sErr);
				if (iRetVal != 1) return iRetVal;

				sSQL[0] = " INSERT INTO OPERATION_LOG"
							+ "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID,ROUTING_ID,ROUTING_SUB_ID, REVISION_NO, VERSION_NO, "
							+ " LOGIN_NAME, LOG_TIME, DESCRIPTION,IP_ADDRESS)"
							+ " VALUES"
							+ "(" + ((int)eLogOperation).ToString() + "," + ((int)eObject).ToString() + "," + iObject_ID.ToString() + ","
							+ iRoutID.ToString() + "," + iRoutSubID.ToString() + ","
							+ iRevision_No.ToString() + "," + iVersion_No.ToString()
							+ ",N'" + this.CompileSQL(this.LoginName) + "', N'" + sDate + "',N'" + CompileSQL(sComments) + "',N'" + sIpAddress + "')";
				iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}

			return iRetVal;
		}

		/// <summary>
		/// Function to write operations to the application log for the multiple related files from the multple object list received.
		/// </summary>
		/// <param name="oDtLogDetails">Contains Operation, Object Types & ID's for creating file operation</param>
		/// <param name="sErr">Error message</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(DataTable oDtLogDetails, ref string sErr)
		{
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			System.Collections.ArrayList oSqlArrayList = new System.Collections.ArrayList();
			string sSql = string.Empty;
			string sDate = string.Empty;
			int iRetVal = -1;
			int iRevNo = 0;
			int iVersNo = 0;

			bool bRevisionNoPresent = false;
			bool bVersionNoPresent = false;

			try
			{
				// A null or empty table returns -1 and leaves sErr untouched.
				if (oDtLogDetails == null || oDtLogDetails.Rows.Count == 0)
				{
					return iRetVal;
				}

				// REVISION_NO and VERSION_NO are optional and default to 0. OPERATIONS, OBJECTS,
				// OBJECT_ID, COMMENTS, RELATED_OBJECTS and TRANS_STATUS must exist, or the whole
				// batch fails. This overload applies no object type filter.
				if (oDtLogDetails.Columns.Contains(Enumerators.TableFields.REVISION_NO.ToString())) bRevisionNoPresent = true;
				if (oDtLogDetails.Columns.Contains(Enumerators.TableFields.VERSION_NO.ToString())) bVersionNoPresent = true;

				// Get Server Date     
				iRetVal = GetDate(ref sDate, ref sErr);
				// One server date serves the whole batch, so every row gets the same LOG_TIME.
				if (iRetVal != 1) return iRetVal;

				foreach (DataRow oRow in oDtLogDetails.Rows)
				{
					// A present but empty REVISION_NO or VERSION_NO converts "" and throws
					// FormatException, which fails the whole batch.
					iRevNo = bRevisionNoPresent ? Convert.ToInt32(oRow["REVISION_NO"].ToString()) : 0;
					iVersNo = bVersionNoPresent ? Convert.ToInt32(oRow["VERSION_NO"].ToString()) : 0;

					sSql = " INSERT INTO OPERATION_LOG"
							+ "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID, REVISION_NO, VERSION_NO, "
							+ " LOGIN_NAME, LOG_TIME, DESCRIPTION,RELATED_OBJECTS,TRANSMITTAL_STATUS, IP_ADDRESS)"
							+ " VALUES"
							+ "(" + Convert.ToInt32(oRow["OPERATIONS"].ToString()).ToString() + "," + Convert.ToInt32(oRow["OBJECTS"].ToString()).ToString()
							+ "," + Convert.ToInt32(oRow["OBJECT_ID"].ToString()).ToString()
							+ "," + iRevNo.ToString() + "," + iVersNo.ToString()
							+ ",N'" + this.CompileSQL(this.LoginName) + "', N'" + sDate + "',N'" + CompileSQL(oRow["COMMENTS"].ToString())
							+ "',N'" + CompileSQL(oRow["RELATED_OBJECTS"].ToString()) + "',N'" + CompileSQL(oRow["TRANS_STATUS"].ToString())
							+ "',N'" + this.sIpAddress + "')";

					oSqlArrayList.Add(sSql);
				}

				if (oSqlArrayList.Count > 0)
				{
					sSQL = new string[oSqlArrayList.Count];
					sOutResult = new string[oSqlArrayList.Count];

					oSqlArrayList.CopyTo(sSQL);

					// All inserts are passed to ExecuteSQL in a single call.
					iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
				}
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}

			return iRetVal;
		}

		/// <summary>
		/// Function to write operations to the application log.
		/// </summary>
		/// <param name="eLogOperation">Log operation</param>
		/// <param name="eObject">Object type</param>
		/// <param name="iObject_ID">File / Folder ID</param>
		/// <param name="iRevision_No">Associated Revision No.</param>
		/// <param name="iVersion_No">Associated Version No.</param>
		/// <param name="sErr">Error message</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(Enumerators.LogOperations eLogOperation, Enumerators.Objects eObject, int iObject_ID, int iRevision_No, int iVersion_No,
					string sComments, string sTransStatus, ref string sErr)
		{
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			string sDate = string.Empty;

			int iRetVal = -1;

			try
			{
				// Operations on WBS/Task/Document/Transmittal are not logged here
				if (eObject == Enumerators.Objects.WorkBreakdownStructure || eObject == Enumerators.Objects.Task || eObject == Enumerators.Objects.Document
					|| eObject == Enumerators.Objects.Transmittal)
				{
					return (int)Enumerators.Error.SUCCESS;
				}

				// Get Server Date
				iRetVal = GetDate(ref sDate, ref sErr);
				if (iRetVal != 1) return iRetVal;

				sSQL[0] = " INSERT INTO OPERATION_LOG"
							+ "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID, REVISION_NO, VERSION_NO, "
							+ " LOGIN_NAME, LOG_TIME, DESCRIPTION,TRANSMITTAL_STATUS,IP_ADDRESS)"
							+ " VALUES"
							+ "(" + ((int)eLogOperation).ToString() + "," + ((int)eObject).ToString() + "," + iObject_ID.ToString() + "," + iRevision_No.ToString()
							+ "," + iVersion_No.ToString() + ",N'" + this.CompileSQL(this.LoginName) + "', N'" + sDate + "',N'" + CompileSQL(sComments) + "',N'" + CompileSQL(sTransStatus) + "',N'" + sIpAddress + "')";
				iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}
			return iRetVal;
		}

		/// <summary>
		/// Function to write operations to the application log.
		/// </summary>
		/// <param name="eLogOperation">Log operation</param>
		/// <param name="eObject">Object type</param>
		/// <param name="iObject_ID">File / Folder ID</param>
		/// <param name="iRevision_No">Associated Revision No.</param>
		/// <param name="iVersion_No">Associated Version No.</param>
		/// <param name="iWbsRev_No">Associated Wbs Revision No.</param>
		/// <param name="sErr">Error message</param>
		/// <returns>Returns -1.0 for Failure, 1.0 for Success</returns>
		public int WriteLog(Enumerators.LogOperations eLogOperation, Enumerators.Objects eObject, int iObject_ID, int iRevision_No, int iVersion_No,
					string sComments, int iWbsRev_No, ref string sErr)
		{
			string[] sSQL = new string[1];
			string[] sOutResult = new string[1];
			string sDate = string.Empty;

			int iRetVal = -1;

			try
			{
				// Operations on WBS/Task/Document/Transmittal are not logged here
				if (eObject == Enumerators.Objects.WorkBreakdownStructure || eObject == Enumerators.Objects.Task || eObject == Enumerators.Objects.Document
					|| eObject == Enumerators.Objects.Transmittal)
				{
					return (int)Enumerators.Error.SUCCESS;
				}

				// Get Server Date
				iRetVal = GetDate(ref sDate, ref sErr);
				if (iRetVal != 1) return iRetVal;

				sSQL[0] = " INSERT INTO OPERATION_LOG"
							 + "(OPERATION_TYPE, OBJECT_TYPE, OBJECT_ID, REVISION_NO, VERSION_NO, "
							 + " LOGIN_NAME, LOG_TIME, DESCRIPTION,WBS_REV_NO,IP_ADDRESS)"
							 + " VALUES"
							 + "(" + ((int)eLogOperation).ToString() + "," + ((int)eObject).ToString() + "," + iObject_ID.ToString() + "," + iRevision_No.ToString()
							 + "," + iVersion_No.ToString() + ",N'" + this.CompileSQL(this.LoginName) + "',N'" + sDate + "',N'" + CompileSQL(sComments) + "'"
							 + "," + iWbsRev_No.ToString() + ",N'"
							 + sIpAddress + "' )";
				iRetVal = this.ExecuteSQL(this.Native, sSQL, ref sOutResult, ref sErr);
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}

			return iRetVal;
		}

		public int GetServerMachineName(ref string sMachineName, ref string sPluginPath, ref string sErr)
		{
			int iRetVal = -1;
			string sEncryptedMachineName = string.Empty;
			string sEncryptedPluginPath = string.Empty;

			try
			{
				if (this.oTools.Credentials == null && this.oCredentials != null)
					this.oTools.Credentials = this.oCredentials;

				iRetVal = this.oTools.GetServerDetails(ref sEncryptedMachineName, ref sEncryptedPluginPath);
				// When the call fails, the machine-name value is used as the error text.
				if (iRetVal != (int)Enumerators.Error.SUCCESS) throw new Exception(sEncryptedMachineName);

				// Each value arrives encrypted and is decrypted separately, and either failure
				// aborts.
				iRetVal = Cryptography.Decrypt_String(sEncryptedMachineName, ref sMachineName, ref sErr);
				if (iRetVal != (int)Enumerators.Error.SUCCESS) throw new Exception(sErr);

				iRetVal = Cryptography.Decrypt_String(sEncryptedPluginPath, ref sPluginPath, ref sErr);
				if (iRetVal != (int)Enumerators.Error.SUCCESS) throw new Exception(sErr);

				// Trim the null characters from the instance
				sPluginPath = sPluginPath.Replace("\0", "");
				sMachineName = sMachineName.Replace("\0", "");

				iRetVal = (int)Enumerators.Error.SUCCESS;
			}
			catch (Exception e)
			{
				sErr = e.Message;
				// Only sMachineName is cleared on failure; sPluginPath may already hold a
				// decrypted value.
				sMachineName = string.Empty;
				iRetVal = (int)Enumerators.Error.FAILED;
			}
			return iRetVal;
		}

		/// <summary>
		/// Function to get the local machine name and ip address
		/// </summary>
		/// <param name="sMachineIp">ip address of the local machine</param>
		/// <param name="sMachineName">name of the local machine</param>
		/// <param name="sErr">error message</param>
		/// <returns>returns -1 for failure, 1 for success</returns>
		public int GetMachineNameAndIp(ref string sMachineIp, ref string sMachineName, ref string sErr)
		{
			int iRetVal = (int)Enumerators.Error.SUCCESS;

			try
			{
				sMachineName = System.Environment.MachineName;
				System.Net.IPHostEntry machine = System.Net.Dns.GetHostByName(sMachineName);
				System.Net.IPAddress[] localIps = machine.AddressList;
				// Only the first resolved address is kept. An empty list throws and returns
				// FAILED, leaving sIpAddress unchanged.
				sMachineIp = localIps[0].ToString();

				// Every WriteLog insert writes this value into IP_ADDRESS.
				sIpAddress = sMachineIp;
			}
			catch (Exception e)
			{
				iRetVal = (int)Enumerators.Error.FAILED;
				sErr = e.Message;
			}
			return iRetVal;
		}

		/// <summary>
		/// Function to zip all the files of a folder and its sub folders
		/// </summary>
		/// <param name="sSourceFolder">Folder to be zipped</param>
		/// <param name="sZipFolderDestination">Path of the zip file to be created</param>
		/// <param name="sErr">Error message</param>
		/// <returns>returns -1 for failure, 1 for success</returns>
		public int ZipFolder(string sSourceFolder, string sZipFolderDestination, ref string sErr)
		{
			int iRetVal = -1;
			int iBufferSize = 1024;
			DataSet oDsFilesToZip = new DataSet();
			java.io.FileOutputStream oFileOut = null;
			java.util.zip.ZipOutputStream oZipOut = null;
			java.io.FileInputStream oFileIn = null;

			try
			{
				// All paths are collected first, so a failure while walking the folders returns
				// before an existing zip is deleted or a new one is created.
				iRetVal = this.ProcessDirectory(ref oDsFilesToZip, sSourceFolder, ref sErr);
				if (iRetVal < 1)
				{
					return iRetVal;
				}

				this.bIsCompleteProcess = false;
				this.ShowProgressBar = true;

				if (oDsFilesToZip != null && oDsFilesToZip.Tables.Count > 0 && oDsFilesToZip.Tables[0].Rows.Count > 0)
				{
					if (File.Exists(sZipFolderDestination))
					{
						File.Delete(sZipFolderDestination);
					}

					oFileOut = new java.io.FileOutputStream(sZipFolderDestination);
					oZipOut = new java.util.zip.ZipOutputStream(oFileOut);

					foreach (DataRow oRow in oDsFilesToZip.Tables[0].Rows)
					{
						string sFileName = oRow["FILE_NAME"].ToString();
						oFileIn = new java.io.FileInputStream(sFileName);
						// The entry name is the full path with the source folder text removed
						// wherever it occurs. For source C:\Data, the file C:\Data\sub\a.txt
						// becomes "\sub\a.txt", leading backslash included.
						java.util.zip.ZipEntry oZipEntry = new java.util.zip.ZipEntry(sFileName.Replace(sSourceFolder, ""));
						// For a newly opened file, available() normally equals the file length.
						oZipEntry.setSize(oFileIn.available());
						oZipOut.putNextEntry(oZipEntry);

						sbyte[] buffer = new sbyte[iBufferSize];
						int iBytesRead;
						while ((iBytesRead = oFileIn.read(buffer)) >= 0)
						{
							oZipOut.write(buffer, 0, iBytesRead);
						}
						oZipOut.closeEntry();
						oFileIn.close();
					}
					oZipOut.close();
					oFileOut.close();

					iRetVal = (int)Enumerators.Error.SUCCESS;
				}
				else
				{
					// A folder tree without files produces no zip and fails with M_7495.
					sErr = WMsg.MsgManager.GetMessage("M_7495");
					iRetVal = (int)Enumerators.Error.FAILED;
				}
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}
			finally
			{
				if (oFileIn != null) oFileIn.close();
				try { if (oZipOut != null) oZipOut.close(); } catch { }
				try { if (oFileOut != null) oFileOut.close(); } catch { }
				// When bIsShowProgressBar is set, the progress bar and bIsCompleteProcess are left
				// for the caller to reset.
				if (!this.bIsShowProgressBar)
				{
					if (this.ShowProgressBar)
						this.ShowProgressBar = false;
					this.bIsCompleteProcess = true;
				}
			}
			return iRetVal;
		}

		/// <summary>
		/// Function to extract a zip file into a folder
		/// </summary>
		/// <param name="sSourceZipFile">Zip file to be extracted</param>
		/// <param name="sUnZipFolderDestination">Destination folder</param>
		/// <param name="sErr">Error message</param>
		/// <returns>returns -1 for failure, 1 for success</returns>
		public int UnZipFolder(string sSourceZipFile, string sUnZipFolderDestination, ref string sErr)
		{
			int iBytesRead;
			sbyte[] buffer = new sbyte[1024];
			string sEntryName = string.Empty;
			int iRetVal = -1;
			java.io.FileInputStream oFileIn = null;
			java.util.zip.ZipInputStream oZipIn = null;
			java.io.FileOutputStream oFileOut = null;

			try
			{
				oFileIn = new java.io.FileInputStream(sSourceZipFile);
				oZipIn = new java.util.zip.ZipInputStream(oFileIn);
				java.util.zip.ZipEntry oZipEntry;

				while ((oZipEntry = oZipIn.getNextEntry()) != null)
				{
					sEntryName = oZipEntry.getName();
					if (sEntryName != string.Empty)
					{
						// Only '\' is treated as a folder separator, matching the names ZipFolder
						// writes. A name whose only separator is at position 0, such as "\a.txt",
						// creates no folder and is written straight into the destination.
						int iIndex = sEntryName.LastIndexOf('\\');
						if (iIndex > 0)
						{
							// Every target path goes through GetZipEntryTargetPath, which throws
							// for an entry that resolves outside the destination. That aborts the
							// whole extraction with FAILED, and files already written are kept.
							string sDirectory = this.GetZipEntryTargetPath(sUnZipFolderDestination, sEntryName.Substring(0, iIndex));
							DirectoryInfo oDirInfo = new DirectoryInfo(sDirectory);
							if (!oDirInfo.Exists)
								oDirInfo.Create();
						}

						if (!oZipEntry.isDirectory())
						{
							oFileOut = new java.io.FileOutputStream(this.GetZipEntryTargetPath(sUnZipFolderDestination, sEntryName));
							while ((iBytesRead = oZipIn.read(buffer)) >= 0)
							{
								oFileOut.write(buffer, 0, iBytesRead);
							}
							oFileOut.close();
						}
					}
				}
				oZipIn.close();
				oFileIn.close();

				iRetVal = (int)Enumerators.Error.SUCCESS;
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}
			finally
			{
				try { if (oFileOut != null) oFileOut.close(); } catch { }
				if (oZipIn != null) oZipIn.close();
				if (oFileIn != null) oFileIn.close();
			}
			return iRetVal;
		}

		/// <summary>
		/// Resolves the path of a zip entry below the destination folder
		/// </summary>
		private string GetZipEntryTargetPath(string sBaseFolder, string sEntryName)
		{
			// Adding a trailing backslash to the base makes the prefix test compare whole folder
			// names. With base C:\Out, a target C:\Out2\a.txt does not start with C:\Out\ and is
			// rejected. The second test accepts an entry that resolves to the base folder itself.
			// Case is ignored, as it is in Windows paths.
			string sBase = Path.GetFullPath(sBaseFolder + "\\");
			string sTarget = Path.GetFullPath(sBaseFolder + "\\" + sEntryName);
			if (!sTarget.StartsWith(sBase, StringComparison.OrdinalIgnoreCase) &&
				!string.Equals(sTarget + "\\", sBase, StringComparison.OrdinalIgnoreCase))
				throw new IOException("Zip entry '" + sEntryName + "' is outside the destination folder");
			return sTarget;
		}

		/// <summary>
		/// Function to collect the files of a folder and its sub folders
		/// </summary>
		public int ProcessDirectory(ref DataSet oDsFilesToZips, string targetDirectory, ref string sErr)
		{
			int iRetVal = -1;

			try
			{
				// Each folder's files are listed before its subfolders, depth-first, and the walk
				// stops at the first failure. Folders without files add no row, so they do not
				// appear in the zip.
				string[] sFiles = Directory.GetFiles(targetDirectory);
				if (sFiles != null && sFiles.Length != 0)
				{
					foreach (string sFile in sFiles)
					{
						iRetVal = this.ProcessFile(ref oDsFilesToZips, sFile, ref sErr);
						if (iRetVal < 1)
						{
							return iRetVal;
						}
					}
				}

				string[] sSubDirectories = Directory.GetDirectories(targetDirectory);
				foreach (string sSubDirectory in sSubDirectories)
					if (this.ProcessDirectory(ref oDsFilesToZips, sSubDirectory, ref sErr) < 1) return (int)Enumerators.Error.FAILED;

				iRetVal = (int)Enumerators.Error.SUCCESS;
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}
			return iRetVal;
		}

		/// <summary>
		/// Function to add a file to the list of files to be zipped
		/// </summary>
		public int ProcessFile(ref DataSet oDsFilesToZips, string path, ref string sErr)
		{
			int iRetVal = -1;

			try
			{
				// The dataset is built on first use. A dataset passed in with tables must have a
				// FILE_NAME column in its first table, otherwise adding the row fails.
				if (oDsFilesToZips == null || oDsFilesToZips.Tables.Count == 0)
				{
					oDsFilesToZips = new DataSet();
					oDsFilesToZips.Tables.Add("FILES_ZIP");
					oDsFilesToZips.Tables[0].Columns.Add("FILE_NAME");
					oDsFilesToZips.AcceptChanges();
				}

				DataRow oRow = oDsFilesToZips.Tables[0].NewRow();
				oRow["FILE_NAME"] = path;
				oDsFilesToZips.Tables[0].Rows.Add(oRow);

				iRetVal = (int)Enumerators.Error.SUCCESS;
			}
			catch (Exception e)
			{
				sErr = e.Message;
				iRetVal = (int)Enumerators.Error.FAILED;
			}
			return iRetVal;
		}

		/// <summary>
		/// Checks for the upgrade is in progress and compares the upgrade id passed with which is taken from database
		/// If they don't match then user is not allowed to perform the function upgrade
		/// if upgrade id is -1 then cur upgrade Id is retrieved like this in the second loop
		/// very first time when it is not equal to -1 then the first loop will compare and result will be taken
		/// second time the cur upgrade id is checked wether user logs in first or  function modules will compare and can result 
		/// </summary>
		/// <param name="iCurUpdId">upgrade id which is taken from database currently</param>
		/// <returns>returns -1 for failure, 0 for success</returns>
		public int CheckUpgradeIsInProgress(ref int iCurUpdId, ref string rsErr)
		{
			// Returns 0 when logging on may proceed, 1 when an upgrade blocks it (rsErr then holds
			// the message) and -1 on error. A GetData failure returns GetData's own code.
			int iRetVal = 0;
			DataSet oDsLocal = new DataSet();
			string[] sSQLs = new string[3];

			try
			{
				// The three queries fill Tables[0], Tables[1] and Tables[2] in this order.
				sSQLs[0] = "*,SELECT UPGRADE_ID FROM UPGRADE_LOG WHERE UPGRADE_STATUS=0";
				sSQLs[1] = "*,SELECT MAX(UPGRADE_ID) AS CUR_UPD_ID FROM UPGRADE_LOG WHERE UPGRADE_STATUS=1";
				sSQLs[2] = "*,SELECT AUTHENTICATION_TYPE FROM SYS_CONFIG";

				iRetVal = this.GetData(this.Native, sSQLs, ref oDsLocal, ref rsErr);

				if (iRetVal == (int)Enumerators.Error.SUCCESS && oDsLocal != null && oDsLocal.Tables.Count > 0)
				{
					iRetVal = 0;
					// Any upgrade with status 0 blocks, whatever iCurUpdId holds.
					if (oDsLocal.Tables[0].Rows.Count > 0)
					{
						// if Upgrade running or process is not completed then return a message user can't log on 
						// and returns a value like 1 may be its failure
						rsErr = WMsg.MsgManager.GetMessage("M_7449");
						iRetVal = 1;
					}
					else if (oDsLocal.Tables.Count > 1 && oDsLocal.Tables[1].Rows.Count > 0)
					{
						// this condition is true if there are some completed upgradetha is upgrade status is 1
						if (iCurUpdId > 0)
						{
							// if the recently executed upgrade id is lessthan the maximum update id available in log than update table	
							// then a message is displayed user cant logon 
							if (oDsLocal.Tables[1].Rows[0]["CUR_UPD_ID"].ToString() != string.Empty &&
								iCurUpdId < Convert.ToInt32(oDsLocal.Tables[1].Rows[0]["CUR_UPD_ID"].ToString()))
							{
								// With iCurUpdId 5 and a completed upgrade 7 in the log, 5 < 7
								// blocks with M_7450. A value of 0, or one below -1, is neither
								// compared nor filled in.
								rsErr = WMsg.MsgManager.GetMessage("M_7450");
								iRetVal = 1;
							}
						}
						else if (iCurUpdId == -1)
						{
							// MAX over no rows still yields one row holding NULL, which is why the
							// value is checked for empty before converting. On -1 the current
							// maximum is stored back for later calls to compare against.
							if (oDsLocal.Tables[1].Rows[0]["CUR_UPD_ID"].ToString() != string.Empty)
								iCurUpdId = Convert.ToInt32(oDsLocal.Tables[1].Rows[0]["CUR_UPD_ID"].ToString());
						}
					}
					// The authentication type is read even when an upgrade blocks. An unknown or
					// unreadable value leaves AuthenticationType unchanged.
					if (oDsLocal.Tables.Count > 2 && oDsLocal.Tables[2].Rows.Count > 0)
					{
						int iAuthType = 0;
						int.TryParse(oDsLocal.Tables[2].Rows[0][Enumerators.TableFields.AUTHENTICATION_TYPE.ToString()].ToString(), out iAuthType);
						if (iAuthType == (int)Enumerators.AuthenticationType.WindowsAuthentication)
							this.AuthenticationType = (int)Enumerators.AuthenticationType.WindowsAuthentication;
						else if (iAuthType == (int)Enumerators.AuthenticationType.iMaxAuthentication)
							this.AuthenticationType = (int)Enumerators.AuthenticationType.iMaxAuthentication;
						else if (iAuthType == (int)Enumerators.AuthenticationType.ADAuthentication)
							this.AuthenticationType = (int)Enumerators.AuthenticationType.ADAuthentication;
					}
				}
			}
			catch (Exception e)
			{
				iRetVal = (int)Enumerators.Error.FAILED;
				rsErr = e.Message;
			}
			finally
			{
				oDsLocal = null;
				sSQLs = null;
			}
			return iRetVal;
		}

		public void CreateDSFileTransport(ref DataSet oDsFile, bool bAddRevisionColumns = false)
		{
			// Always replaces the caller's dataset with a new one holding a single table, reached
			// as Tables[0].
			oDsFile = new DataSet();
			DataTable oDtTransport = new DataTable();
			oDtTransport.Columns.Add(Enumerators.TableFields.IDOC_ID.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.INT_REV_NO.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.VERSION_NO.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.FILE_COMPOSITION.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.FILE_OPERATION_TYPE.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.FILE_ID.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.GENO_KEY.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.ORIGINAL_F_NAME.ToString(), typeof(string));
			oDtTransport.Columns.Add(Enumerators.TableFields.CLIENT_FILE_PATH.ToString(), typeof(string));
			oDtTransport.Columns.Add(Enumerators.TableFields.SERVER_FILE_PATH.ToString(), typeof(string));
			oDtTransport.Columns.Add(Enumerators.TableFields.COUT_MCID.ToString(), typeof(string));
			oDtTransport.Columns.Add(Enumerators.TableFields.COUT_COMMENT.ToString(), typeof(string));
			oDtTransport.Columns.Add(Enumerators.TableFields.ENCRYPTED.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.IS_PUBLISHED.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.OPEN_AFTER_COPY.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.RESET_XREF.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.ASSOCIATED_DOC.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.FILE_URL.ToString(), typeof(string));
			oDtTransport.Columns.Add(Enumerators.TableFields.TO_BE_WATCHED.ToString(), typeof(int));
			// New rows get 0 here; every other column starts as DBNull.
			oDtTransport.Columns[Enumerators.TableFields.TO_BE_WATCHED.ToString()].DefaultValue = 0;
			oDtTransport.Columns.Add(Enumerators.TableFields.USER_REV_NO_INDEX.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.USER_REV_NO_VALUE.ToString(), typeof(string));
			oDtTransport.Columns.Add(Enumerators.TableFields.REV_SERIES_ID.ToString(), typeof(int));
			oDtTransport.Columns.Add(Enumerators.TableFields.USER_REV_SERIES_ID.ToString(), typeof(int));
			// The revision columns exist only on request, so code reading them must check
			// Columns.Contains.
			if (bAddRevisionColumns)
			{
				oDtTransport.Columns.Add(Enumerators.TableFields.REV_NO_INDEX.ToString(), typeof(int));
				oDtTransport.Columns.Add(Enumerators.TableFields.REV_NO_VALUE.ToString(), typeof(string));
				oDtTransport.Columns.Add(Enumerators.TableFields.REV_REQUIRED.ToString(), typeof(int));
			}
			oDsFile.Tables.Add(oDtTransport);
			oDsFile.AcceptChanges();
		}

		public int ReadWriteWFZoomLevel(int iOperation, ref int iZoomLevel, ref string sErr)
		{
			int iRetVal = -1;
			try
			{
				DataSet oDs = new DataSet();
				string sFile = this.ApplicationPath + "\\ZoomLevel.xml";
				string sTableName = "ZoomLevel";
				string sValueColumn = "Value";

				oDs.Tables.Add(sTableName);
				oDs.Tables[sTableName].Columns.Add(sValueColumn, typeof(int));
				if (iOperation == (int)Operation.Read)
				{
					// A cached WFZoomLevel of 1 or more wins; the file is read only when the
					// cached value is below 1.
					if (WFZoomLevel >= 1)
					{
						iZoomLevel = this.WFZoomLevel;
					}
					else
					{
						if (File.Exists(sFile))
						{
							oDs.ReadXml(sFile);
							if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
							{
								// A 0 or unreadable value becomes 70, and a missing file also
								// gives 70. A file without rows leaves the caller's value.
								Int32.TryParse(Convert.ToString(oDs.Tables[0].Rows[0][sValueColumn]), out iZoomLevel);
								if (iZoomLevel == 0)
									iZoomLevel = 70;
							}
						}
						else
							iZoomLevel = 70;
					}
				}
				else if (iOperation == (int)Operation.Write)
				{
					// Writing replaces the file with a single row but does not update WFZoomLevel,
					// so a cached value of 1 or more still wins on the next read.
					DataRow oRow = oDs.Tables[sTableName].NewRow();
					oRow[sValueColumn] = iZoomLevel;
					oDs.Tables[sTableName].Rows.Add(oRow);
					oDs.AcceptChanges();
					oDs.WriteXml(sFile);
				}
				// Any other iOperation value does nothing and still returns SUCCESS.
				iRetVal = (int)Enumerators.Error.SUCCESS;
			}
			catch (Exception)
			{
				// The exception is swallowed without setting sErr.
				iRetVal = (int)Enumerators.Error.FAILED;
			}
			return iRetVal;
		}
		#endregion
	}
}
