/*
 * Fills Windows file dialogs and a DevExpress image combo box with file type information from the
 * registry and the shell. GetFileTypeName reads the default value of an extension's key under
 * HKEY_CLASSES_ROOT. Both Set_FileExtension overloads use that value to build a dialog filter, and
 * fall back to an all-files filter when it comes back empty. GetFileIcon collects the distinct
 * extensions in a table column and asks IconFromExtension for each small shell icon, keeping image
 * list positions and combo item indexes in step. Failures are swallowed throughout, so callers get
 * partial or default results instead of exceptions.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using System.Runtime.InteropServices;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;


namespace Shared
{
	/// <summary>
	/// Registry and file type helpers.
	/// </summary>
	public class RegTools
	{
		/// <summary>
		/// Prepares a save dialog for FileName, with the extension as DefaultExt. A registered type
		/// name yields a single-type filter: "report.pdf" with name N gives "N (.pdf)|*.pdf". With
		/// no registered name, the file name is wrapped in double quotes and the filter allows all
		/// files. An exception leaves the dialog with whatever was set before it.
		/// </summary>
		public static void Set_FileExtension(ref SaveFileDialog _SaveFileDialog,string FileName)
		{
			String sFilter = string.Empty;
			String  sFileTypeName = string.Empty;
			String  sExt = string.Empty;

			try{

				sExt = System.IO.Path.GetExtension(FileName);

				_SaveFileDialog.ValidateNames = false;
				_SaveFileDialog.FileName = FileName;
				_SaveFileDialog.DefaultExt = sExt;

				sFileTypeName = GetFileTypeName(sExt);

				if(!sFileTypeName.Equals(string.Empty))
				{
					_SaveFileDialog.FileName = FileName;
					sFilter = sFileTypeName + " (" +sExt + ")|*"+sExt ;
				}
				else
				{
					_SaveFileDialog.FileName =  "\"" + FileName + "\"";
					sFilter += "All files (*.*)|*.*";
				}

				_SaveFileDialog.Filter = sFilter ;
			}
			catch
			{
			}
		}
		/// <summary>
		/// This function sets the file extension 
		/// </summary>
		/// 
		public static void Set_FileExtension(ref OpenFileDialog _OpenFileDialog,string FileName)
		{
			// Mirrors the save dialog overload step for step, so a change to one usually belongs
			// in the other as well.
			String sFilter = string.Empty;
			String  sFileTypeName = string.Empty;
			String  sExt = string.Empty;

			try{

				sExt = System.IO.Path.GetExtension(FileName);

				_OpenFileDialog.ValidateNames = false;
				_OpenFileDialog.FileName = FileName;
				_OpenFileDialog.DefaultExt = sExt;

				sFileTypeName = GetFileTypeName(sExt);

				if(!sFileTypeName.Equals(string.Empty))
				{
					_OpenFileDialog.FileName = FileName;
					sFilter = sFileTypeName + " (" +sExt + ")|*"+sExt ;
				}
				else
				{
					_OpenFileDialog.FileName =  "\"" + FileName + "\"";
					sFilter += "All files (*.*)|*.*";
				}

				_OpenFileDialog.Filter = sFilter ;
			}
			catch
			{
			}
		}
		/// <summary>
		/// This function returns a corresponding FileType Description for a given FileExtension
		/// </summary>
		/// 
		public static string GetFileTypeName(string FileExtension)
		{
			try
			{
				// The registry permission is asserted before the read and reverted in the finally
				// block. Each of the two steps sits in its own try, so a failure to assert or to
				// revert never stops the lookup itself.
				new System.Security.Permissions.RegistryPermission(System.Security.Permissions.PermissionState.Unrestricted).Assert();
			}
			catch{}
			
			try
			{
				// OpenSubKey returns null when the extension has no key, and GetValue then throws.
				// The catch therefore turns a missing key, or a key without a default value, into
				// an empty string, which is the "unknown type" signal the dialog helpers test for.
				using (RegistryKey regFileTypKey = Registry.ClassesRoot.OpenSubKey(FileExtension + "\\"))
					return regFileTypKey.GetValue(string.Empty).ToString();
			}
			catch
			{
				return string.Empty;
			}
			finally
			{
				try
				{
					System.Security.CodeAccessPermission.RevertAssert();
				}
				catch{}
			}
		}
		/// <summary>
		/// Get an associated icon for a file extension
		/// </summary>
		/// 
		private static Icon IconFromExtension(string Extension)
		{
			try
			{
				Icon sysicon;
				FileIcon.IconSize sizeSmall = FileIcon.IconSize.Small;

				// A leading dot is added so that "pdf" and ".pdf" query the same type. An empty
				// string fails on Extension[0] and falls through to the fallback icon.
				if (Extension[0] != '.')
					Extension = "." + Extension;

				FileIcon.SHFILEINFO fileInfo = new FileIcon.SHFILEINFO();
				// With SHGFI_USEFILEATTRIBUTES the shell answers from the extension alone, so no
				// file of that name has to exist. The Small value adds the small-icon flag to the
				// icon request.
				FileIcon.SHGetFileInfo(Extension,
					0, ref fileInfo,
					(uint)Marshal.SizeOf(fileInfo),
					(FileIcon.SHGFI_ICON | FileIcon.SHGFI_USEFILEATTRIBUTES) | (uint)sizeSmall);
				// The handle placed in fileInfo comes from the shell call. GetManagedIcon returns
				// a clone and destroys this handle so that it is not leaked.
				sysicon = System.Drawing.Icon.FromHandle(fileInfo.hIcon);
				return GetManagedIcon(ref sysicon);
			}
			catch
			{
				// Any failure, including an empty extension, yields the bundled unknown-file icon
				// rather than null, so every image list slot gets an entry.
				return Shared.Properties.Resources.Unknown16x;

			}
		}
		/// <summary>
		/// Return a managed copy of the icon and destroy the unmanaged one
		/// </summary>
		/// 
		private static Icon GetManagedIcon(ref Icon UnmanagedIcon)
		{
			// The clone is taken before DestroyIcon, so the returned Icon does not rely on the
			// native handle freed on the next line.
			Icon ManagedIcon = (Icon)UnmanagedIcon.Clone() ;
			FileIcon.DestroyIcon(UnmanagedIcon.Handle);
			return ManagedIcon;
		}


        /// <summary>
        /// Rebuilds FileType's items and a fresh ImageList from the distinct lower-cased values of
        /// sFileTypeFieldName in oDtFileTypes, and returns the new list through oImageList. The
        /// source table is changed too: its values are lower-cased in place and each row's changes
        /// are accepted, which clears those rows' pending states.
        /// </summary>
        public static void GetFileIcon(ref DataTable oDtFileTypes, ref RepositoryItemImageComboBox FileType,string sFileTypeFieldName, ref ImageList oImageList,bool bShowDescription)
        {
            try
            {
                // Null or empty input returns early and leaves the combo box and the image list
                // untouched.
                if (oDtFileTypes == null || oDtFileTypes.Rows.Count == 0)
                    return;


                DataTable oDtDistinctFileTypes = new DataTable();

                oDtDistinctFileTypes.Columns.Add(sFileTypeFieldName, oDtFileTypes.Columns[sFileTypeFieldName].DataType);

                // The primary key on this single column removes duplicates. Adding a second row
                // with the same value raises a constraint error, which the inner catch swallows,
                // so only the first occurrence is kept. Lower-casing first makes ".PDF" and ".pdf"
                // one entry.
                oDtDistinctFileTypes.PrimaryKey = new DataColumn[] {
                        oDtDistinctFileTypes.Columns[sFileTypeFieldName]};

                oDtDistinctFileTypes.AcceptChanges();

                DataRow oDrow = null;

                foreach (DataRow oDr in oDtFileTypes.Rows)
                {
                    try
                    {
                        oDr[sFileTypeFieldName] = oDr[sFileTypeFieldName].ToString().ToLower();
                        oDr.AcceptChanges();


                        oDrow = oDtDistinctFileTypes.NewRow();
                        oDrow[sFileTypeFieldName] = oDr[sFileTypeFieldName].ToString().ToLower();

                        oDtDistinctFileTypes.Rows.Add(oDrow);

                    }
                    catch { }

                }

                oDtFileTypes.AcceptChanges();

                oDtDistinctFileTypes.AcceptChanges();

                // IMG_POSITION records each type's index into the image list; that index equals
                // the index of its combo item, because both advance together.
                oDtDistinctFileTypes.Columns.Add("IMG_POSITION", typeof(Int32));
                oDtDistinctFileTypes.AcceptChanges();

                int iPosition = 0;

                FileType.Items.Clear();

                // The combo box is pointed at the new list before any icons are added, so the
                // ImageIndex values set below resolve into this list.
                oImageList = new ImageList();
                FileType.SmallImages = oImageList;

                foreach (DataRow oDr in oDtDistinctFileTypes.Rows)
                {
                    oDr["IMG_POSITION"] = iPosition;

                    // The value is upper-cased only for the icon lookup. The item's Value stays
                    // lower-case, matching the rewritten source rows.
                    oImageList.Images.Add(IconFromExtension(oDr[sFileTypeFieldName].ToString().ToUpper()));

                    ImageComboBoxItem oImageComboBoxItem = new ImageComboBoxItem();
                    // Without a description, the item shows only its icon.
                    if (bShowDescription)
                        oImageComboBoxItem.Description = oDr[sFileTypeFieldName].ToString();
                    oImageComboBoxItem.Value = oDr[sFileTypeFieldName].ToString();
                    oImageComboBoxItem.ImageIndex = iPosition;

                    FileType.Items.Add(oImageComboBoxItem);
                    oDr.AcceptChanges();
                    iPosition++;
                }
                oDtDistinctFileTypes.AcceptChanges();
            }
            catch { }


        }

		#region FileIcon

		/// <summary>
		/// This class converts the file extensions to a corresponding icons
		/// </summary>
		/// 
		private class FileIcon
		{
			/// <summary>
			/// Get the file information, including the associated icon, for sFileName
			/// </summary>
			/// 
			[DllImport("shell32.dll")]
			public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
			[DllImport("user32.dll", CharSet=CharSet.Auto)]
			public static extern bool DestroyIcon(IntPtr handle);

			/// <summary>
			/// OR'd into the SHGetFileInfo flags. Small (1) requests the 16x16 icon, while Large
			/// (0) adds no bit and leaves the default large size.
			/// </summary>
			public enum IconSize : uint//Indicates the size of the icon 
			{
				Large = 0x000000000,//32X32
				Small = 0x000000001,//16X16
			}

			public const uint SHGFI_ICON = 0x000000100;     // get icon 
			public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;     // use passed dwFileAttribute 


			/// <summary>
			/// Holds the information about the icon
			/// </summary>
			/// 
			public struct SHFILEINFO
			{			
				/// <summary>
				/// Marshal.SizeOf of this struct is passed as the buffer size. The field order and
				/// the fixed string lengths below must therefore match the native layout the shell
				/// writes into.
				/// </summary>
				public IntPtr hIcon;// A handle to the icon that represents the file.
				public IntPtr iIcon;// returns the index of the icon image within the system image list
				public uint dwAttributes;//Attributes of the icon
				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
				public string szDisplayName;//The name of the file.
				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
				public string szTypeName;
			}

		}
		#endregion
	}
}
