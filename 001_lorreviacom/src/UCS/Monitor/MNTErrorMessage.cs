/*
 * Error-message record built on MNTMessageBase. The base holds the message text, or a notification
 * code with subject or alter strings; this class supplies only the ErrorMessage record type, two
 * message codes and its placeholder name. Overloads that take plain text and some of the owner or
 * node IDs chain to the six-argument constructor, with null for each omitted ID and for a missing
 * occurrence time. The notification-code overloads call the base directly.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	/// <summary>
	/// エラーメッセージ(監査出力メッセージ)レコードクラス
	/// </summary>
	public class MNTErrorMessage : MNTMessageBase
	{
		//生成メソッド
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inMessageText)
			:
			this(inWatcherType, null, null, null, inMessageText, null)
		{
		}
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inMessageText)
			:
			this(inWatcherType, inOwnerID, inOwnerCD, null, inMessageText, null)
		{
		}
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inMessageText)
			:
			this(inWatcherType, inOwnerID, inOwnerCD, inNodeID, inMessageText, null)
		{
		}
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inMessageText, UTCDateTime inOccurredTime)
			:
			this(inWatcherType, null, null, null, inMessageText, inOccurredTime)
		{
		}
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inMessageText, UTCDateTime inOccurredTime)
			:
			this(inWatcherType, inOwnerID, inOwnerCD, null, inMessageText, inOccurredTime)
		{
		}
		/// <summary>
		/// Every plain-text overload ends here, so this is the one place that passes plain text to
		/// the base.
		/// </summary>
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inMessageText, UTCDateTime inOccurredTime)
			:
			base(MonitorRecTypeCode.ErrorMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inMessageText, inOccurredTime)
		{
		}
		/// <summary>
		/// Variant with a notification code and subject and no occurrence time; null is passed in
		/// its place.
		/// </summary>
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, string inSubject, string inMessageText)
			:
			base(MonitorRecTypeCode.ErrorMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inSubject, inMessageText, null)
		{
		}
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, string inSubject, string inMessageText, UTCDateTime inOccurredTime)
			:
			base(MonitorRecTypeCode.ErrorMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inSubject, inMessageText, inOccurredTime)
		{
		}
		/// <summary>
		/// Variant that hands prepared alter strings to the base instead of message text.
		/// </summary>
		public MNTErrorMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, UTCDateTime inOccurredTime, AlterString[] inAlterString)
			:
			base(MonitorRecTypeCode.ErrorMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inOccurredTime, inAlterString)
		{
		}
		//解析式
		public MNTErrorMessage(BSTRX inBSTRX)
			: base(inBSTRX)
		{
		}
		//実装メソッド
		#region IMONTEXTRX メンバ
		public override string MessageCD_NodeLink
		{
			// Code used for the node-linked form of the message; the owner-linked form uses the
			// code below.
			get { return ("0110-010-A"); }
		}
		public override string MessageCD_OwnerLink
		{
			get { return ("0110-020-A"); }
		}
		public override AlterString[] GetAlterStrings()
		{
			// The shared base helper builds the placeholders, with the text exposed under
			// "%ErrorMessage%".
			return (GetAlterStrings4MNTMessageBase("%ErrorMessage%"));
		}
		#endregion
	}
}
