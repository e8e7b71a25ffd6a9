#pragma warning disable 1591

namespace lorrevia.com.DTS.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DTSCommon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DTSCommon() {
        }
        
        /// <summary>
        ///   このクラスで使用されたキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.DTS.Resource.DTSCommon", typeof(DTSCommon).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドのカルチャ
        ///   プロパティをすべてのリソースに対してオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommon.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1000 {
            get {
                return ResourceManager.GetString("msg1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommon.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1010 {
            get {
                return ResourceManager.GetString("msg1010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommon.cs($(LineNumber)):$(ErrorCode)] AES 初期化ベクトル（salt）の作成に失敗しました。初期化ベクトルを指定してください。 &lt; に類似したローカライズされた文字列を検索し
        ///   ます。
        /// </summary>
        internal static string msg1020 {
            get {
                return ResourceManager.GetString("msg1020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommon.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1030 {
            get {
                return ResourceManager.GetString("msg1030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommon.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1040 {
            get {
                return ResourceManager.GetString("msg1040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommon.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1050 {
            get {
                return ResourceManager.GetString("msg1050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] strURL が指定されていない為、通信を中止します。 (FuncName:{0}, ID:{1}, client_secret:{2}) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2000 {
            get {
                return ResourceManager.GetString("msg2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] @HttpResopnse が存在しない為、通信を中止します。 (FuncName:{0}, URL:{1}, ID:{2}, client_secret:{3}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2010 {
            get {
                return ResourceManager.GetString("msg2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。(FuncName:{5}, URL:{6}, ID:{7}, client_secret:{8}, ErrorMessage:{1}, ErrorStackTrace:{2}, RequestMessage:{3}, Re [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2020 {
            get {
                return ResourceManager.GetString("msg2020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] 依存関係が設定されていない為、通信を中止します。 (FuncName:{0}) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2100 {
            get {
                return ResourceManager.GetString("msg2100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] strURL が指定されていない為、通信を中止します。 (FuncName:{0}) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2110 {
            get {
                return ResourceManager.GetString("msg2110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] strURL が指定されていない為、通信を中止します。 (FuncName:{0}) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2200 {
            get {
                return ResourceManager.GetString("msg2200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] @ {0} から取得したデータに {1} 以外の値が含まれています。受信データ = {2} &lt; に類似したローカライズさ
        ///   れた文字列を検索します。
        /// </summary>
        internal static string msg2210 {
            get {
                return ResourceManager.GetString("msg2210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonHTTP.cs($(LineNumber)):$(ErrorCode)] @{0} に例外が発生しました。(ErrorMessage = {1}, FuncName:{2}, ID:{3}, client_secret:{4}) &lt; に類似したローカライズされ
        ///   た文字列を検索します。
        /// </summary>
        internal static string msg2220 {
            get {
                return ResourceManager.GetString("msg2220", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonRDP.cs($(LineNumber)):$(ErrorCode)] strServerName が指定されていない為、通信を中止します。 (FuncName:{0}) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2900 {
            get {
                return ResourceManager.GetString("msg2900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonRDP.cs($(LineNumber)):$(ErrorCode)] @{0} に例外が発生しました。(ErrorMessage = {1}, FuncName:{2}, ServerName:{3}) &lt; に類似したローカライズされた文字
        ///   列を検索します。
        /// </summary>
        internal static string msg2910 {
            get {
                return ResourceManager.GetString("msg2910", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonRDP.cs($(LineNumber)):$(ErrorCode)] @{0} に例外が発生しました。(ErrorMessage = {1}, FuncName:{2}, strETU_NO:{3}, strDSPID:{4}, strDSPPWD:{5}, strWindowsPWD:{6 [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2920 {
            get {
                return ResourceManager.GetString("msg2920", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSQL.cs($(LineNumber)):$(ErrorCode)] @{0} に例外が発生しました。(ErrorMessage = {1}, FuncName:{2}, ServerName:{3}, TableName:{4}) &lt; に類似したローカライズされ
        ///   た文字列を検索します。
        /// </summary>
        internal static string msg3000 {
            get {
                return ResourceManager.GetString("msg3000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSQL.cs($(LineNumber)):$(ErrorCode)] 略号リストキーでデータ取得できなかった為、システムエラーエラーとして処理を終了する。（略号リスト：{0}, 対象IP：{1}） &lt; に類似したローカライズされた文字列を検索
        ///   します。
        /// </summary>
        internal static string msg3010 {
            get {
                return ResourceManager.GetString("msg3010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSQL.cs($(LineNumber)):$(ErrorCode)] 略号リストマスタで抽出した取得データ数が0件だった為、システムエラーとして処理を終了する。（略号リスト：{0}, 対象IP：{1}） &lt; に類似したローカライズされた文
        ///   字列を検索します。
        /// </summary>
        internal static string msg3020 {
            get {
                return ResourceManager.GetString("msg3020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSQL.cs($(LineNumber)):$(ErrorCode)] パラメータ抽出データがなかった為、システムエラーとして処理を終了する。（略号リスト：{0}, 対象IP：{1}） &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3030 {
            get {
                return ResourceManager.GetString("msg3030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSQL.cs($(LineNumber)):$(ErrorCode)] TCPクライアント情報取得でデータなしの為、クライアント側のシステムエラーとして処理を終了する。（略号リスト：{0}, クライアントFQDN：{1}） &lt; に類似したローカライ
        ///   ズされた文字列を検索します。
        /// </summary>
        internal static string msg3040 {
            get {
                return ResourceManager.GetString("msg3040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSQL.cs($(LineNumber)):$(ErrorCode)] SpecificInformationMaster取得失敗の為、システムエラーとして処理を終了する。（識別略号リスト：{0}, ID：{1}, ファイル略号リスト：{2}, PCADFQDN：{3}, IPADDRESS：{4}） &lt; に類似したロー
        ///   カライズされた文字列を検索します。
        /// </summary>
        internal static string msg3100 {
            get {
                return ResourceManager.GetString("msg3100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonExec.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3900 {
            get {
                return ResourceManager.GetString("msg3900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonExec.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3910 {
            get {
                return ResourceManager.GetString("msg3910", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonExec.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3920 {
            get {
                return ResourceManager.GetString("msg3920", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonShort.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4000 {
            get {
                return ResourceManager.GetString("msg4000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonEvent.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4100 {
            get {
                return ResourceManager.GetString("msg4100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonFile.cs($(LineNumber)):$(ErrorCode)] targetDirectory [{0}] ディレクトリは存在しません &lt; に類似したローカライズさ
        ///   れた文字列を検索します。
        /// </summary>
        internal static string msg4900 {
            get {
                return ResourceManager.GetString("msg4900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonFile.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4910 {
            get {
                return ResourceManager.GetString("msg4910", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonFile.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4920 {
            get {
                return ResourceManager.GetString("msg4920", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonFile.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4930 {
            get {
                return ResourceManager.GetString("msg4930", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonFolder.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg5000 {
            get {
                return ResourceManager.GetString("msg5000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonFolder.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg5010 {
            get {
                return ResourceManager.GetString("msg5010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonMail.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6000 {
            get {
                return ResourceManager.GetString("msg6000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonMail.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6010 {
            get {
                return ResourceManager.GetString("msg6010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonMail.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6020 {
            get {
                return ResourceManager.GetString("msg6020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonMail.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6030 {
            get {
                return ResourceManager.GetString("msg6030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonArchive.cs($(LineNumber)):$(ErrorCode)] strArchiveFilePath が指定されていない為、中止します。 ({0}) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6100 {
            get {
                return ResourceManager.GetString("msg6100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonArchive.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6110 {
            get {
                return ResourceManager.GetString("msg6110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonConvert.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6200 {
            get {
                return ResourceManager.GetString("msg6200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonConvert.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6210 {
            get {
                return ResourceManager.GetString("msg6210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSearch.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7000 {
            get {
                return ResourceManager.GetString("msg7000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSearch.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7010 {
            get {
                return ResourceManager.GetString("msg7010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSearch.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7020 {
            get {
                return ResourceManager.GetString("msg7020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonSearch.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7030 {
            get {
                return ResourceManager.GetString("msg7030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonDate.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7100 {
            get {
                return ResourceManager.GetString("msg7100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonDate.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7110 {
            get {
                return ResourceManager.GetString("msg7110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonEncode.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7200 {
            get {
                return ResourceManager.GetString("msg7200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonEncode.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7210 {
            get {
                return ResourceManager.GetString("msg7210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonEncode.cs($(LineNumber)):$(ErrorCode)] 取得文字数が1000バイトを超過しています。(FieldIndex:{0} FieldName:{1}) &lt; に類似したローカライズされた文字列を
        ///   検索します。
        /// </summary>
        internal static string msg7230 {
            get {
                return ResourceManager.GetString("msg7230", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonEncode.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg7300 {
            get {
                return ResourceManager.GetString("msg7300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSCommonLog.cs($(LineNumber)):$(ErrorCode)] @ {0} に例外が発生しました。( ErrorMessage = {1}) &lt; に類似し
        ///   たローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg8000 {
            get {
                return ResourceManager.GetString("msg8000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメタ情報 > [{0}]にDB から取得した値がセットされていませんので中止します。&lt; に類似したローカライズされた文字列
        ///   を検索します。
        /// </summary>
        internal static string msg9997 {
            get {
                return ResourceManager.GetString("msg9997", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメタ情報 > [{0}]が想定外データですので中止します。定義内容 > {{{1}}}&lt; に類似したローカライズされた文字列を検索
        ///   します。
        /// </summary>
        internal static string msg9998 {
            get {
                return ResourceManager.GetString("msg9998", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムエラー情報 > システムの設定が間違っています。DB に登録した内容を再度ご確認ください。&lt; に類似したローカ
        ///   ライズされた文字列を検索します。
        /// </summary>
        internal static string msg9999 {
            get {
                return ResourceManager.GetString("msg9999", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
