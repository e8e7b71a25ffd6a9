/*
 * Information-message record built on MNTMessageBase, with the same constructor set as the
 * error-message record but the InformationMessage record type. The overloads with plain text and
 * optional owner or node IDs chain to the six-argument constructor with nulls for the missing
 * values, while the notification-code and alter-string overloads call the base directly. Only the
 * record type, the two link message codes and the placeholder name belong to this class.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	/// <summary>
	/// 通知メッセージ(監査出力メッセージ)レコードクラス
	/// </summary>
	public class MNTInformationMessage : MNTMessageBase
	{
		//生成メソッド
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inMessageText)
			:
			this(inWatcherType, null, null, null, inMessageText, null)
		{
		}
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inMessageText)
			:
			this(inWatcherType, inOwnerID, inOwnerCD, null, inMessageText, null)
		{
		}
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inMessageText)
			:
			this(inWatcherType, inOwnerID, inOwnerCD, inNodeID, inMessageText, null)
		{
		}
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inMessageText, UTCDateTime inOccurredTime)
			:
			this(inWatcherType, null, null, null, inMessageText, inOccurredTime)
		{
		}
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inMessageText, UTCDateTime inOccurredTime)
			:
			this(inWatcherType, inOwnerID, inOwnerCD, null, inMessageText, inOccurredTime)
		{
		}
		/// <summary>
		/// All plain-text overloads end here before the base is called.
		/// </summary>
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inMessageText, UTCDateTime inOccurredTime)
			:
			base(MonitorRecTypeCode.InformationMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inMessageText, inOccurredTime)
		{
		}
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, string inSubject, string inMessageText)
			:
			base(MonitorRecTypeCode.InformationMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inSubject, inMessageText, null)
		{
		}
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, string inSubject, string inMessageText, UTCDateTime inOccurredTime)
			:
			base(MonitorRecTypeCode.InformationMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inSubject, inMessageText, inOccurredTime)
		{
		}
		/// <summary>
		/// Takes prepared alter strings instead of message text, for callers that build
		/// placeholders themselves.
		/// </summary>
		public MNTInformationMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, UTCDateTime inOccurredTime, AlterString[] inAlterStrings)
			:
			base(MonitorRecTypeCode.InformationMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inOccurredTime, inAlterStrings)
		{
		}
		//解析式
		public MNTInformationMessage(BSTRX inBSTRX)
			:
			base(inBSTRX)
		{
		}
		//実装メソッド
		#region IMONTEXTRX メンバ
		public override string MessageCD_NodeLink
		{
			// Node-linked and owner-linked information codes end in D, unlike the error-message
			// codes, which end in A.
			get { return ("0110-050-D"); }
		}
		public override string MessageCD_OwnerLink
		{
			get { return ("0110-060-D"); }
		}
		public override AlterString[] GetAlterStrings()
		{
			// The text is exposed under "%InformationMessage%" through the shared base helper.
			return (GetAlterStrings4MNTMessageBase("%InformationMessage%"));
		}
		#endregion
	}
}
