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
    internal class DTSDownloadSetting {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DTSDownloadSetting() {
        }
        
        /// <summary>
        ///   このクラスで使用されたキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.DTS.Resource.DTSDownloadSetting", typeof(DTSDownloadSetting).Assembly);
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
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定されていません。{1} &lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg1000 {
            get {
                return ResourceManager.GetString("msg1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が正しくありません。指定可能な値 [{1}] {2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1010 {
            get {
                return ResourceManager.GetString("msg1010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0} で指定したファイルが見つかりません。ファイル ={1} {2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1100 {
            get {
                return ResourceManager.GetString("msg1100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0} で指定したファイルへのアクセスがありません。ファイル ={1} {2} &lt; に類似したローカライズされた文字列を検索
        ///   します。
        /// </summary>
        internal static string msg1110 {
            get {
                return ResourceManager.GetString("msg1110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルのCSV 項目数 =  {1} 実際の取得文字数 = {2} 実際の [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1200 {
            get {
                return ResourceManager.GetString("msg1200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0} で指定したファイルが空ファイルです。ファイル ={1} {2} &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1310 {
            get {
                return ResourceManager.GetString("msg1310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルのCSV の2列目以降の文字コード = {1} 実際の文字 = {2} 実 [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2000 {
            get {
                return ResourceManager.GetString("msg2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] [上記コード]は例外が発生しました。Description : 例外［{0}］による実行中にエラー、下記はエラー Message  = {1}  &lt; に類似した
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2010 {
            get {
                return ResourceManager.GetString("msg2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルのCSV の2列目以降の桁数 = {1} 実際の取得文字数 = {2} &lt; に類似したローカラ
        ///   イズされた文字列を検索します。
        /// </summary>
        internal static string msg2020 {
            get {
                return ResourceManager.GetString("msg2020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルCSV の2列目以降の数値[{1}] 実際の 数値[{2}] &lt; に類似したローカライズされた文字列を検索しま
        ///   す。
        /// </summary>
        internal static string msg2030 {
            get {
                return ResourceManager.GetString("msg2030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルのCSV の2列目以降の数値文字数 = {1} 実際の取得文字数 = {2} &lt; に類似したローカライズさ
        ///   れた文字列を検索します。
        /// </summary>
        internal static string msg2040 {
            get {
                return ResourceManager.GetString("msg2040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルのCSV の2列目以降の数値文字数 = {1} 実際の取得文字数 = {2} &lt; に類似したローカラ
        ///   イズされた文字列を検索します。
        /// </summary>
        internal static string msg2050 {
            get {
                return ResourceManager.GetString("msg2050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルCSV の2列目以降に指定可能な定義記号 ={{{1}}} 実際 =  {{{2}}} &lt; に類似したローカラ
        ///   イズされた文字列を検索します。
        /// </summary>
        internal static string msg2060 {
            get {
                return ResourceManager.GetString("msg2060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対象外のファイルです。処理対象ファイルのCSV の2列目以降に指定可能な定義記号 = (SP) 実際 =   &lt;  に類似したローカ [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2070 {
            get {
                return ResourceManager.GetString("msg2070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対処外のファイルです。処理対象ファイルの「{2}」のCSV 項目数 = {1} 実際の取得項目数 = {3} &lt; に類似したローカライズされ
        ///   た文字列を検索します。
        /// </summary>
        internal static string msg2080 {
            get {
                return ResourceManager.GetString("msg2080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対処外のファイルです。処理対象ファイルの「{2}」の項目数 = {1} 実際の取得項目数 = {3} &lt; に類似したローカライズされ
        ///   た文字列を検索します。
        /// </summary>
        internal static string msg2090 {
            get {
                return ResourceManager.GetString("msg2090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が「{2}」の桁数不正としてエラーが発生しました。処理対象ファイルの「{3}」の桁数 = {1} 実際の取得項目文字数 = {4} &lt; に類似したローカライズされた文字列を
        ///   検索します。
        /// </summary>
        internal static string msg2091 {
            get {
                return ResourceManager.GetString("msg2091", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}が指定したファイルは上記コードと異なる処理対処外のファイルです。 上記コード {1},   &lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2100 {
            get {
                return ResourceManager.GetString("msg2100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] ファイル{1}で最終行にデータがないため、システムエラーとして処理を終了する。&lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg2200 {
            get {
                return ResourceManager.GetString("msg2200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] ファイル変換先管理文字列[{0}]には ID/処理IDコード/ID名/処理ID名/作業DIR による 組合せ ({1}) 処理又は {2} による個別 処理パターン以外を設 [残りは切り詰められました]&quot;; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2900 {
            get {
                return ResourceManager.GetString("msg2900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] {0}でエラーが発生しました。下記はエラー内容です。  (Message = {1})　  &lt; に類似したローカライズされた文字列を検索します
        ///   。
        /// </summary>
        internal static string msg3000 {
            get {
                return ResourceManager.GetString("msg3000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)]  Description : {1} に失敗しました。下記はエラー  Message = {2} &lt; に類似したローカライズされた文字列を検索し
        ///   ます。
        /// </summary>
        internal static string msg3010 {
            get {
                return ResourceManager.GetString("msg3010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3020 {
            get {
                return ResourceManager.GetString("msg3020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt; [./DTSDownloadSetting.cs($(LineNumber)):$(ErrorCode)] 設定メソッド属性 = [{0}]。属性は不正です。&lt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4000 {
            get {
                return ResourceManager.GetString("msg4000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメタ情報 > [{0}]にDB から取得した値がセットされていませんので中止します。&lt; に類似したローカライズされた文字列
        ///   を検索します。
        /// </summary>
        internal static string msg9800 {
            get {
                return ResourceManager.GetString("msg9800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメタ情報 > [{0}]が想定外データです。中止します。定義内容 > {{{1}}}&lt; に類似したローカライズされた文字列を検索
        ///   します。
        /// </summary>
        internal static string msg9810 {
            get {
                return ResourceManager.GetString("msg9810", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
