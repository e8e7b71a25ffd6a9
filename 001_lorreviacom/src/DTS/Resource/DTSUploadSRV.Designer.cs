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
    internal class DTSUploadSRV {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DTSUploadSRV() {
        }
        
        /// <summary>
        ///   このクラスで使用されたキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.DTS.Resource.DTSUploadSRV", typeof(DTSUploadSRV).Assembly);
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
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] ［{0}］の開始に失敗しました。アップロード処理の処理名称が不明(列挙No%1000=={1})のため終了する。 &lt; に類似したローカライ
        ///   ズされた文字列を検索します。
        /// </summary>
        internal static string msg100 {
            get {
                return ResourceManager.GetString("msg100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] [{0}]プロセスが外部パスと{1}の競合により開始に失敗しました。server：{2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg110 {
            get {
                return ResourceManager.GetString("msg110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] ［{0}］の終了に失敗しました。Description：処理完了中に例外[{1}]エラー終了、下記はエラー Message  = {2} &lt; に類似したローカライズ
        ///   された文字列を検索します。
        /// </summary>
        internal static string msg111 {
            get {
                return ResourceManager.GetString("msg111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] ［{0}］の終了に失敗しました。Description：処理完了中に例外[{1}]エラー終了、下記はエラー Message  = {2} &lt; に類似したローカライズ
        ///   された文字列を検索します。
        /// </summary>
        internal static string msg112 {
            get {
                return ResourceManager.GetString("msg112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] ［{0}］の終了に失敗しました。Description：処理完了中に例外[{1}]エラー終了、上記プロセス({3})からアクセスがなく終了できません。se [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg113 {
            get {
                return ResourceManager.GetString("msg113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] [{0}] {1}・{2}の終了に失敗しました。正常ではありますが、不正な情報としてもプロセスを返しました。 server：{3} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg114 {
            get {
                return ResourceManager.GetString("msg114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] [{0}] {1}タイムアウトのため、有効なプロセスがいなくなりましたので終了する。 server：{2} &lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg120 {
            get {
                return ResourceManager.GetString("msg120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] [{0}]タイムアウト超過のため発生の{1}・{2}で開始を中止しました。上記処理のプロセスは新規で作り直すこともできませんでした。 server：{3} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg121 {
            get {
                return ResourceManager.GetString("msg121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] [{0}] {1}タイムアウトのため、処理完了できませんでした。 server：{2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg122 {
            get {
                return ResourceManager.GetString("msg122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}で指定したファイルが見つかりません。ファイル[{1}] {2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg123 {
            get {
                return ResourceManager.GetString("msg123", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] 作業ディレクトリ呼び出しとして作業ディレクトリを見つけられないため、{0}エラーとして中止する。処理パターン = （作業ディレクトリ呼び出し）作業ディレクトリ = （{1}） &lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg130 {
            get {
                return ResourceManager.GetString("msg130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}で指定されたディレクトリへのアクセスがありません。ディレクトリ [{1}] {2} &lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg131 {
            get {
                return ResourceManager.GetString("msg131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}で指定されたディレクトリへのアクセスがありません。{1} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg200 {
            get {
                return ResourceManager.GetString("msg200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] 上限ファイルプロセス中止ファイルが上限ファイル値を超過しています。対象天文字コードのファイルエンコード違反で、エラー処理としてプロセス中止 (ファイルリストの実行処理をダウントレースして終了) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg201 {
            get {
                return ResourceManager.GetString("msg201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] プロセス実行ファイルで実行不正のプロセスが検知されました。プロセス実行ファイルを不正な状態で中止しました。ファイルが見つかけれません。({0}に[{1}]が見つからない。) &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg290 {
            get {
                return ResourceManager.GetString("msg290", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}でエラーが発生しました。下記はエラー内容です。　パス={1} {2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg291 {
            get {
                return ResourceManager.GetString("msg291", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}でエラーが発生しました。下記はエラー内容です。　パス={1} {2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg292 {
            get {
                return ResourceManager.GetString("msg292", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] プロセス起動不許可のため、プロセス終了しました。[{0}]&lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg400 {
            get {
                return ResourceManager.GetString("msg400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルのCSV 項目数 = {1} 実際の取得文字数 = {2} 実際の 取得文字行[{3}] L [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg490 {
            get {
                return ResourceManager.GetString("msg490", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。Description : 例外 [{1}] による実行中にエラー、下記はエラー Message  = {2} &lt; に類似した
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg499 {
            get {
                return ResourceManager.GetString("msg499", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] ネットワーク ファイルプロセスで処理したいファイル ({0}) が見つからない為、 NULLエラーとして処理を終了するべき処理をしました。  &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg500 {
            get {
                return ResourceManager.GetString("msg500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルの「{1}」の文字コード = [{2}] 実際 = {3}  &lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg590 {
            get {
                return ResourceManager.GetString("msg590", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象の列「{1}」の取得文字= {2} 実際の列「{1}」の取得文字= {3} &lt; に類似したローカライズされた文字列を検索しま
        ///   す。
        /// </summary>
        internal static string msg599 {
            get {
                return ResourceManager.GetString("msg599", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] ファイル存在不正プロセス終了、プロセスの終了をします。&lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg600 {
            get {
                return ResourceManager.GetString("msg600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] ［{0}］の終了に失敗しました。Description：処理完了中に例外ｎ [{1}]による実行中にエラー、下記はエラー Message = {2}　 &lt; に 類似した [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg610 {
            get {
                return ResourceManager.GetString("msg610", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg690 {
            get {
                return ResourceManager.GetString("msg690", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] メソッド属性 = [{0}]。属性は不正です。終了処理を中断せずに正常終了とします。&lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg900 {
            get {
                return ResourceManager.GetString("msg900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] メソッド属性 = [{0}]。属性は不正です。終了処理を中断し、異常終了とします。&lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg905 {
            get {
                return ResourceManager.GetString("msg905", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] [{0}]入力情報不正プロセス中止メッセージ（ファイルリストの実行処理をダウントレースして終了）　検知したユーザコード = （{1}） で中断しています。 &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg910 {
            get {
                return ResourceManager.GetString("msg910", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] プロセス終了をします。[{0}]&lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg920 {
            get {
                return ResourceManager.GetString("msg920", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSUploadSRV.cs($(LineNumber)):$(ErrorCode)] プロセス実行ファイルで不正なフラグが検知されました。プロセス実行ファイルを不正な状態で中止しました。［ WORK_DIR = {0}, SV_STATUS = {1} , SV_PID = {2} &lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg999 {
            get {
                return ResourceManager.GetString("msg999", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
