// Stand-in for the J# runtime's java.util.zip (vjslib): zip streams and entries, handing the
// work on to System.IO.Compression.ZipArchive. Entry names are kept as given (the library's
// start with '\'); zips made by .NET's ZipArchive read back the same way.
using System.IO;
using System.IO.Compression;
using java.io;

namespace java.util.zip
{
	public class ZipEntry
	{
		private readonly string sName;
		internal long lSize = -1;

		public ZipEntry(string name)
		{
			sName = name;
		}

		public string getName()
		{
			return sName;
		}

		/// <summary>The uncompressed size; closeEntry checks the bytes written against it.</summary>
		public void setSize(long size)
		{
			lSize = size;
		}

		public bool isDirectory()
		{
			return sName.EndsWith("/");
		}
	}

	public class ZipOutputStream : OutputStream
	{
		private readonly OutputStream oOut;
		private readonly ZipArchive oArchive;
		private ZipEntry oEntry;
		private long lWritten;

		public ZipOutputStream(OutputStream @out)
		{
			oOut = @out;
			oArchive = new ZipArchive(@out.oStream, ZipArchiveMode.Create, true);
		}

		/// <summary>Closes the current entry and begins writing e.</summary>
		public void putNextEntry(ZipEntry e)
		{
			closeEntry();
			oStream = oArchive.CreateEntry(e.getName()).Open();
			oEntry = e;
			lWritten = 0;
		}

		public override void write(sbyte[] b, int off, int len)
		{
			base.write(b, off, len);
			lWritten += len;
		}

		public void closeEntry()
		{
			if (oEntry == null) return;
			oStream.Dispose();
			oStream = null;
			ZipEntry oClosed = oEntry;
			oEntry = null;
			if (oClosed.lSize >= 0 && oClosed.lSize != lWritten)
				throw new IOException("invalid entry size (expected " + oClosed.lSize + " but got " + lWritten + " bytes)");
		}

		/// <summary>Writes the zip's directory and closes the underlying stream.</summary>
		public override void close()
		{
			closeEntry();
			oArchive.Dispose();
			oOut.close();
		}
	}

	public class ZipInputStream : InputStream
	{
		private readonly InputStream oIn;
		private readonly ZipArchive oArchive;
		private int iNext;

		public ZipInputStream(InputStream @in)
		{
			oIn = @in;
			oArchive = new ZipArchive(@in.oStream, ZipArchiveMode.Read, true);
		}

		/// <summary>Positions read at the start of the next entry; null after the last one.</summary>
		public ZipEntry getNextEntry()
		{
			base.close();
			oStream = null;
			if (iNext >= oArchive.Entries.Count) return null;
			ZipArchiveEntry oEntry = oArchive.Entries[iNext++];
			oStream = oEntry.Open();
			return new ZipEntry(oEntry.FullName);
		}

		/// <summary>Closes the current entry, the zip and the underlying stream.</summary>
		public override void close()
		{
			base.close();
			oArchive.Dispose();
			oIn.close();
		}
	}
}
