namespace lorrevia.com.UCS.Resource {
    /// <summary>
    ///   リソース文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UCSRestAPI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UCSRestAPI() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.UCS.Resource.UCSRestAPI", typeof(UCSRestAPI).Assembly);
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
        
        internal static string msg4000 {
            get {
                return ResourceManager.GetString("msg4000", resourceCulture);
            }
        }
        
        internal static string msg4100 {
            get {
                return ResourceManager.GetString("msg4100", resourceCulture);
            }
        }
        
        internal static string msg4110 {
            get {
                return ResourceManager.GetString("msg4110", resourceCulture);
            }
        }
        
        internal static string msg4200 {
            get {
                return ResourceManager.GetString("msg4200", resourceCulture);
            }
        }
        
        internal static string msg5000 {
            get {
                return ResourceManager.GetString("msg5000", resourceCulture);
            }
        }
        
        internal static string msg5100 {
            get {
                return ResourceManager.GetString("msg5100", resourceCulture);
            }
        }
        
        internal static string msg5200 {
            get {
                return ResourceManager.GetString("msg5200", resourceCulture);
            }
        }
        
        internal static string msg5300 {
            get {
                return ResourceManager.GetString("msg5300", resourceCulture);
            }
        }
        
        internal static string msg5400 {
            get {
                return ResourceManager.GetString("msg5400", resourceCulture);
            }
        }
        
        internal static string msg5500 {
            get {
                return ResourceManager.GetString("msg5500", resourceCulture);
            }
        }
        
        internal static string msg5600 {
            get {
                return ResourceManager.GetString("msg5600", resourceCulture);
            }
        }
        
        internal static string msg5610 {
            get {
                return ResourceManager.GetString("msg5610", resourceCulture);
            }
        }
        
        internal static string msg5620 {
            get {
                return ResourceManager.GetString("msg5620", resourceCulture);
            }
        }
        
        internal static string msg5630 {
            get {
                return ResourceManager.GetString("msg5630", resourceCulture);
            }
        }
        
        internal static string msg6001 {
            get {
                return ResourceManager.GetString("msg6001", resourceCulture);
            }
        }
        
        internal static string msg6002 {
            get {
                return ResourceManager.GetString("msg6002", resourceCulture);
            }
        }
        
        internal static string msg6003 {
            get {
                return ResourceManager.GetString("msg6003", resourceCulture);
            }
        }
        
        internal static string msg6011 {
            get {
                return ResourceManager.GetString("msg6011", resourceCulture);
            }
        }
        
        internal static string msg6012 {
            get {
                return ResourceManager.GetString("msg6012", resourceCulture);
            }
        }
        
        internal static string msg6013 {
            get {
                return ResourceManager.GetString("msg6013", resourceCulture);
            }
        }
        
        internal static string msg6100 {
            get {
                return ResourceManager.GetString("msg6100", resourceCulture);
            }
        }
        
        internal static string msg6200 {
            get {
                return ResourceManager.GetString("msg6200", resourceCulture);
            }
        }
        
        internal static string msg6210 {
            get {
                return ResourceManager.GetString("msg6210", resourceCulture);
            }
        }
        
        internal static string msg6220 {
            get {
                return ResourceManager.GetString("msg6220", resourceCulture);
            }
        }
        
        internal static string msg6300 {
            get {
                return ResourceManager.GetString("msg6300", resourceCulture);
            }
        }
        
        internal static string msg7000 {
            get {
                return ResourceManager.GetString("msg7000", resourceCulture);
            }
        }
        
        internal static string msg7100 {
            get {
                return ResourceManager.GetString("msg7100", resourceCulture);
            }
        }
    }
}
