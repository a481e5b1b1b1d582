/*
 * Holds public state shared through the Tools partial class: configuration and message datasets,
 * icon storage for drag-and-drop upload, a pair of marker tags and a background routing thread.
 * Reference fields start null until some caller assigns them.
 */
namespace Shared
{
	using System.Web.Services;
	using System.Data;
	using System.Windows.Forms;
	using System.Threading;
	using System.DirectoryServices;
	using System.Collections;
	using System.Net.Mail;
	using System.Net.Mime;


	public partial class Tools
	{

		#region Configuration

		public System.Data.DataSet oDsReadConfiguration;
		public System.Data.DataSet oDsReadExplorer;
		public bool bShowAttachments;

		#endregion
	
		#region Drag and drop upload

		/// <summary>
		/// Starts null; its three dimensions' bounds are fixed only when it is allocated.
		/// </summary>
		public object[,,] objIconArray;
		public System.Collections.ArrayList objAListIcon;

		/// <summary>
		/// Start and end markers are distinct literals, so either one can be found independently in
		/// text.
		/// </summary>
		public const string WRENCH_TAG_START = "_#WRENCH_TAG_START#_";
		public const string WRENCH_TAG_END = "_#WRENCH_TAG_END#_";

		#endregion

		#region Message Queue

		public System.Data.DataSet oDsMessageCache;
		public System.Data.DataSet oDsMessageLookUp;

		public System.Threading.Thread oBackgroundRouting;
		#endregion
	
	}
}
