using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Xml.Serialization;
using System.ServiceModel;

namespace lorrevia.com.UCS.Monitor
{
	/// <summary>
	/// 汎用警告メッセージクラス。
	/// </summary>
	public class MNTWarningMessage : MNTMessageBase
	{
		/// <summary>
		/// 汎用警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inMessageText">メッセージ文字列</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inMessageText)
			: this(inWatcherType, null, null, null, inMessageText, null)
		{
		}

		/// <summary>
		/// 汎用警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inOwnerID">オーナーID</param>
		/// <param name="inOwnerCD">オーナーコード</param>
		/// <param name="inMessageText">メッセージ文字列</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inMessageText)
			: this(inWatcherType, inOwnerID, inOwnerCD, null, inMessageText, null)
		{
		}

		/// <summary>
		/// 汎用警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inOwnerID">オーナーID</param>
		/// <param name="inOwnerCD">オーナーコード</param>
		/// <param name="inNodeID">ノードID</param>
		/// <param name="inMessageText">メッセージ文字列</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inMessageText)
			: this(inWatcherType, inOwnerID, inOwnerCD, inNodeID, inMessageText, null)
		{
		}

		/// <summary>
		/// 汎用警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inMessageText">メッセージ文字列</param>
		/// <param name="inOccurredTime">発生日時</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inMessageText, UTCDateTime inOccurredTime)
			: this(inWatcherType, null, null, null, inMessageText, inOccurredTime)
		{
		}

		/// <summary>
		/// 汎用警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inOwnerID">オーナーID</param>
		/// <param name="inOwnerCD">オーナーコード</param>
		/// <param name="inMessageText">メッセージ文字列</param>
		/// <param name="inOccurredTime">発生日時</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inMessageText, UTCDateTime inOccurredTime)
			: this(inWatcherType, inOwnerID, inOwnerCD, null, inMessageText, inOccurredTime)
		{
		}

		/// <summary>
		/// 汎用警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inOwnerID">オーナーID</param>
		/// <param name="inOwnerCD">オーナーコード</param>
		/// <param name="inNodeID">ノードID</param>
		/// <param name="inMessageText">メッセージ文字列</param>
		/// <param name="inOccurredTime">発生日時</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inMessageText, UTCDateTime inOccurredTime)
			: base(MonitorRecTypeCode.WarningMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inMessageText, inOccurredTime)
		{
		}

		/// <summary>
		/// 定型を元に警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inOwnerID">オーナーID</param>
		/// <param name="inOwnerCD">オーナーコード</param>
		/// <param name="inNodeID">ノードID</param>
		/// <param name="inNotificationCD">通知コード</param>
		/// <param name="inSubject">メール件名</param>
		/// <param name="inMessageText">メッセージテキスト</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, string inSubject, string inMessageText)
			: base(MonitorRecTypeCode.WarningMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inSubject, inMessageText, null)
		{
		}

		/// <summary>
		/// 定型を元に警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inOwnerID">オーナーID</param>
		/// <param name="inOwnerCD">オーナーコード</param>
		/// <param name="inNodeID">ノードID</param>
		/// <param name="inNotificationCD">通知コード</param>
		/// <param name="inSubject">メール件名</param>
		/// <param name="inMessageText">メッセージテキスト</param>
		/// <param name="inOccurredTime">発生日時</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, string inSubject, string inMessageText, UTCDateTime inOccurredTime)
			: base(MonitorRecTypeCode.WarningMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inSubject, inMessageText, inOccurredTime)
		{
		}


		/// <summary>
		/// 定型を元に警告メッセージを作成
		/// </summary>
		/// <param name="inWatcherType">ウォッチャー種別</param>
		/// <param name="inOwnerID">オーナーID</param>
		/// <param name="inOwnerCD">オーナーコード</param>
		/// <param name="inNodeID">ノードID</param>
		/// <param name="inNotificationCD">通知コード</param>
		/// <param name="inOccurredTime">発生日時</param>
		/// <param name="inAlterStrings">代替文字列</param>
		public MNTWarningMessage(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inNotificationCD, UTCDateTime inOccurredTime, AlterString[] inAlterStrings)
			: base(MonitorRecTypeCode.WarningMessage, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inNotificationCD, inOccurredTime, inAlterStrings)
		{
		}


		/// <summary>
		/// 受信した警告メッセージのBSTRXから警告メッセージを作成
		/// </summary>
		/// <param name="inBSTRX">受信メッセージのBSTRX</param>
		public MNTWarningMessage(BSTRX inBSTRX)
			: base(inBSTRX)
		{
		}



		/// <summary>
		/// 「ノードに移動する」リンクを表示するかどうかを決めるメッセージコードを返します。（RxONNode QVの様なテキスト警告メッセージではメッセージコードは存在していないので、定数を返す）
		/// </summary>
		public override string MessageCD_NodeLink
		{
			// Returns a fixed code for every warning message, whatever its content.
			get
			{
				return "0110-030-C";
			}
		}

		/// <summary>
		/// 「契約者に移動する」リンクを表示するかどうかを決めるメッセージコードを返します。（RxONNode QVの様なテキスト警告メッセージではメッセージコードは存在していないので、定数を返す）
		/// </summary>
		public override string MessageCD_OwnerLink
		{
			// Returns a fixed code for every warning message, whatever its content.
			get
			{
				return "0110-040-C";
			}
		}

		/// <summary>
		/// The message text is exposed under the %WarningMessage% placeholder through the shared
		/// base helper.
		/// </summary>
		public override AlterString[] GetAlterStrings()
		{
			return GetAlterStrings4MNTMessageBase("%WarningMessage%");
		}

	}

}
