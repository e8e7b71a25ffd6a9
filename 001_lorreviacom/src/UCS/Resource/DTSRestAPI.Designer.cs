namespace lorrevia.com.UCS.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DTSRestAPI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DTSRestAPI() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.UCS.Resource.DTSRestAPI", typeof(DTSRestAPI).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1000 {
            get {
                return ResourceManager.GetString("msg1000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1100 {
            get {
                return ResourceManager.GetString("msg1100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg1200 {
            get {
                return ResourceManager.GetString("msg1200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2000 {
            get {
                return ResourceManager.GetString("msg2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2100 {
            get {
                return ResourceManager.GetString("msg2100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2200 {
            get {
                return ResourceManager.GetString("msg2200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3000 {
            get {
                return ResourceManager.GetString("msg3000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3100 {
            get {
                return ResourceManager.GetString("msg3100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg3200 {
            get {
                return ResourceManager.GetString("msg3200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4000 {
            get {
                return ResourceManager.GetString("msg4000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4100 {
            get {
                return ResourceManager.GetString("msg4100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4200 {
            get {
                return ResourceManager.GetString("msg4200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg5000 {
            get {
                return ResourceManager.GetString("msg5000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg6000 {
            get {
                return ResourceManager.GetString("msg6000", resourceCulture);
            }
        }
    }
}
