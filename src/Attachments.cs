/*
 * Keeps the set of files chosen for attachment, keyed by trimmed full path so the same path is
 * stored only once. Each Attachment checks at construction that the file exists and records its
 * size in bytes. Entries flagged AddedInternally cannot be removed through RemoveAttachment, and
 * the total size is the sum of the stored sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AldaLix
{
	public class Attachments
	{
		private Dictionary<string, Attachment> m_AttachmentsDic;
		public Dictionary<string, Attachment> AttachmentsDic
		{
			get { return m_AttachmentsDic; }
		}
		public Attachments()
		{
			m_AttachmentsDic = new Dictionary<string, Attachment>();
			m_AttachmentsDic.Clear();
		}

		public bool AddAttachment(Attachment FileAttachment)
		{
			// The default string comparer is case-sensitive, so "C:\a.txt" and "c:\a.txt" count as
			// two entries; a repeated exact path returns false and keeps the first object.
			if (!m_AttachmentsDic.ContainsKey(FileAttachment.FullPath))
			{
				m_AttachmentsDic.Add(FileAttachment.FullPath, FileAttachment);
				return true;
			}
			return false;
		}

		public bool RemoveAttachment(Attachment FileAttachment)
		{
			// An attachment built with AddedInternally true stays in the set, and the call returns
			// false.
			if (!FileAttachment.AddedInternally && m_AttachmentsDic.ContainsKey(FileAttachment.FullPath))
			{
				m_AttachmentsDic.Remove(FileAttachment.FullPath);
				return true;
			}
			return false;
		}

		public int GetTotalFileSizeOfAttachments()
		{
			// Sums the byte sizes captured at construction; for example, files of 1000 and 2500
			// bytes give 3500.
			int TotalFileSize = 0;
			foreach (KeyValuePair<string, Attachment> fo in m_AttachmentsDic)
			{
				TotalFileSize += fo.Value.FileSize;
			}
			return TotalFileSize;
		}
	}

	public class Attachment
	{
		private string m_FullPath;
		public string FullPath
		{
			get { return m_FullPath; }
		}

		private string m_Filename;
		public string Filename
		{
			get { return m_Filename; }
		}

		private int m_FileSize;
		public int FileSize
		{
			get { return m_FileSize; }
		}

		private bool m_AddedInternally;
		public bool AddedInternally
		{
			get { return m_AddedInternally; }
		}

		public Attachment(string FullPath, string Filename, bool AddedInternally)
		{
			// The path is trimmed before the check and before it is stored, so " C:\a.txt "
			// resolves to "C:\a.txt".
			if (!File.Exists(FullPath.Trim()))
			{
				throw new Exception(string.Format("File does not exist [{0}]", FullPath.Trim()));
			}
			m_FullPath = FullPath.Trim();
			// Filename is kept apart from the path, and the sender uses it as the name shown for
			// the attachment.
			m_Filename = Filename.Trim();

			FileInfo AttachmentFileInfo = new FileInfo(m_FullPath);
			// The size is read once here and is not refreshed if the file changes later.
			m_FileSize = (int)AttachmentFileInfo.Length;
			m_AddedInternally = AddedInternally;
		}
	}
}
