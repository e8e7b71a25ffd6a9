using System;

namespace lorrevia.com.Bridge.Common
{
    // ** ZIPStartイベントの生成
	/// <summary>
	/// ZIPStartイベントの生成情報
	/// </summary>
	public class ZIPStartEventArgs : EventArgs
	{
        //////***********************************
        ///// ***** プロパティ
        //////===================================
        private bool m_Cancel;
        /// <summary>
        /// 処理中止フラグ
        /// </summary>
        public bool Cancel
        {
            get { return m_Cancel; }
            set { m_Cancel = value; }
        }

        /// <summary>
        /// 生成メソッド
        /// </summary>
        public ZIPStartEventArgs()
        {
            // Cancel starts false; a handler must set it to true to stop the save.
            m_Cancel = false;
        }
	}	//--- class ZIPStartEventArgs
}
