// Stand-in for the J# runtime's java.io (vjslib): the file streams the library's zip code uses,
// handing the work on to System.IO. read returns -1 at the end, as in Java.
using System;

namespace java.io
{
	public abstract class InputStream
	{
		protected internal System.IO.Stream oStream;

		/// <summary>Fills b from the stream: the count read, -1 at the end.</summary>
		public int read(sbyte[] b)
		{
			if (oStream == null) return -1;
			int iRead = oStream.Read((byte[])(Array)b, 0, b.Length);
			return (iRead == 0 && b.Length > 0) ? -1 : iRead;
		}

		public virtual void close()
		{
			if (oStream != null) oStream.Dispose();
		}
	}

	public abstract class OutputStream
	{
		protected internal System.IO.Stream oStream;

		public virtual void write(sbyte[] b, int off, int len)
		{
			oStream.Write((byte[])(Array)b, off, len);
		}

		public virtual void close()
		{
			if (oStream != null) oStream.Dispose();
		}
	}

	public class FileInputStream : InputStream
	{
		public FileInputStream(string name)
		{
			oStream = new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read);
		}

		/// <summary>The bytes left to read.</summary>
		public int available()
		{
			return (int)(oStream.Length - oStream.Position);
		}
	}

	public class FileOutputStream : OutputStream
	{
		public FileOutputStream(string name)
		{
			oStream = new System.IO.FileStream(name, System.IO.FileMode.Create, System.IO.FileAccess.Write);
		}
	}
}
