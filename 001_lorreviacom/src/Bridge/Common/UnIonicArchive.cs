/*
 * Reads and extracts standard ZIP archives through DotNetZip behind the UnZIPArchive base class.
 * Construction opens the archive file into one ZipFile, which the extract and lookup methods share
 * until doRelease disposes it. UnZIP extracts everything, while doUnZIPProgress relays the
 * library's extraction events into the UnZIP events and decides whether the run counts as
 * complete.
 */
using System.Collections.Generic;
using Ionic.Zip;
using System.IO;
using System;

namespace lorrevia.com.Bridge.Common {
	#region UnIonicArchive

	public class UnIonicArchive : UnZIPArchive {
		#region .Field

		/// <summary>
		/// Entry being extracted, captured at BeforeExtractEntry for the per-byte events; the
		/// number is 1-based.
		/// </summary>
		private string m_UnZIPFileZIPLocation;
		private int m_UnZIPEntriesNumber;
		private int m_UnZIPEntriesTotal;
		private ZipFile m_ZIPFile;
		private bool m_IsCompleted;
			
		#endregion

		#region .Initialize

		internal UnIonicArchive(string inZIPFilePath)
			: base(inZIPFilePath) {

			this.doInitialize();
		}

		internal UnIonicArchive(string inZIPFilePath, string inPassword)
			: base(inZIPFilePath, inPassword) {

			this.doInitialize();
		}

		private void doInitialize() {
			this.AddRelease(new ReleaseMethod(this.doRelease));

			try {
				// A missing file fails early with UserException, and any failure disposes the
				// ZipFile and rethrows. Entry names are read with the library's default encoding,
				// not the compatibility-level encoding that IonicArchive uses.
				if (File.Exists(this.ZIPFilePath) == false) {
					throw new UserException("Archive Not Found:" + this.ZIPFilePath);
				}

				m_ZIPFile = ZipFile.Read(this.ZIPFilePath);

				if (this.Password.Length > 0) {
					m_ZIPFile.Password = this.Password;
				}

				m_ZIPFile.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
				m_ZIPFile.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(this.doUnZIPProgress);
				m_IsCompleted = false;
			}
			catch {
				this.doRelease();
				throw;
			}
		}

		private void doRelease() {
			if (m_ZIPFile != null) {
				m_ZIPFile.Dispose();
				m_ZIPFile = null;
			}
		}

		#endregion

		#region .UnZIP

		/// <summary>
		/// A library BadPasswordException becomes ZIPArchiveBadPasswordException, and every other
		/// exception propagates unchanged. Returns whether doUnZIPProgress marked the run complete.
		/// </summary>
		public override bool UnZIP(string inExtractFolderPath) {
			if (this.ZIPFilePath.Length == 0) {
				throw new UserException("ZIP File Path Error");
			}

			m_IsCompleted = false;

			try {
				m_ZIPFile.ExtractAll(inExtractFolderPath);
			}
			catch (BadPasswordException) {
				throw new ZIPArchiveBadPasswordException();
			}
			catch (System.Exception) {
				throw;
			}

			return m_IsCompleted;
		}
		
		/// <summary>
		/// Copies each handler's Cancel back to the library so that a handler can stop extraction.
		/// </summary>
		private void doUnZIPProgress(object sender, ExtractProgressEventArgs e) {
			if (e.EventType == ZipProgressEventType.Extracting_BeforeExtractAll) {
				if (this.UnZIPStartEvent != null) {
					ZIPStartEventArgs ZIPStartEventArgs = new ZIPStartEventArgs();

					this.UnZIPStartEvent(this, ZIPStartEventArgs);
					e.Cancel = ZIPStartEventArgs.Cancel;
				}
			}
			else if (e.EventType == ZipProgressEventType.Extracting_BeforeExtractEntry) {
				m_UnZIPFileZIPLocation = e.CurrentEntry.FileName;
				m_UnZIPEntriesNumber = e.EntriesExtracted + 1;
				m_UnZIPEntriesTotal = e.EntriesTotal;

				if (this.UnZIPBeforeEntryEvent != null) {
					ZIPBeforeEntryEventArgs ZIPBeforeEntryEventArgs = new ZIPBeforeEntryEventArgs(m_UnZIPFileZIPLocation, m_UnZIPEntriesNumber, m_UnZIPEntriesTotal);

					this.UnZIPBeforeEntryEvent(this, ZIPBeforeEntryEventArgs);
					e.Cancel = ZIPBeforeEntryEventArgs.Cancel;
				}
			}
			else if (e.EventType == ZipProgressEventType.Extracting_EntryBytesWritten) {
				if (this.UnZIPEntryEvent != null) {
					ZIPEntryEventArgs ZIPEntryEventArgs = new ZIPEntryEventArgs(m_UnZIPFileZIPLocation, m_UnZIPEntriesNumber, m_UnZIPEntriesTotal,
						e.BytesTransferred, e.TotalBytesToTransfer);

					this.UnZIPEntryEvent(this, ZIPEntryEventArgs);
					e.Cancel = ZIPEntryEventArgs.Cancel;
				}
			}
			else if (e.EventType == ZipProgressEventType.Extracting_AfterExtractAll) {
				// Completion needs the last announced entry number to equal the total. Entries 1
				// to 3 of 3 end with 3 == 3; if extraction stopped after entry 2, then 2 != 3 and
				// UnZIP returns false.
				if (m_UnZIPEntriesTotal == m_UnZIPEntriesNumber) {

					if (this.UnZIPCompleteEvent != null) {
						this.UnZIPCompleteEvent(this, new ZIPCompleteEventArgs(m_UnZIPEntriesTotal));
					}

					m_IsCompleted = true;
				}
			}
		}
		
		#endregion

		#region .GetZIPEntries

		public override ZIPEntry[] GetZIPEntries() {
			List<ZIPEntry> doZIPEntries = new List<ZIPEntry>();

			foreach (Ionic.Zip.ZipEntry ZipEntry in m_ZIPFile) {
				doZIPEntries.Add(new IonicEntry(ZipEntry));
			}

			return doZIPEntries.ToArray();
		}
		
		#endregion

		#region .ContainsZIPEntry

		public override bool ContainsZIPEntry(string inEntryName) {
			return m_ZIPFile.ContainsEntry(inEntryName);
		}

		#endregion

		#region .GetZIPEntry

		public override ZIPEntry GetZIPEntry(string inEntryName) {

			if (this.ContainsZIPEntry(inEntryName)) {
				return new IonicEntry(m_ZIPFile[inEntryName]);
			}

			return null; // not found
		}

		#endregion

		#region .ExtractFile

		/// <summary>
		/// Returns false for unknown names and for directory entries. A file entry is written under
		/// inExtractFolderPath with its stored path, overwriting any existing file.
		/// </summary>
		public override bool ExtractFile(string inEntryName, string inExtractFolderPath) {

			if (this.ContainsZIPEntry(inEntryName) == false) {
				return false; // not found
			}

			if (m_ZIPFile[inEntryName].IsDirectory) {
				return false; // not found
			}

			m_ZIPFile[inEntryName].Extract(inExtractFolderPath, ExtractExistingFileAction.OverwriteSilently);

			return true; // success
		}

		#endregion
	}

	#endregion
}
