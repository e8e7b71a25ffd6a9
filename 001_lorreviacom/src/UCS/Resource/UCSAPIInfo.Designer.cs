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
    internal class UCSAPIInfo {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UCSAPIInfo() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.UCS.Resource.UCSAPIInfo", typeof(UCSAPIInfo).Assembly);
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
        
        internal static string E0101 {
            get {
                return ResourceManager.GetString("E0101", resourceCulture);
            }
        }
        
        internal static string E0111 {
            get {
                return ResourceManager.GetString("E0111", resourceCulture);
            }
        }
        
        internal static string E0112 {
            get {
                return ResourceManager.GetString("E0112", resourceCulture);
            }
        }
        
        internal static string E0121 {
            get {
                return ResourceManager.GetString("E0121", resourceCulture);
            }
        }
        
        internal static string E0231 {
            get {
                return ResourceManager.GetString("E0231", resourceCulture);
            }
        }
        
        internal static string E1502 {
            get {
                return ResourceManager.GetString("E1502", resourceCulture);
            }
        }
        
        internal static string E1503 {
            get {
                return ResourceManager.GetString("E1503", resourceCulture);
            }
        }
        
        internal static string E1504 {
            get {
                return ResourceManager.GetString("E1504", resourceCulture);
            }
        }
        
        internal static string E1505 {
            get {
                return ResourceManager.GetString("E1505", resourceCulture);
            }
        }
        
        internal static string E1506 {
            get {
                return ResourceManager.GetString("E1506", resourceCulture);
            }
        }
        
        internal static string E1507 {
            get {
                return ResourceManager.GetString("E1507", resourceCulture);
            }
        }
        
        internal static string E1508 {
            get {
                return ResourceManager.GetString("E1508", resourceCulture);
            }
        }
        
        internal static string E1509 {
            get {
                return ResourceManager.GetString("E1509", resourceCulture);
            }
        }
        
        internal static string E1510 {
            get {
                return ResourceManager.GetString("E1510", resourceCulture);
            }
        }
        
        internal static string E1511 {
            get {
                return ResourceManager.GetString("E1511", resourceCulture);
            }
        }
        
        internal static string E1512 {
            get {
                return ResourceManager.GetString("E1512", resourceCulture);
            }
        }
        
        internal static string E1514 {
            get {
                return ResourceManager.GetString("E1514", resourceCulture);
            }
        }
        
        internal static string E1515 {
            get {
                return ResourceManager.GetString("E1515", resourceCulture);
            }
        }
        
        internal static string E1516 {
            get {
                return ResourceManager.GetString("E1516", resourceCulture);
            }
        }
        
        internal static string E1605 {
            get {
                return ResourceManager.GetString("E1605", resourceCulture);
            }
        }
        
        internal static string E1606 {
            get {
                return ResourceManager.GetString("E1606", resourceCulture);
            }
        }
        
        internal static string E1607 {
            get {
                return ResourceManager.GetString("E1607", resourceCulture);
            }
        }
        
        internal static string E1608 {
            get {
                return ResourceManager.GetString("E1608", resourceCulture);
            }
        }
        
        internal static string E1609 {
            get {
                return ResourceManager.GetString("E1609", resourceCulture);
            }
        }
        
        internal static string E1701 {
            get {
                return ResourceManager.GetString("E1701", resourceCulture);
            }
        }
        
        internal static string E1702 {
            get {
                return ResourceManager.GetString("E1702", resourceCulture);
            }
        }
        
        internal static string E2212 {
            get {
                return ResourceManager.GetString("E2212", resourceCulture);
            }
        }
        
        internal static string E2213 {
            get {
                return ResourceManager.GetString("E2213", resourceCulture);
            }
        }
        
        internal static string E2214 {
            get {
                return ResourceManager.GetString("E2214", resourceCulture);
            }
        }
        
        internal static string E2215 {
            get {
                return ResourceManager.GetString("E2215", resourceCulture);
            }
        }
        
        internal static string E2216 {
            get {
                return ResourceManager.GetString("E2216", resourceCulture);
            }
        }
        
        internal static string E2217 {
            get {
                return ResourceManager.GetString("E2217", resourceCulture);
            }
        }
        
        internal static string E2218 {
            get {
                return ResourceManager.GetString("E2218", resourceCulture);
            }
        }
        
        internal static string E2219 {
            get {
                return ResourceManager.GetString("E2219", resourceCulture);
            }
        }
        
        internal static string E3801 {
            get {
                return ResourceManager.GetString("E3801", resourceCulture);
            }
        }
        
        internal static string E3802 {
            get {
                return ResourceManager.GetString("E3802", resourceCulture);
            }
        }
        
        internal static string E3803 {
            get {
                return ResourceManager.GetString("E3803", resourceCulture);
            }
        }
        
        internal static string E3804 {
            get {
                return ResourceManager.GetString("E3804", resourceCulture);
            }
        }
        
        internal static string E3805 {
            get {
                return ResourceManager.GetString("E3805", resourceCulture);
            }
        }
        
        internal static string E3806 {
            get {
                return ResourceManager.GetString("E3806", resourceCulture);
            }
        }
        
        internal static string E3807 {
            get {
                return ResourceManager.GetString("E3807", resourceCulture);
            }
        }
        
        internal static string E3808 {
            get {
                return ResourceManager.GetString("E3808", resourceCulture);
            }
        }
        
        internal static string E3809 {
            get {
                return ResourceManager.GetString("E3809", resourceCulture);
            }
        }
        
        internal static string E3810 {
            get {
                return ResourceManager.GetString("E3810", resourceCulture);
            }
        }
        
        internal static string E3811 {
            get {
                return ResourceManager.GetString("E3811", resourceCulture);
            }
        }
        
        internal static string E3812 {
            get {
                return ResourceManager.GetString("E3812", resourceCulture);
            }
        }
        
        internal static string E3813 {
            get {
                return ResourceManager.GetString("E3813", resourceCulture);
            }
        }
        
        internal static string E4203 {
            get {
                return ResourceManager.GetString("E4203", resourceCulture);
            }
        }
        
        internal static string E4301 {
            get {
                return ResourceManager.GetString("E4301", resourceCulture);
            }
        }
        
        internal static string E4311 {
            get {
                return ResourceManager.GetString("E4311", resourceCulture);
            }
        }
        
        internal static string E4312 {
            get {
                return ResourceManager.GetString("E4312", resourceCulture);
            }
        }
        
        internal static string E4401 {
            get {
                return ResourceManager.GetString("E4401", resourceCulture);
            }
        }
        
        internal static string E4402 {
            get {
                return ResourceManager.GetString("E4402", resourceCulture);
            }
        }
        
        internal static string E4501 {
            get {
                return ResourceManager.GetString("E4501", resourceCulture);
            }
        }
        
        internal static string E4502 {
            get {
                return ResourceManager.GetString("E4502", resourceCulture);
            }
        }
        
        internal static string E6001 {
            get {
                return ResourceManager.GetString("E6001", resourceCulture);
            }
        }
        
        internal static string E6002 {
            get {
                return ResourceManager.GetString("E6002", resourceCulture);
            }
        }
        
        internal static string E6003 {
            get {
                return ResourceManager.GetString("E6003", resourceCulture);
            }
        }
        
        internal static string E6004 {
            get {
                return ResourceManager.GetString("E6004", resourceCulture);
            }
        }
        
        internal static string E6005 {
            get {
                return ResourceManager.GetString("E6005", resourceCulture);
            }
        }
        
        internal static string E6006 {
            get {
                return ResourceManager.GetString("E6006", resourceCulture);
            }
        }
        
        internal static string E6101 {
            get {
                return ResourceManager.GetString("E6101", resourceCulture);
            }
        }
        
        internal static string E6102 {
            get {
                return ResourceManager.GetString("E6102", resourceCulture);
            }
        }
        
        internal static string E6103 {
            get {
                return ResourceManager.GetString("E6103", resourceCulture);
            }
        }
        
        internal static string E6104 {
            get {
                return ResourceManager.GetString("E6104", resourceCulture);
            }
        }
        
        internal static string E6106 {
            get {
                return ResourceManager.GetString("E6106", resourceCulture);
            }
        }
        
        internal static string E6107 {
            get {
                return ResourceManager.GetString("E6107", resourceCulture);
            }
        }
        
        internal static string E6108 {
            get {
                return ResourceManager.GetString("E6108", resourceCulture);
            }
        }
        
        internal static string E6109 {
            get {
                return ResourceManager.GetString("E6109", resourceCulture);
            }
        }
        
        internal static string E6110 {
            get {
                return ResourceManager.GetString("E6110", resourceCulture);
            }
        }
        
        internal static string E6111 {
            get {
                return ResourceManager.GetString("E6111", resourceCulture);
            }
        }
        
        internal static string E7001 {
            get {
                return ResourceManager.GetString("E7001", resourceCulture);
            }
        }
        
        internal static string E7002 {
            get {
                return ResourceManager.GetString("E7002", resourceCulture);
            }
        }
        
        internal static string E7003 {
            get {
                return ResourceManager.GetString("E7003", resourceCulture);
            }
        }
        
        internal static string E7004 {
            get {
                return ResourceManager.GetString("E7004", resourceCulture);
            }
        }
        
        internal static string E7005 {
            get {
                return ResourceManager.GetString("E7005", resourceCulture);
            }
        }
        
        internal static string E7101 {
            get {
                return ResourceManager.GetString("E7101", resourceCulture);
            }
        }
        
        internal static string E7102 {
            get {
                return ResourceManager.GetString("E7102", resourceCulture);
            }
        }
        
        internal static string E7103 {
            get {
                return ResourceManager.GetString("E7103", resourceCulture);
            }
        }
        
        internal static string E7104 {
            get {
                return ResourceManager.GetString("E7104", resourceCulture);
            }
        }
        
        internal static string E7105 {
            get {
                return ResourceManager.GetString("E7105", resourceCulture);
            }
        }
        
        internal static string E7111 {
            get {
                return ResourceManager.GetString("E7111", resourceCulture);
            }
        }
        
        internal static string E7201 {
            get {
                return ResourceManager.GetString("E7201", resourceCulture);
            }
        }
        
        internal static string E7204 {
            get {
                return ResourceManager.GetString("E7204", resourceCulture);
            }
        }
        
        internal static string E7301 {
            get {
                return ResourceManager.GetString("E7301", resourceCulture);
            }
        }
        
        internal static string E7302 {
            get {
                return ResourceManager.GetString("E7302", resourceCulture);
            }
        }
        
        internal static string E7303 {
            get {
                return ResourceManager.GetString("E7303", resourceCulture);
            }
        }
        
        internal static string E7304 {
            get {
                return ResourceManager.GetString("E7304", resourceCulture);
            }
        }
        
        internal static string E7305 {
            get {
                return ResourceManager.GetString("E7305", resourceCulture);
            }
        }
        
        internal static string E7308 {
            get {
                return ResourceManager.GetString("E7308", resourceCulture);
            }
        }
        
        internal static string E7309 {
            get {
                return ResourceManager.GetString("E7309", resourceCulture);
            }
        }
        
        internal static string E7310 {
            get {
                return ResourceManager.GetString("E7310", resourceCulture);
            }
        }
        
        internal static string E7311 {
            get {
                return ResourceManager.GetString("E7311", resourceCulture);
            }
        }
        
        internal static string E7312 {
            get {
                return ResourceManager.GetString("E7312", resourceCulture);
            }
        }
        
        internal static string E7313 {
            get {
                return ResourceManager.GetString("E7313", resourceCulture);
            }
        }
        
        internal static string E7314 {
            get {
                return ResourceManager.GetString("E7314", resourceCulture);
            }
        }
        
        internal static string E7315 {
            get {
                return ResourceManager.GetString("E7315", resourceCulture);
            }
        }
        
        internal static string E7316 {
            get {
                return ResourceManager.GetString("E7316", resourceCulture);
            }
        }
        
        internal static string E7317 {
            get {
                return ResourceManager.GetString("E7317", resourceCulture);
            }
        }
        
        internal static string E7401 {
            get {
                return ResourceManager.GetString("E7401", resourceCulture);
            }
        }
        
        internal static string E7402 {
            get {
                return ResourceManager.GetString("E7402", resourceCulture);
            }
        }
        
        internal static string E7403 {
            get {
                return ResourceManager.GetString("E7403", resourceCulture);
            }
        }
        
        internal static string E7404 {
            get {
                return ResourceManager.GetString("E7404", resourceCulture);
            }
        }
        
        internal static string E7406 {
            get {
                return ResourceManager.GetString("E7406", resourceCulture);
            }
        }
        
        internal static string E7407 {
            get {
                return ResourceManager.GetString("E7407", resourceCulture);
            }
        }
        
        internal static string E7408 {
            get {
                return ResourceManager.GetString("E7408", resourceCulture);
            }
        }
        
        internal static string E7501 {
            get {
                return ResourceManager.GetString("E7501", resourceCulture);
            }
        }
        
        internal static string E7502 {
            get {
                return ResourceManager.GetString("E7502", resourceCulture);
            }
        }
        
        internal static string E9201 {
            get {
                return ResourceManager.GetString("E9201", resourceCulture);
            }
        }
        
        internal static string E9202 {
            get {
                return ResourceManager.GetString("E9202", resourceCulture);
            }
        }
        
        internal static string E9203 {
            get {
                return ResourceManager.GetString("E9203", resourceCulture);
            }
        }
        
        internal static string E9211 {
            get {
                return ResourceManager.GetString("E9211", resourceCulture);
            }
        }
        
        internal static string E9212 {
            get {
                return ResourceManager.GetString("E9212", resourceCulture);
            }
        }
        
        internal static string E9213 {
            get {
                return ResourceManager.GetString("E9213", resourceCulture);
            }
        }
        
        internal static string E9221 {
            get {
                return ResourceManager.GetString("E9221", resourceCulture);
            }
        }
        
        internal static string E9222 {
            get {
                return ResourceManager.GetString("E9222", resourceCulture);
            }
        }
        
        internal static string E9223 {
            get {
                return ResourceManager.GetString("E9223", resourceCulture);
            }
        }
        
        internal static string E9231 {
            get {
                return ResourceManager.GetString("E9231", resourceCulture);
            }
        }
        
        internal static string E9232 {
            get {
                return ResourceManager.GetString("E9232", resourceCulture);
            }
        }
        
        internal static string E9233 {
            get {
                return ResourceManager.GetString("E9233", resourceCulture);
            }
        }
        
        internal static string E9241 {
            get {
                return ResourceManager.GetString("E9241", resourceCulture);
            }
        }
        
        internal static string E9242 {
            get {
                return ResourceManager.GetString("E9242", resourceCulture);
            }
        }
        
        internal static string E9501 {
            get {
                return ResourceManager.GetString("E9501", resourceCulture);
            }
        }
        
        internal static string E9502 {
            get {
                return ResourceManager.GetString("E9502", resourceCulture);
            }
        }
        
        internal static string E9601 {
            get {
                return ResourceManager.GetString("E9601", resourceCulture);
            }
        }
        
        internal static string E9602 {
            get {
                return ResourceManager.GetString("E9602", resourceCulture);
            }
        }
        
        internal static string E9603 {
            get {
                return ResourceManager.GetString("E9603", resourceCulture);
            }
        }
        
        internal static string E9604 {
            get {
                return ResourceManager.GetString("E9604", resourceCulture);
            }
        }
        
        internal static string E9611 {
            get {
                return ResourceManager.GetString("E9611", resourceCulture);
            }
        }
        
        internal static string E9612 {
            get {
                return ResourceManager.GetString("E9612", resourceCulture);
            }
        }
        
        internal static string E9613 {
            get {
                return ResourceManager.GetString("E9613", resourceCulture);
            }
        }
        
        internal static string E9614 {
            get {
                return ResourceManager.GetString("E9614", resourceCulture);
            }
        }
        
        internal static string E9621 {
            get {
                return ResourceManager.GetString("E9621", resourceCulture);
            }
        }
        
        internal static string E9622 {
            get {
                return ResourceManager.GetString("E9622", resourceCulture);
            }
        }
        
        internal static string E9623 {
            get {
                return ResourceManager.GetString("E9623", resourceCulture);
            }
        }
        
        internal static string E9631 {
            get {
                return ResourceManager.GetString("E9631", resourceCulture);
            }
        }
        
        internal static string E9632 {
            get {
                return ResourceManager.GetString("E9632", resourceCulture);
            }
        }
        
        internal static string E9633 {
            get {
                return ResourceManager.GetString("E9633", resourceCulture);
            }
        }
        
        internal static string E9634 {
            get {
                return ResourceManager.GetString("E9634", resourceCulture);
            }
        }
        
        internal static string E9641 {
            get {
                return ResourceManager.GetString("E9641", resourceCulture);
            }
        }
        
        internal static string E9642 {
            get {
                return ResourceManager.GetString("E9642", resourceCulture);
            }
        }
        
        internal static string E9643 {
            get {
                return ResourceManager.GetString("E9643", resourceCulture);
            }
        }
        
        internal static string E9644 {
            get {
                return ResourceManager.GetString("E9644", resourceCulture);
            }
        }
        
        internal static string E9646 {
            get {
                return ResourceManager.GetString("E9646", resourceCulture);
            }
        }
        
        internal static string E9651 {
            get {
                return ResourceManager.GetString("E9651", resourceCulture);
            }
        }
        
        internal static string E9652 {
            get {
                return ResourceManager.GetString("E9652", resourceCulture);
            }
        }
        
        internal static string E9661 {
            get {
                return ResourceManager.GetString("E9661", resourceCulture);
            }
        }
        
        internal static string E9662 {
            get {
                return ResourceManager.GetString("E9662", resourceCulture);
            }
        }
        
        internal static string E9663 {
            get {
                return ResourceManager.GetString("E9663", resourceCulture);
            }
        }
        
        internal static string E9664 {
            get {
                return ResourceManager.GetString("E9664", resourceCulture);
            }
        }
        
        internal static string E9665 {
            get {
                return ResourceManager.GetString("E9665", resourceCulture);
            }
        }
        
        internal static string E9671 {
            get {
                return ResourceManager.GetString("E9671", resourceCulture);
            }
        }
        
        internal static string E9672 {
            get {
                return ResourceManager.GetString("E9672", resourceCulture);
            }
        }
        
        internal static string E9673 {
            get {
                return ResourceManager.GetString("E9673", resourceCulture);
            }
        }
        
        internal static string E9674 {
            get {
                return ResourceManager.GetString("E9674", resourceCulture);
            }
        }
        
        internal static string E9675 {
            get {
                return ResourceManager.GetString("E9675", resourceCulture);
            }
        }
        
        internal static string E9676 {
            get {
                return ResourceManager.GetString("E9676", resourceCulture);
            }
        }
        
        internal static string E9677 {
            get {
                return ResourceManager.GetString("E9677", resourceCulture);
            }
        }
        
        internal static string E9678 {
            get {
                return ResourceManager.GetString("E9678", resourceCulture);
            }
        }
        
        internal static string E9701 {
            get {
                return ResourceManager.GetString("E9701", resourceCulture);
            }
        }
        
        internal static string E9702 {
            get {
                return ResourceManager.GetString("E9702", resourceCulture);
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
        
        internal static string msg2000 {
            get {
                return ResourceManager.GetString("msg2000", resourceCulture);
            }
        }
        
        internal static string msg2100 {
            get {
                return ResourceManager.GetString("msg2100", resourceCulture);
            }
        }
        
        internal static string W1513 {
            get {
                return ResourceManager.GetString("W1513", resourceCulture);
            }
        }
        
        internal static string W1517 {
            get {
                return ResourceManager.GetString("W1517", resourceCulture);
            }
        }
        
        internal static string W1518 {
            get {
                return ResourceManager.GetString("W1518", resourceCulture);
            }
        }
        
        internal static string W1519 {
            get {
                return ResourceManager.GetString("W1519", resourceCulture);
            }
        }
        
        internal static string W1520 {
            get {
                return ResourceManager.GetString("W1520", resourceCulture);
            }
        }
    }
}
