/*
 * Checks RegTools against the registry: icon lists built from a table of extensions, type names
 * read under HKEY_CLASSES_ROOT, and the dialog filter and file name derived from a file name.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors.Repository;
using Shared;
using Xunit;

namespace Shared.Tests
{
    // J81: RegTools. Mono's registry holds no file types (a test adds one for a while) and shell32 is missing, so every icon is the blank Unknown16x.
    public class RegToolsTests
    {
        [Fact]
        public void GetFileIconGivesOneItemAndIconPerDistinctExtension()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("FILE_TYPE", typeof(string));
            oDt.Rows.Add(".PDF");
            oDt.Rows.Add(".pdf");
            oDt.Rows.Add(".doc");
            RepositoryItemImageComboBox oCombo = new RepositoryItemImageComboBox();
            ImageList oImages = null;

            // FILE_TYPE values are lower-cased in the table itself. Combo items and images are
            // added once per distinct extension, indexed in order of first appearance, into an
            // ImageList created when null is passed and set as SmallImages.
            RegTools.GetFileIcon(ref oDt, ref oCombo, "FILE_TYPE", ref oImages, true);

            Assert.Equal(new object[] { ".pdf", ".pdf", ".doc" }, oDt.Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new object[] { ".pdf", ".doc" }, oCombo.Items.Select(i => i.Value));
            Assert.Equal(new[] { 0, 1 }, oCombo.Items.Select(i => i.ImageIndex));
            Assert.Equal(2, oImages.Images.Count);
            Assert.Same(oImages, oCombo.SmallImages);
        }

        [Fact]
        public void AnUnknownExtensionHasNoTypeNameAndTheAllFilesFilter()
        {
            // With no registry entry, the type name is empty, the filter is the catch-all one, and
            // the save dialog's file name is wrapped in double quotes.
            Assert.Equal("", RegTools.GetFileTypeName(".zzq"));
            SaveFileDialog oDialog = new SaveFileDialog();
            RegTools.Set_FileExtension(ref oDialog, "drawing.zzq");
            Assert.Equal("All files (*.*)|*.*", oDialog.Filter);
            Assert.Equal("\"drawing.zzq\"", oDialog.FileName);
        }

        [Fact]
        public void ARegisteredExtensionGivesItsTypeNameAndAWildcardFilter()
        {
            // Writes a temporary class key whose default value is the type name, and the finally
            // block deletes the whole key.
            using (RegistryKey oKey = Registry.ClassesRoot.CreateSubKey(".zzt"))
                oKey.SetValue(string.Empty, "ZZT drawing");
            try
            {
                Assert.Equal("ZZT drawing", RegTools.GetFileTypeName(".zzt"));
                SaveFileDialog oSave = new SaveFileDialog();
                RegTools.Set_FileExtension(ref oSave, "drawing.zzt");
                // The filter takes the form name (.ext)|*.ext for both dialogs. The open dialog's
                // file name is set without quotes.
                Assert.Equal("ZZT drawing (.zzt)|*.zzt", oSave.Filter);
                OpenFileDialog oOpen = new OpenFileDialog();
                RegTools.Set_FileExtension(ref oOpen, "drawing.zzt");
                Assert.Equal("ZZT drawing (.zzt)|*.zzt", oOpen.Filter);
                Assert.Equal("drawing.zzt", oOpen.FileName);
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(".zzt");
            }
        }
    }
}
