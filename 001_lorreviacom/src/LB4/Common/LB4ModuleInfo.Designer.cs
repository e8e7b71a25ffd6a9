namespace lorrevia.com.LB4.Common {
    using System.Reflection;


    /// <summary>
    ///   A strongly-typed resource class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LB4ModuleInfo {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LB4ModuleInfo() {
        }

        /// <summary>
        ///   自動生成された ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.LB4.Common.LB4ModuleInfo", typeof(LB4ModuleInfo).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   このリソース型を使用して、すべての資源参照の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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

        internal static string msg1000 {
            get {
                return ResourceManager.GetString("msg1000", resourceCulture);
            }
        }

        internal static string msg1100 {
            get {
                return ResourceManager.GetString("msg1100", resourceCulture);
            }
        }

        internal static string msg1200 {
            get {
                return ResourceManager.GetString("msg1200", resourceCulture);
            }
        }

        internal static string msg1300 {
            get {
                return ResourceManager.GetString("msg1300", resourceCulture);
            }
        }

        internal static string msg1400 {
            get {
                return ResourceManager.GetString("msg1400", resourceCulture);
            }
        }

        internal static string msg2000 {
            get {
                return ResourceManager.GetString("msg2000", resourceCulture);
            }
        }

        internal static string msg3000 {
            get {
                return ResourceManager.GetString("msg3000", resourceCulture);
            }
        }

        internal static string msg3100 {
            get {
                return ResourceManager.GetString("msg3100", resourceCulture);
            }
        }

        internal static string msg3200 {
            get {
                return ResourceManager.GetString("msg3200", resourceCulture);
            }
        }

        internal static string msg4000 {
            get {
                return ResourceManager.GetString("msg4000", resourceCulture);
            }
        }

        internal static string msg4010 {
            get {
                return ResourceManager.GetString("msg4010", resourceCulture);
            }
        }

        internal static string msg4020 {
            get {
                return ResourceManager.GetString("msg4020", resourceCulture);
            }
        }

        internal static string msg5000 {
            get {
                return ResourceManager.GetString("msg5000", resourceCulture);
            }
        }
    }
}
