/*
 * Writes ZIP archives through the DotNetZip (Ionic.Zip) library behind the ZIPArchive base class.
 * Every constructor ends in doInitialize, which maps the base class's compatibility, compression
 * and password settings onto one ZipFile and hooks its save-progress event. That ZipFile is then
 * shared by the add, lookup and save methods until doRelease disposes it. Files and folders are
 * queued as entries after duplicate-name checks. Save or SaveAs then writes them, while
 * doSaveProgress relays library progress into the ZIP events and records whether the library
 * reported completion.
 */
using System.Collections.Generic;
using Ionic.Zip;
using System.IO;
using System.Text;
using Ionic.Zlib;
using System;

namespace lorrevia.com.Bridge.Common {
	#region IonicArchive

	public class IonicArchive : ZIPArchive {
		#region .Field

		/// <summary>
		/// Name, 1-based number and total of the entry being written, captured at
		/// Saving_BeforeWriteEntry so that the later per-byte progress events can report them.
		/// </summary>
		private string m_SaveFileZIPLocation;
		private int m_SaveEntriesNumber;
		private int m_SaveEntriesTotal;
		private ZipFile m_ZIPFile;
		/// <summary>
		/// Set only by the Saving_Completed event; Save and SaveAs clear it first and return it, so
		/// the result reflects only the current save.
		/// </summary>
		private bool m_IsCompleted;
			
		#endregion

		#region .Initialize

		internal IonicArchive() {
			this.doInitialize();
		}

		internal IonicArchive(ZIPArchive.CompatibilityTypeCode inCompatibilityLevel)
			: base(inCompatibilityLevel) {

			this.doInitialize();
		}

		internal IonicArchive(ZIPArchive.CompatibilityTypeCode inCompatibilityLevel, ZIPArchive.CompressLevelCode inCompressLevel)
			: base(inCompatibilityLevel, inCompressLevel) {

			this.doInitialize();
		}

		internal IonicArchive(ZIPArchive.CompatibilityTypeCode inCompatibilityLevel, ZIPArchive.CompressLevelCode inCompressLevel, string inPassword)
			: base(inCompatibilityLevel, inCompressLevel, inPassword) {

			this.doInitialize();
		}

		internal IonicArchive(string inZIPFilePath) : base(inZIPFilePath) {
			this.doInitialize();
		}

		internal IonicArchive(string inZIPFilePath, ZIPArchive.CompatibilityTypeCode inCompatibilityLevel)
			: base(inZIPFilePath, inCompatibilityLevel) {

			this.doInitialize();
		}

		internal IonicArchive(string inZIPFilePath, ZIPArchive.CompatibilityTypeCode inCompatibilityLevel, ZIPArchive.CompressLevelCode inCompressLevel)
			: base(inZIPFilePath, inCompatibilityLevel, inCompressLevel) {

			this.doInitialize();
		}

		internal IonicArchive(string inZIPFilePath, ZIPArchive.CompatibilityTypeCode inCompatibilityLevel, ZIPArchive.CompressLevelCode inCompressLevel, string inPassword)
			: base(inZIPFilePath, inCompatibilityLevel, inCompressLevel, inPassword) {

			this.doInitialize();
		}

		/// <summary>
		/// Registers doRelease before anything can fail, then builds the ZipFile; if any step
		/// throws, the ZipFile is disposed and the exception rethrown, so a half-built instance
		/// does not keep it open.
		/// </summary>
		private void doInitialize() {
			this.AddRelease(new ReleaseMethod(this.doRelease));

			try {
				// JapaneseStandard uses Shift-JIS entry names, PKZip encryption and
				// Zip64Option.Default; BridgeStandard uses UTF-8, AES-256 and Zip64 as needed; any
				// other level uses UTF-8, PKZip encryption and Zip64 as needed.
				Encoding doEncoding;
				EncryptionAlgorithm doEncryptionAlgorithm;
				Zip64Option doZip64Option;

				// 互換レベルによって各種オプションを変更
				if (this.CompatibilityLevel == ZIPArchive.CompatibilityTypeCode.JapaneseStandard) {
					doEncoding = System.Text.Encoding.GetEncoding("shift-jis");
					doEncryptionAlgorithm = EncryptionAlgorithm.PkzipWeak;
					doZip64Option = Zip64Option.Default;
				}
				else if (this.CompatibilityLevel == ZIPArchive.CompatibilityTypeCode.BridgeStandard) {
					doEncoding = System.Text.Encoding.UTF8;
					doEncryptionAlgorithm = EncryptionAlgorithm.WinZipAes256;
					doZip64Option = Zip64Option.AsNecessary;
				}
				else {
					doEncoding = System.Text.Encoding.UTF8;
					doEncryptionAlgorithm = EncryptionAlgorithm.PkzipWeak;
					doZip64Option = Zip64Option.AsNecessary;
				}

				// ファイルパスで初期化方法が変わる
				if (this.ZIPFilePath.Length == 0) {
					// An empty path gives a new unnamed archive, so Save throws and only SaveAs
					// can write it. An existing file is read with the chosen name encoding. A
					// missing file starts a new archive named after the path, so Save writes
					// there.
					m_ZIPFile = new ZipFile(doEncoding);
				}
				else if (File.Exists(this.ZIPFilePath)) {
					m_ZIPFile = ZipFile.Read(this.ZIPFilePath, new ReadOptions { Encoding = doEncoding });
				}
				else {
					m_ZIPFile = new ZipFile(doEncoding);
					m_ZIPFile.Name = this.ZIPFilePath;
				}

				// UseUnicodeAsNecessary lets the library store entry names that the chosen
				// encoding cannot represent as Unicode.
				m_ZIPFile.UseZip64WhenSaving = doZip64Option;
				m_ZIPFile.UseUnicodeAsNecessary = true;

				// 圧縮レベル
				if (this.CompressLevel == ZIPArchive.CompressLevelCode.None) {
					m_ZIPFile.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
				}
				else if (this.CompressLevel == ZIPArchive.CompressLevelCode.BestSpeed) {
					m_ZIPFile.CompressionLevel = Ionic.Zlib.CompressionLevel.BestSpeed;
				}
				else if (this.CompressLevel == ZIPArchive.CompressLevelCode.BestCompression) {
					m_ZIPFile.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
				}
				else {
					// Any CompressLevelCode other than None, BestSpeed and BestCompression falls
					// back to the library default.
					m_ZIPFile.CompressionLevel = Ionic.Zlib.CompressionLevel.Default;
				}

				// パスワード
				if (this.Password.Length > 0) {
					// An empty password leaves encryption off; otherwise the algorithm chosen
					// above from the compatibility level is used with this password.
					m_ZIPFile.Encryption = doEncryptionAlgorithm;
					m_ZIPFile.Password = this.Password;
				}

				m_ZIPFile.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
				// Every save from this instance reports through doSaveProgress, which is what sets
				// m_IsCompleted.
				m_ZIPFile.SaveProgress += new EventHandler<SaveProgressEventArgs>(this.doSaveProgress);
				m_IsCompleted = false;
			}
			catch {
				this.doRelease();
				throw;
			}
		}

		/// <summary>
		/// Clearing the field after disposing makes a second call a no-op.
		/// </summary>
		private void doRelease() {
			if (m_ZIPFile != null) {
				m_ZIPFile.Dispose();
				m_ZIPFile = null;
			}
		}

		#endregion

		#region .Save

		/// <summary>
		/// Requires a path, so an archive created with an empty path must go through SaveAs. The
		/// result is whether the library raised Saving_Completed during this call.
		/// </summary>
		public override bool Save() {
			m_IsCompleted = false;

			if (this.ZIPFilePath.Length == 0) {
				throw new UserException("ZIP File Path Error");
			}

			m_ZIPFile.Save();
			
			return m_IsCompleted;
		}

		#endregion

		#region .SaveAs

		/// <summary>
		/// Temp files go to TempFileFolderPath when the base class supplies one. ZIPFilePath is
		/// switched to the new path only when completion was seen.
		/// </summary>
		public override bool SaveAs(string inZIPFilePath) {
			m_IsCompleted = false;

			if (this.TempFileFolderPath != null) {
				m_ZIPFile.TempFileFolder = this.TempFileFolderPath;
			}

			m_ZIPFile.Save(inZIPFilePath);

			if (m_IsCompleted == false) {
				return false;
			}

			this.ZIPFilePath = inZIPFilePath;

			return true;
		}

		#endregion

		#region .AddFileAsEntryName

		public override void AddFileAsEntryName(string inEntryName, string inFilePath) {
			this.AddFileAsEntryName(inEntryName, new FileInfo(inFilePath));
		}

		/// <summary>
		/// A name already present throws UserException and leaves the archive unchanged.
		/// </summary>
		public override void AddFileAsEntryName(string inEntryName, FileInfo inFileInfo) {
			if (this.ContainsZIPEntry(inEntryName)) {
				throw new UserException("The specified entry name already exists:" + inEntryName);
			}

			// The file is opened when the archive is saved and closed after its entry is written,
			// so it must still exist then.
			m_ZIPFile.AddEntry(inEntryName, (name) => inFileInfo.OpenRead(), (name, stream) => stream.Dispose());
		}

		#endregion

		#region .AddFile

		public override void AddFile(string inFilePath) {
			this.AddFile(new FileInfo(inFilePath));
		}

		public override void AddFile(FileInfo inFileInfo) {
			this.doAddFile(string.Empty, inFileInfo);
		}
		
		/// <summary>
		/// Builds the name the library will store, only to reject duplicates: the file name,
		/// prefixed by inRoot and '/' when inRoot is non-empty. For example, root "docs/img" with
		/// a.png gives "docs/img/a.png". AddFile itself places the file under inRoot.
		/// </summary>
		private void doAddFile(string inRoot, FileInfo inFileInfo) {
			string doEntryName;

			if (inRoot.Length == 0) {
				doEntryName = inFileInfo.Name;
			}
			else {
				doEntryName = inRoot + "/" + inFileInfo.Name;
			}

			if (m_ZIPFile[doEntryName] != null) {
				throw new UserException("The specified entry name already exists:" + doEntryName);
			}

			m_ZIPFile.AddFile(inFileInfo.FullName, inRoot);
		}

		#endregion

		#region .AddFolder

		public override void AddFolder(string inFolderPath) {
			this.AddFolder(new DirectoryInfo(inFolderPath));
		}

		/// <summary>
		/// The folder's own name becomes the top entry folder, so C:\data\docs gives entries under
		/// "docs/".
		/// </summary>
		public override void AddFolder(DirectoryInfo inDirectoryInfo) {
			this.doAddFolder(inDirectoryInfo.Name, inDirectoryInfo);
		}

		/// <summary>
		/// Recurses into sub-folders before adding this folder's files. Only files become entries,
		/// so empty folders leave nothing in the archive. A name clash anywhere throws, and entries
		/// queued before it stay queued.
		/// </summary>
		private void doAddFolder(string inRoot, DirectoryInfo inDirectoryInfo) {
			foreach (DirectoryInfo doDirectoryInfo in inDirectoryInfo.GetDirectories()) {
				this.doAddFolder(inRoot + "/" + doDirectoryInfo.Name, doDirectoryInfo);
			}

			foreach (FileInfo doFileInfo in inDirectoryInfo.GetFiles()) {
				this.doAddFile(inRoot, doFileInfo);
			}
		}

		#endregion

		#region .Do , SaveProgress

		/// <summary>
		/// Translates library save events into the ZIP events, copying each handler's Cancel back
		/// to the library. Byte-progress events reuse the entry data stored at BeforeWriteEntry.
		/// For example, the third of five entries has EntriesSaved 2 and so reports number 3 of 5.
		/// </summary>
		private void doSaveProgress(object sender, SaveProgressEventArgs e) {
			if (e.EventType == ZipProgressEventType.Saving_Started) {
				if (this.ZIPStartEvent != null) {
					ZIPStartEventArgs ZIPStartEventArgs = new ZIPStartEventArgs();

					this.ZIPStartEvent(this, ZIPStartEventArgs);
					e.Cancel = ZIPStartEventArgs.Cancel;
				}
			}
			else if (e.EventType == ZipProgressEventType.Saving_BeforeWriteEntry) {
				m_SaveFileZIPLocation = e.CurrentEntry.FileName;
				m_SaveEntriesNumber = e.EntriesSaved + 1;
				m_SaveEntriesTotal = e.EntriesTotal;

				if (this.ZIPBeforeEntryEvent != null) {
					ZIPBeforeEntryEventArgs ZIPBeforeEntryEventArgs = new ZIPBeforeEntryEventArgs(m_SaveFileZIPLocation, m_SaveEntriesNumber, m_SaveEntriesTotal);

					this.ZIPBeforeEntryEvent(this, ZIPBeforeEntryEventArgs);
					e.Cancel = ZIPBeforeEntryEventArgs.Cancel;
				}
			}
			else if (e.EventType == ZipProgressEventType.Saving_EntryBytesRead) {
				if (this.ZIPEntryEvent != null) {
					ZIPEntryEventArgs ZIPEntryEventArgs = new ZIPEntryEventArgs(m_SaveFileZIPLocation, m_SaveEntriesNumber, m_SaveEntriesTotal,
						e.BytesTransferred, e.TotalBytesToTransfer);

					this.ZIPEntryEvent(this, ZIPEntryEventArgs);
					e.Cancel = ZIPEntryEventArgs.Cancel;
				}
			}
			else if (e.EventType == ZipProgressEventType.Saving_Completed) {
				if (this.ZIPCompleteEvent != null) {
					this.ZIPCompleteEvent(this, new ZIPCompleteEventArgs(m_SaveEntriesTotal));
				}

				// Set even when no ZIPCompleteEvent handler is attached, since Save and SaveAs
				// return it.
				m_IsCompleted = true;
			}
		}
		
		#endregion

		#region .GetZIPEntries

		/// <summary>
		/// Wraps every library entry in a new IonicEntry; the returned array is a snapshot of the
		/// current entries.
		/// </summary>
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

		/// <summary>
		/// Returns null for a missing name instead of throwing.
		/// </summary>
		public override ZIPEntry GetZIPEntry(string inEntryName) {

			if (this.ContainsZIPEntry(inEntryName)) {
				return new IonicEntry(m_ZIPFile[inEntryName]);
			}

			return null; // not found
		}

		#endregion
	}

	#endregion
}
