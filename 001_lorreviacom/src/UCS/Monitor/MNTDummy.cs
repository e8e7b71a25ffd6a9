/*
 * Empty Dummy monitor record that carries only the base fields: it adds no items after
 * BaseItemCount, and SetItem writes nothing. It can be built and parsed, but its message codes and
 * GetAlterStrings throw NotImplementedException, so it never yields message text.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	/// <summary>
	/// 空データレコードクラス
	/// </summary>
	public class MNTDummy : MNTBase
	{
		//生成メソッド
		public MNTDummy(WatcherTypeCode inWatcherType)
			:
			this(inWatcherType, null, null, null)
		{
		}
		/// <summary>
		/// Uses the bare base item count and a null occurrence time.
		/// </summary>
		public MNTDummy(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID)
			:
			base(MonitorRecTypeCode.Dummy, inWatcherType, NewestVersionBaseItemCount, inOwnerID, inOwnerCD, inNodeID, null)
		{
		}
		//解析式
		public MNTDummy(BSTRX inBSTRX)
			:
			base(inBSTRX)
		{
		}
		//実装メソッド
		public override void SetItem()
		{
			//何も無し
		}
		#region IMONTEXTRX メンバ
		/// <summary>
		/// No placeholders exist for this record, so any request to render it throws.
		/// </summary>
		public override AlterString[] GetAlterStrings()
		{
			throw new NotImplementedException();
		}
		public override string MessageCD_A	//正常時
		{
			get { throw new NotImplementedException(); }
		}
		public override string MessageCD_B	//異常時
		{
			get { throw new NotImplementedException(); }
		}
		public override string MessageCD_C	//生存
		{
			get { throw new NotImplementedException(); }
		}
		public override string MessageCD_D	//復帰
		{
			get { throw new NotImplementedException(); }
		}
		#endregion
	}
}
