/*
 * Base class for archive readers. It holds the archive path, the password and a lazily created
 * temp folder, declares the extract and lookup operations, and exposes UnZIP progress callbacks.
 * GetUnZIPArchive returns UnORGArchive when ORGRec_ID.CheckID recognizes the file, and otherwise
 * the DotNetZip-backed UnIonicArchive. Disposal deletes the temp folder.
 */
using System;
using System.IO;

namespace lorrevia.com.Bridge.Common {
	#region UnZIPEvent

	public delegate void UnZIPStartEventHandler(Object sender, ZIPStartEventArgs e);
	public delegate void UnZIPCompleteEventHandler(Object sender, ZIPCompleteEventArgs e);
	public delegate void UnZIPBeforeEntryEventHandler(Object sender, ZIPBeforeEntryEventArgs e);
	public delegate void UnZIPEntryEventHandler(Object sender, ZIPEntryEventArgs e);

	#endregion

	#region UnZIPArchive

	public abstract class UnZIPArchive : DisposeBase {
		#region .UnZIPEvent

		/// <summary>
		/// Plain public delegate fields, not events: assigning with = replaces earlier handlers,
		/// and subclasses test for null before invoking them.
		/// </summary>
		public UnZIPStartEventHandler UnZIPStartEvent;
		public UnZIPBeforeEntryEventHandler UnZIPBeforeEntryEvent;
		public UnZIPEntryEventHandler UnZIPEntryEvent;
		public UnZIPCompleteEventHandler UnZIPCompleteEvent;

		#endregion

		#region .Field

		private string m_ZIPFilePath;
		private string m_TempFileFolderPath;
		private string m_Password;

		#endregion

		#region .Factory

		public abstract bool UnZIP(string inExtractFolderPath);
		public abstract ZIPEntry[] GetZIPEntries();
		public abstract bool ContainsZIPEntry(string inEntryName);
		public abstract ZIPEntry GetZIPEntry(string inEntryName);
		public abstract bool ExtractFile(string inEntryName, string inExtractFolderPath);

		public static UnZIPArchive GetUnZIPArchive(string inZIPFilePath) {
			
			if (ORGRec_ID.CheckID(inZIPFilePath)) {
				return new UnORGArchive(inZIPFilePath);
			}

			return new UnIonicArchive(inZIPFilePath);
		}

		public static UnZIPArchive GetUnZIPArchive(string inZIPFilePath, string inPassword) {
			
			if (ORGRec_ID.CheckID(inZIPFilePath)) {
				return new UnORGArchive(inZIPFilePath, inPassword);
			}

			return new UnIonicArchive(inZIPFilePath, inPassword);
		}
		
		#endregion

		#region .Property

		public string ZIPFilePath {
			get {
				return m_ZIPFilePath;
			}
			protected set {
				m_ZIPFilePath = value;
			}
		}

		/// <summary>
		/// First access creates a GUID-named folder under the Bridge temp path. A value assigned
		/// through the setter is used as given and is not created here.
		/// </summary>
		public string TempFileFolderPath {
			get {
				if (m_TempFileFolderPath == null) {
					m_TempFileFolderPath = System.IO.Path.Combine(new BRGEnvironments(BRGEnvironments.BridgeSystemCD).TempFolderPath, "BRGArchive" + GUID.GetGUID());

					Directory.CreateDirectory(m_TempFileFolderPath);
				}

				return m_TempFileFolderPath;
			}
			set {
				m_TempFileFolderPath = value;
			}
		}

		public string Password {
			get {
				return m_Password;
			}
		}
		
		#endregion

		#region .Initialize

		internal UnZIPArchive(string inZIPFilePath) {

			this.AddRelease(new ReleaseMethod(this.doRelease));

			try {
				m_ZIPFilePath = inZIPFilePath;
				// Empty rather than null, so subclasses can test Password.Length without a null
				// check.
				m_Password = string.Empty;
			}
			catch {
				this.doRelease();
				throw;
			}
		}

		internal UnZIPArchive(string inZIPFilePath, string inPassword) {

			this.AddRelease(new ReleaseMethod(this.doRelease));

			try {
				m_ZIPFilePath = inZIPFilePath;
				m_Password = inPassword;
			}
			catch {
				this.doRelease();
				throw;
			}
		}

		#endregion

		#region .Release

		/// <summary>
		/// Deletes whatever folder TempFileFolderPath holds, including one assigned through the
		/// setter. Skips when no folder was ever requested or it no longer exists.
		/// </summary>
		private void doRelease() {
			if (m_TempFileFolderPath != null && Directory.Exists(m_TempFileFolderPath)) {
				FileControl.DeleteFolder(m_TempFileFolderPath);
			}
		}

		#endregion
	}

	#endregion
}
