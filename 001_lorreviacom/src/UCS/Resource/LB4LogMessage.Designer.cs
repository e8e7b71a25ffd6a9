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
    internal class LB4LogMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LB4LogMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.UCS.Resource.LB4LogMessage", typeof(LB4LogMessage).Assembly);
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
        internal static string msg2000 {
            get {
                return ResourceManager.GetString("msg2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2090 {
            get {
                return ResourceManager.GetString("msg2090", resourceCulture);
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
        internal static string msg2190 {
            get {
                return ResourceManager.GetString("msg2190", resourceCulture);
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
        internal static string msg2290 {
            get {
                return ResourceManager.GetString("msg2290", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2300 {
            get {
                return ResourceManager.GetString("msg2300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2390 {
            get {
                return ResourceManager.GetString("msg2390", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2400 {
            get {
                return ResourceManager.GetString("msg2400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2490 {
            get {
                return ResourceManager.GetString("msg2490", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2500 {
            get {
                return ResourceManager.GetString("msg2500", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg2590 {
            get {
                return ResourceManager.GetString("msg2590", resourceCulture);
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
        internal static string msg4800 {
            get {
                return ResourceManager.GetString("msg4800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4805 {
            get {
                return ResourceManager.GetString("msg4805", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4810 {
            get {
                return ResourceManager.GetString("msg4810", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4815 {
            get {
                return ResourceManager.GetString("msg4815", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4820 {
            get {
                return ResourceManager.GetString("msg4820", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg4900 {
            get {
                return ResourceManager.GetString("msg4900", resourceCulture);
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
        internal static string msg5090 {
            get {
                return ResourceManager.GetString("msg5090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg5100 {
            get {
                return ResourceManager.GetString("msg5100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg5190 {
            get {
                return ResourceManager.GetString("msg5190", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9000 {
            get {
                return ResourceManager.GetString("msg9000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9100 {
            get {
                return ResourceManager.GetString("msg9100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9110 {
            get {
                return ResourceManager.GetString("msg9110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9200 {
            get {
                return ResourceManager.GetString("msg9200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9300 {
            get {
                return ResourceManager.GetString("msg9300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9310 {
            get {
                return ResourceManager.GetString("msg9310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9400 {
            get {
                return ResourceManager.GetString("msg9400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9700 {
            get {
                return ResourceManager.GetString("msg9700", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9710 {
            get {
                return ResourceManager.GetString("msg9710", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9800 {
            get {
                return ResourceManager.GetString("msg9800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Message に型指定されているローカライズされた文字列を検索します。
        /// </summary>
        internal static string msg9900 {
            get {
                return ResourceManager.GetString("msg9900", resourceCulture);
            }
        }
    }
}
