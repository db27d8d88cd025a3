using System;
using System.IO;

namespace CommonServices
{
	/// <summary>
	/// File stream that keeps its file below a maximum length: when a write would pass it, the file
	/// becomes backup name.1 (older backups move up, at most maxFileCount files in all) and
	/// writing goes on in a new file.
	/// </summary>
	public class FileStreamWithBackup : Stream
	{
		private readonly string m_FileName;
		private readonly long m_MaxFileLength;
		private readonly int m_MaxFileCount;
		private FileStream m_Stream;
		private bool m_CanSplitData = true;

		public FileStreamWithBackup(string fileName, long maxFileLength, int maxFileCount, FileMode mode)
		{
			m_FileName = Path.GetFullPath(fileName);
			m_MaxFileLength = maxFileLength;
			m_MaxFileCount = maxFileCount;
			m_Stream = new FileStream(m_FileName, mode, FileAccess.Write, FileShare.Read);
		}

		/// <summary>
		/// True lets one write fill the current file and continue in the next; false moves a write
		/// that does not fit whole into the next file.
		/// </summary>
		public bool CanSplitData
		{
			get { return m_CanSplitData; }
			set { m_CanSplitData = value; }
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			while (m_Stream.Length + count > m_MaxFileLength)
			{
				long room = m_MaxFileLength - m_Stream.Length;
				if (m_CanSplitData && room > 0)
				{
					m_Stream.Write(buffer, offset, (int)room);
					offset += (int)room;
					count -= (int)room;
				}
				else if (m_Stream.Length == 0)
				{
					// A write longer than a whole file that may not be split goes in one file.
					break;
				}
				Rotate();
			}
			m_Stream.Write(buffer, offset, count);
		}

		private void Rotate()
		{
			m_Stream.Close();
			if (m_MaxFileCount > 1)
			{
				string oldest = BackupName(m_MaxFileCount - 1);
				if (File.Exists(oldest))
				{
					File.Delete(oldest);
				}
				for (int i = m_MaxFileCount - 2; i >= 1; i--)
				{
					if (File.Exists(BackupName(i)))
					{
						File.Move(BackupName(i), BackupName(i + 1));
					}
				}
				File.Move(m_FileName, BackupName(1));
			}
			m_Stream = new FileStream(m_FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
		}

		private string BackupName(int index)
		{
			return m_FileName + "." + index;
		}

		public override bool CanRead
		{
			get { return false; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return m_Stream.CanWrite; }
		}

		public override long Length
		{
			get { return m_Stream.Length; }
		}

		public override long Position
		{
			get { return m_Stream.Position; }
			set { throw new NotSupportedException(); }
		}

		public override void Flush()
		{
			m_Stream.Flush();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Stream.Close();
			}
			base.Dispose(disposing);
		}
	}
}
