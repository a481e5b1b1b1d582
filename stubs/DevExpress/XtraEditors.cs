// Stand-in for DevExpress XtraEditors: the image combo box's repository item and its items,
// only the members the library calls.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemImageComboBox
	{
		public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
		public ImageList SmallImages { get; set; }
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public class ImageComboBoxItem
	{
		public ImageComboBoxItem()
		{
		}

		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
	}
}
