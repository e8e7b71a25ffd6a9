/*
 * Holds one captured text-log entry along with its folder, file name and description, plus a
 * local-check flag. The value constructors strip a leading BOM from the log text. Text read from
 * BSTRX is stripped only when CleanupData runs. Older records lack the flag's slot after the base
 * items, so reading defaults the flag to false and SetItem appends it, growing a saved short
 * record to the full layout.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Xml.Serialization;
using System.ServiceModel;

// yyyy/mm/dd hh:mm:ss xxxxxxxxx(コメント)

namespace lorrevia.com.UCS.Monitor
{
	public class MNTTextLog : MNTBase
	{

		private string m_TextFileFolderPath;

		public string TextFileFolderPath
		{
			get { return m_TextFileFolderPath; }
		}

		private string m_TextFileName;

		public string TextFileName
		{
			get { return m_TextFileName; }
		}

		private string m_TextFileDescription;

		public string TextFileDescription
		{
			get { return m_TextFileDescription; }
		}

		private string m_LogText;

		public string LogText
		{
			get { return m_LogText; }
		}

		private bool m_IsLocalChecked;

		public bool IsLocalChecked
		{
			get { return m_IsLocalChecked; }
		}

		/// <summary>
		/// Built on first access from the three bytes and then shared by every instance.
		/// </summary>
		private static string s_BOM;

		public static string BOM
		{
			get
			{
				if(s_BOM == null)
				{
					s_BOM = ConvertMethod.UTF8Byte2String(new byte[] { 0xef, 0xbb, 0xbf });
				}
				return s_BOM;
			}
		}

		/// <summary>
		/// Compares only the first character with BOM and drops that one character on a match.
		/// Empty text is returned as is. The text must not be null, because Length is read.
		/// </summary>
		private string RemoveBOM(string inLogText)
		{
			// Remove BOM because IE don't recognize BOM.
			if(inLogText.Length > 0 && inLogText.Substring(0, 1) == BOM)
			{
				return inLogText.Substring(1, inLogText.Length - 1);
			}
			else
			{
				return inLogText;
			}
		}

		/// <summary>
		/// Passes a null occurred time to the full constructor.
		/// </summary>
		public MNTTextLog(WatcherTypeCode inWatcherType, string inFolderPath, string inFileName, string inTextFileDescription, string inLogText, bool inIsLocalChecked)
			: this(inWatcherType, inFolderPath, inFileName, inTextFileDescription, inLogText, inIsLocalChecked, null)
		{
		}

		public MNTTextLog(WatcherTypeCode inWatcherType, string inFolderPath, string inFileName, string inTextFileDescription, string inLogText, bool inIsLocalChecked, UTCDateTime inOccurredTime)
			: base(MonitorRecTypeCode.TextLog, inWatcherType, MNTBase.NewestVersionBaseItemCount + 5, null, null, null, inOccurredTime)
		{
			m_TextFileFolderPath = inFolderPath;
			m_TextFileName = inFileName;
			m_TextFileDescription = inTextFileDescription;
			m_LogText = RemoveBOM(inLogText);
			m_IsLocalChecked = inIsLocalChecked;
		}

		public MNTTextLog(BSTRX inBSTRX)
			: base(inBSTRX)
		{
			m_TextFileFolderPath = BSTRX[BaseItemCount];
			m_TextFileName = BSTRX[BaseItemCount + 1];
			m_TextFileDescription = BSTRX[BaseItemCount + 2];
			m_LogText = BSTRX[BaseItemCount + 3];
			// Records with fewer than BaseItemCount + 5 items carry no local-check flag, so it
			// defaults to false.
			if(inBSTRX.Items.Length < BaseItemCount + 5)
			{
				m_IsLocalChecked = false;
			}
			else
			{
				m_IsLocalChecked = bool.Parse(BSTRX[BaseItemCount + 4]);
			}
		}

		public override void SetItem()
		{
			BSTRX[BaseItemCount] = m_TextFileFolderPath;
			BSTRX[BaseItemCount + 1] = m_TextFileName;
			BSTRX[BaseItemCount + 2] = m_TextFileDescription;
			BSTRX[BaseItemCount + 3] = m_LogText;
			if(BSTRX.Items.Length < BaseItemCount + 5)
			{
				// The appended item lands at BaseItemCount + 4 only when the list holds exactly
				// BaseItemCount + 4 items.
				BSTRX.ItemList.Add(m_IsLocalChecked.ToString());
			}
			else
			{
				BSTRX[BaseItemCount + 4] = m_IsLocalChecked.ToString();
			}
		}

		public override void ShrinkData()
		{
			// Hands the log text, the configured overflow string and the configured UTF-8 byte
			// limit to ConvertMethod.ShrinkTextUseByteLength and keeps its result.
			m_LogText = ConvertMethod.ShrinkTextUseByteLength(m_LogText, INIMonitorData.INIInstance.OverflowString_TextLog, INIMonitorData.INIInstance.MaximumByteLengthInUTF8_TextLog);
		}

		public override string MessageCD_A { get { return "0100-010-A"; } } // Text Log

		public override string MessageCD_B
		{
			get { throw new NotImplementedException(); }
		}
		public override string MessageCD_C
		{
			get { throw new NotImplementedException(); }
		}
		public override string MessageCD_D
		{
			get { throw new NotImplementedException(); }
		}

		public override AlterString[] GetAlterStrings()
		{
			return new AlterString[]{
				new AlterString("%TextFileFolderPath%", m_TextFileFolderPath),
				new AlterString("%TextFileName%", m_TextFileName),
				new AlterString("%TextFileDescription%", m_TextFileDescription),
				new AlterString("%TextMessage%", m_LogText),
			};
		}

		public override void CleanupData()
		{
			base.CleanupData();
			m_TextFileFolderPath = ConvertMethod.CleanupString(m_TextFileFolderPath);
			m_TextFileName = ConvertMethod.CleanupString(m_TextFileName);
			m_TextFileDescription = ConvertMethod.CleanupString(m_TextFileDescription);
			// BOM removal follows the multi-line cleanup. This also covers text loaded through the
			// BSTRX constructor, which does not strip it.
			m_LogText = RemoveBOM(ConvertMethod.CleanupString_MultiLine(m_LogText));
		}

	}
}
