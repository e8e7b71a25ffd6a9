/*
 * Extracts the project's own ORG archive format, whose header, read by ORGRec_ID.GetHeader, lists
 * each member's name, stored position, lengths, buffer size and compress and encrypt types. UnZIP
 * walks the members in header order and raises start, per-entry and completion events. doFileUnZIP
 * writes each member after checking that its target path stays inside the extraction folder. A
 * member that is both compressed and encrypted is decrypted into a temp file, then decompressed in
 * a second pass. Every other member is copied in one pass. CopyFile drives each first pass, asking
 * a callback after every chunk whether to go on.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace lorrevia.com.Bridge.Common {
	#region UnORGArchive

	public class UnORGArchive : UnZIPArchive {
		#region CallBackMethod

		/// <summary>
		/// Called after each chunk with the running byte count; returning false stops the copy as a
		/// cancel.
		/// </summary>
		private delegate bool CallBackMethod(int inFileNumber, ORGRec_Header_FileMember inFileMember, Int64 inReadedSize);

		#endregion

		#region .Field

		private ORGRec_Header m_Header;
		private CryptoP2 m_CryptoP2;
		
		#endregion

		#region .Property

		/// <summary>
		/// Created on first use from Password, so it is never built unless some member is
		/// encrypted.
		/// </summary>
		private CryptoP2 Crypto {
			get {
				if (m_CryptoP2 == null) {
					m_CryptoP2 = new CryptoP2(this.Password);
				}
				return m_CryptoP2;
			}
		}

		#endregion

		#region .Initialize

		internal UnORGArchive(string inZIPFilePath)
			: base(inZIPFilePath) {

			this.doInitialize();
		}

		internal UnORGArchive(string inZIPFilePath, string inPassword)
			: base(inZIPFilePath, inPassword) {

			this.doInitialize();
		}

		private void doInitialize() {
			// Throws ZIPArchiveBadPasswordException at construction when the header marks the
			// archive encrypted and no password was given. A wrong password shows up later, as a
			// DecodeException during UnZIP.
			m_Header = ORGRec_ID.GetHeader(this.ZIPFilePath);

			if (m_Header.EncryptType != ORGArchive.EncryptTypeCode.None && this.Password.Length == 0) {
				throw new ZIPArchiveBadPasswordException();
			}
		}

		#endregion

		#region .UnZIP

		/// <summary>
		/// Any Cancel returns false at that point, leaving earlier entries extracted. Entry numbers
		/// are 1-based. A DecodeException while copying is reported as
		/// ZIPArchiveBadPasswordException.
		/// </summary>
		public override bool UnZIP(string inExtractFolderPath) {

			if (this.UnZIPStartEvent != null) {
				ZIPStartEventArgs ZIPStartEventArgs = new ZIPStartEventArgs();

				this.UnZIPStartEvent(this, ZIPStartEventArgs);

				if (ZIPStartEventArgs.Cancel) {
					return false; // cancel
				}
			}

			int doEntryNumber = 0;

			foreach (ORGRec_Header_FileMember ORGRec_Header_FileMember in m_Header.FileMemberList) {
				doEntryNumber++;

				if (this.UnZIPBeforeEntryEvent != null) {
					ZIPBeforeEntryEventArgs doZIPBeforeEntryEventArgs = new ZIPBeforeEntryEventArgs(ORGRec_Header_FileMember.EntryName, doEntryNumber, m_Header.FileMemberList.Count);
					
					this.UnZIPBeforeEntryEvent(this, doZIPBeforeEntryEventArgs);

					if (doZIPBeforeEntryEventArgs.Cancel) {
						return false; // cancel
					}
				}
				
				try {

					if (!this.doFileUnZIP(doEntryNumber, ORGRec_Header_FileMember, inExtractFolderPath)) {
						return false;
					}

				}
				catch (DecodeException) {
					throw new ZIPArchiveBadPasswordException();
				}
				catch {
					throw;
				}
			}

			if (this.UnZIPCompleteEvent != null) {
				this.UnZIPCompleteEvent(this, new ZIPCompleteEventArgs(m_Header.FileMemberList.Count));
			}

			return true;
		}

		private bool doFileUnZIP(int inFileNumber, ORGRec_Header_FileMember inFileMember, string inExtractFolderPath) {

			// The header's RelativePath uses '/' separators; these are converted to the local
			// separator before joining, and FileName is appended to the result.
			string doExtractFilePath = Path.Combine(inExtractFolderPath, inFileMember.RelativePath.Replace('/', Path.DirectorySeparatorChar));
			string doOutputFilePath = Path.Combine(doExtractFilePath, inFileMember.FileName);

			// Both paths are given a trailing separator before the prefix test, so a base of
			// C:\out does not accept C:\outside\. An entry whose resolved folder or file lies
			// outside the base, such as RelativePath "../x", throws UserException before anything
			// is created. The comparison ignores case, and an empty folder means the current
			// directory.
			string doBaseFolderPath = Path.GetFullPath(string.IsNullOrEmpty(inExtractFolderPath) ? "." : inExtractFolderPath);
			if (!doBaseFolderPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !doBaseFolderPath.EndsWith(Path.AltDirectorySeparatorChar.ToString())) {
				doBaseFolderPath += Path.DirectorySeparatorChar;
			}

			string doFullExtractFilePath = Path.GetFullPath(doExtractFilePath);
			if (!doFullExtractFilePath.EndsWith(Path.DirectorySeparatorChar.ToString())) {
				doFullExtractFilePath += Path.DirectorySeparatorChar;
			}

			if (!doFullExtractFilePath.StartsWith(doBaseFolderPath, StringComparison.OrdinalIgnoreCase)
				|| !Path.GetFullPath(doOutputFilePath).StartsWith(doBaseFolderPath, StringComparison.OrdinalIgnoreCase)) {
				throw new UserException("Archive Entry Path Error:" + inFileMember.EntryName);
			}

			if (Directory.Exists(doExtractFilePath) == false) {
				Directory.CreateDirectory(doExtractFilePath);
			}

			// Two passes are taken only when a member is both compressed and encrypted.
			if (inFileMember.CompressType == ORGArchive.CompressTypeCode.None || inFileMember.EncryptType == ORGArchive.EncryptTypeCode.None) {
				return this.doFileUnZIP_SinglePass(inFileNumber, inFileMember, doOutputFilePath);
			}

			return this.doFileUnZIP_TwoPass(inFileNumber, inFileMember, doOutputFilePath);
		}

		private bool doFileUnZIP_SinglePass(int inFileNumber, ORGRec_Header_FileMember inFileMember, string inOutputFilePath) {

			// The reader starts at the member's position inside the archive file and decompresses
			// only for GZIP members.
			using (
				BinaryReader doBinaryReader = new BinaryReader(
					this.ZIPFilePath, inFileMember.ArchiveFilePosition, FileShare.Read, inFileMember.CompressType == ORGArchive.CompressTypeCode.GZIP
				)
			) {
				using (BinaryWriter doBinaryWriter = new BinaryWriter(inOutputFilePath, FileShare.None, FileMode.Create)) {

					if (this.CopyFile(inFileNumber, inFileMember, doBinaryWriter, doBinaryReader, new CallBackMethod(this.doFileUnZIP_SinglePassCallBack))) {

						return true;
					}
			
					return false; // cancel
				}
			}
		}

		/// <summary>
		/// Reports bytes read so far against the stored length. ExtractFile passes -1, which
		/// suppresses the event.
		/// </summary>
		private bool doFileUnZIP_SinglePassCallBack(int inFileNumber, ORGRec_Header_FileMember inFileMember, Int64 inReadedSize) {
			if (this.UnZIPEntryEvent != null && inFileNumber > 0) {
				ZIPEntryEventArgs doUnZIPEntryEventArgs = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count,
								inReadedSize, inFileMember.ArchiveFileLength);

				this.UnZIPEntryEvent(this, doUnZIPEntryEventArgs);

				if (doUnZIPEntryEventArgs.Cancel) {
					return false; // cancel
				}
			}

			return true;
		}

		/// <summary>
		/// Counts uncompressed bytes (FileLength) when the reader decompresses and stored bytes
		/// (ArchiveFileLength) otherwise. The end test comes first, so a zero-length member returns
		/// true with no read and no callback. A short read throws UserException, and encrypted
		/// chunks are decoded before writing. Returns false only when the callback cancels.
		/// </summary>
		private bool CopyFile(int inFileNumber, ORGRec_Header_FileMember inFileMember, BinaryWriter inBinaryWriter, BinaryReader inBinaryReader, CallBackMethod inCallBackMethod) {

			Int64 doFileLength;

			if (inBinaryReader.Compress) {
				doFileLength = inFileMember.FileLength;
			}
			else {
				doFileLength = inFileMember.ArchiveFileLength;
			}

			Int64 doReadedSize = 0;

			do {
				if (doReadedSize == doFileLength) {
					return true;
				}

				int doReadSize = this.GetReadSize(inFileMember, doFileLength, doReadedSize);

				if (inBinaryReader.Read(doReadSize) == false) {
					throw new UserException("Archive File Size Unmatch Error");
				}

				if (inFileMember.EncryptType == ORGArchive.EncryptTypeCode.None) {
					inBinaryWriter.Write(inBinaryReader.Binary);
				}
				else {
					inBinaryWriter.Write(this.Crypto.Decode(inBinaryReader.Binary));
				}

				doReadedSize += doReadSize;

			} while (inCallBackMethod(inFileNumber, inFileMember, doReadedSize));

			return false; // cancel
		}

		/// <summary>
		/// The next chunk is the smaller of the remainder and BufferLength; 10000 bytes with a
		/// buffer of 4096 give 4096, 4096, then 1808. The int cast is reached only when the
		/// remainder is at most BufferLength.
		/// </summary>
		private int GetReadSize(ORGRec_Header_FileMember inFileMember, Int64 inFileLength, Int64 inReadedSize) {
			Int64 doLength = inFileLength - inReadedSize;

			if (doLength > inFileMember.BufferLength) {
				return inFileMember.BufferLength;
			}

			return (int)doLength;
		}

		private bool doFileUnZIP_TwoPass(int inFileNumber, ORGRec_Header_FileMember inFileMember, string inOutputFilePath) {
			
			// The temp file gets a GUID name in TempFileFolderPath, which the base class creates
			// on first access. The file stays there until the base class removes that folder on
			// release.
			string doTempFilePath = Path.Combine(this.TempFileFolderPath, GUID.GetGUID());

			// First pass: stored bytes are read raw, without decompression, and decrypted chunk by
			// chunk into the temp file.
			using (BinaryReader doBinaryReader = new BinaryReader(this.ZIPFilePath, inFileMember.ArchiveFilePosition, FileShare.Read, false)) {
				using (BinaryWriter doBinaryWriter = new BinaryWriter(doTempFilePath, FileShare.None, FileMode.Create)) {

					if (this.CopyFile(inFileNumber, inFileMember, doBinaryWriter, doBinaryReader, new CallBackMethod(this.doFileUnZIP_TwoPassCallBack)) == false) {
						return false; // cancel
					}
				}
			}

			// Progress is split into halves. The first pass reports read/2, this event marks
			// FileLength/2, the second pass adds half of each decompressed chunk, and a final
			// event reports FileLength.
			if (this.UnZIPEntryEvent != null && inFileNumber > 0) {
				ZIPEntryEventArgs doUnZIPEntryEventArgs = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count,
								inFileMember.FileLength / 2, inFileMember.FileLength);

				this.UnZIPEntryEvent(this, doUnZIPEntryEventArgs);

				if (doUnZIPEntryEventArgs.Cancel) {
					return false; // cancel
				}
			}

			Int64 doReadedSize = inFileMember.FileLength / 2;
			
			// Second pass: the temp file is read with decompression on, in chunks of
			// INIBRGArchive.OriginalBufferSizeBytes, until Read returns false.
			using (BinaryReader doBinaryReader = new BinaryReader(doTempFilePath, FileShare.None, true)) {
				using (BinaryWriter doBinaryWriter = new BinaryWriter(inOutputFilePath, FileShare.None, FileMode.Create)) {

					while (doBinaryReader.Read(INIBRGArchive.OriginalBufferSizeBytes)) {
						doBinaryWriter.Write(doBinaryReader.Binary);
						
						if (this.UnZIPEntryEvent != null && inFileNumber > 0) {
							ZIPEntryEventArgs doUnZIPEntryEventArgs = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count,
											doReadedSize, inFileMember.FileLength);

							this.UnZIPEntryEvent(this, doUnZIPEntryEventArgs);

							if (doUnZIPEntryEventArgs.Cancel) {
								return false; // cancel
							}

							// Advanced only when a handler is attached, since the value is used
							// only in the event arguments.
							doReadedSize += doBinaryReader.Binary.Length / 2;
						}
					}
				}
			}

			if (this.UnZIPEntryEvent != null && inFileNumber > 0) {
				ZIPEntryEventArgs doUnZIPEntryEventArgs = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count,
								inFileMember.FileLength, inFileMember.FileLength);

				this.UnZIPEntryEvent(this, doUnZIPEntryEventArgs);

				if (doUnZIPEntryEventArgs.Cancel) {
					return false; // cancel
				}
			}

			return true;
		}

		private bool doFileUnZIP_TwoPassCallBack(int inFileNumber, ORGRec_Header_FileMember inFileMember, Int64 inReadedSize) {
			if (this.UnZIPEntryEvent != null && inFileNumber > 0) {
				ZIPEntryEventArgs doUnZIPEntryEventArgs = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count,
								inReadedSize / 2, inFileMember.FileLength);

				this.UnZIPEntryEvent(this, doUnZIPEntryEventArgs);

				if (doUnZIPEntryEventArgs.Cancel) {
					return false; // cancel
				}
			}

			return true;
		}
		
		#endregion

		#region .ExtractFile

		/// <summary>
		/// Finds the member by exact, case-sensitive name and writes it with file number -1, so no
		/// progress events fire. Returns false only when the name is missing, and a DecodeException
		/// is not translated here.
		/// </summary>
		public override bool ExtractFile(string inEntryName, string inExtractFolderPath) {
			ORGRec_Header_FileMember doFileMember = this.GetFileMember(inEntryName);
			if (doFileMember == null) {
				return false; // not found
			}

			return this.doFileUnZIP(-1, doFileMember, inExtractFolderPath);
		}

		private ORGRec_Header_FileMember GetFileMember(string inEntryName) {
			// A linear scan in header order; with duplicate names the first member wins, as in
			// ContainsZIPEntry and GetZIPEntry.
			foreach (ORGRec_Header_FileMember ORGRec_Header_FileMember in m_Header.FileMemberList) {
				if (ORGRec_Header_FileMember.EntryName == inEntryName) {
					return ORGRec_Header_FileMember;
				}
			}

			return null; // not found
		}
		
		#endregion

		#region .GetZIPEntries

		/// <summary>
		/// One ORGEntry per header member, in header order; no archive data is read.
		/// </summary>
		public override ZIPEntry[] GetZIPEntries() {

			List<ZIPEntry> doZIPEntries = new List<ZIPEntry>();

			foreach (ORGRec_Header_FileMember ORGRec_Header_FileMember in m_Header.FileMemberList) {

				doZIPEntries.Add(new ORGEntry(ORGRec_Header_FileMember));
			}

			return doZIPEntries.ToArray();
		}

		#endregion

		#region .ContainsZIPEntry

		public override bool ContainsZIPEntry(string inEntryName) {
			
			foreach (ORGRec_Header_FileMember ORGRec_Header_FileMember in m_Header.FileMemberList) {

				if (ORGRec_Header_FileMember.EntryName == inEntryName) {
					return true;
				}
			}

			return false; // not found
		}

		#endregion

		#region .GetZIPEntry

		public override ZIPEntry GetZIPEntry(string inEntryName) {

			foreach (ORGRec_Header_FileMember ORGRec_Header_FileMember in m_Header.FileMemberList) {

				if (ORGRec_Header_FileMember.EntryName == inEntryName) {

					return new ORGEntry(ORGRec_Header_FileMember);
				}
			}

			return null; // not found
		}

		#endregion
	}

	#endregion
}
