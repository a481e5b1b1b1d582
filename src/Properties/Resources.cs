using System.Drawing;

namespace Shared.Properties
{
	/// <summary>
	/// Resources shipped inside the library
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Blank 16x16 icon for a file type without an icon of its own (embedded Properties\Unknown16x.ico)
		/// </summary>
		internal static Icon Unknown16x
		{
			get
			{
				using (System.IO.Stream oStream = typeof(Resources).Assembly.GetManifestResourceStream("Shared.Properties.Unknown16x.ico"))
				{
					return new Icon(oStream);
				}
			}
		}
	}
}
