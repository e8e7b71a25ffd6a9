namespace lorrevia.com.LB4.WebResource {
    /// <summary>
    ///   指定したカルチャおよびリソースに厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールを使用して StronglyTypedResourceBuilder
    // クラスから自動的に生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を再実行するか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LB4TaskInstanceWeb {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LB4TaskInstanceWeb() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.LB4.WebResource.LB4TaskInstanceWeb", typeof(LB4TaskInstanceWeb).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型付けされたこのリソース クラスを使用して、すべての検索リソースに対する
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
        
        internal static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        internal static string Button_OK {
            get {
                return ResourceManager.GetString("Button_OK", resourceCulture);
            }
        }
        
        internal static string Button_Refresh {
            get {
                return ResourceManager.GetString("Button_Refresh", resourceCulture);
            }
        }
        
        internal static string Button_Save {
            get {
                return ResourceManager.GetString("Button_Save", resourceCulture);
            }
        }
        
        internal static string Button_Show_History {
            get {
                return ResourceManager.GetString("Button_Show_History", resourceCulture);
            }
        }
        
        internal static string Form_DailyPerformance {
            get {
                return ResourceManager.GetString("Form_DailyPerformance", resourceCulture);
            }
        }
        
        internal static string Form_LB4TaskInstanceWeb {
            get {
                return ResourceManager.GetString("Form_LB4TaskInstanceWeb", resourceCulture);
            }
        }
        
        internal static string Form_SearchConditionEdit {
            get {
                return ResourceManager.GetString("Form_SearchConditionEdit", resourceCulture);
            }
        }
        
        internal static string Form_StandardMessage {
            get {
                return ResourceManager.GetString("Form_StandardMessage", resourceCulture);
            }
        }
        
        internal static string Form_StepHistoryInfo {
            get {
                return ResourceManager.GetString("Form_StepHistoryInfo", resourceCulture);
            }
        }
        
        internal static string Form_StepHistoryLogInfo {
            get {
                return ResourceManager.GetString("Form_StepHistoryLogInfo", resourceCulture);
            }
        }
        
        internal static string Form_StepInstanceEdit {
            get {
                return ResourceManager.GetString("Form_StepInstanceEdit", resourceCulture);
            }
        }
        
        internal static string Form_StepInstanceInfo {
            get {
                return ResourceManager.GetString("Form_StepInstanceInfo", resourceCulture);
            }
        }
        
        internal static string Form_StepInstanceStatus {
            get {
                return ResourceManager.GetString("Form_StepInstanceStatus", resourceCulture);
            }
        }
        
        internal static string Form_TaskInstanceEdit {
            get {
                return ResourceManager.GetString("Form_TaskInstanceEdit", resourceCulture);
            }
        }
        
        internal static string Form_TaskInstanceInfo {
            get {
                return ResourceManager.GetString("Form_TaskInstanceInfo", resourceCulture);
            }
        }
        
        internal static string Form_TransportInfo {
            get {
                return ResourceManager.GetString("Form_TransportInfo", resourceCulture);
            }
        }
        
        internal static string Form_TransportList {
            get {
                return ResourceManager.GetString("Form_TransportList", resourceCulture);
            }
        }
        
        internal static string Menu_Month_Next {
            get {
                return ResourceManager.GetString("Menu_Month_Next", resourceCulture);
            }
        }
        
        internal static string Menu_Month_Previous {
            get {
                return ResourceManager.GetString("Menu_Month_Previous", resourceCulture);
            }
        }
        
        internal static string Menu_Search_Condition {
            get {
                return ResourceManager.GetString("Menu_Search_Condition", resourceCulture);
            }
        }
        
        internal static string Menu_Standard_Message {
            get {
                return ResourceManager.GetString("Menu_Standard_Message", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Cancel_Request {
            get {
                return ResourceManager.GetString("Menu_Step_Cancel_Request", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Change_Instance {
            get {
                return ResourceManager.GetString("Menu_Step_Change_Instance", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Change_Schedule {
            get {
                return ResourceManager.GetString("Menu_Step_Change_Schedule", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Disable_Timeout {
            get {
                return ResourceManager.GetString("Menu_Step_Disable_Timeout", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Enable_Timeout {
            get {
                return ResourceManager.GetString("Menu_Step_Enable_Timeout", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Force_Cancel {
            get {
                return ResourceManager.GetString("Menu_Step_Force_Cancel", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Force_Complete {
            get {
                return ResourceManager.GetString("Menu_Step_Force_Complete", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Pause {
            get {
                return ResourceManager.GetString("Menu_Step_Pause", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Resume {
            get {
                return ResourceManager.GetString("Menu_Step_Resume", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Retry {
            get {
                return ResourceManager.GetString("Menu_Step_Retry", resourceCulture);
            }
        }
        
        internal static string Menu_Step_Run_History {
            get {
                return ResourceManager.GetString("Menu_Step_Run_History", resourceCulture);
            }
        }
        
        internal static string Menu_Task_Cancel {
            get {
                return ResourceManager.GetString("Menu_Task_Cancel", resourceCulture);
            }
        }
        
        internal static string Menu_Task_Change_Others {
            get {
                return ResourceManager.GetString("Menu_Task_Change_Others", resourceCulture);
            }
        }
        
        internal static string Menu_Task_Change_Schedule {
            get {
                return ResourceManager.GetString("Menu_Task_Change_Schedule", resourceCulture);
            }
        }
        
        internal static string Menu_Task_Pause {
            get {
                return ResourceManager.GetString("Menu_Task_Pause", resourceCulture);
            }
        }
        
        internal static string Menu_Task_Resume {
            get {
                return ResourceManager.GetString("Menu_Task_Resume", resourceCulture);
            }
        }
        
        internal static string Menu_Task_Undo_Cancel {
            get {
                return ResourceManager.GetString("Menu_Task_Undo_Cancel", resourceCulture);
            }
        }
        
        internal static string Menu_Transport_Info {
            get {
                return ResourceManager.GetString("Menu_Transport_Info", resourceCulture);
            }
        }
        
        internal static string msg2100 {
            get {
                return ResourceManager.GetString("msg2100", resourceCulture);
            }
        }
        
        internal static string msg2110 {
            get {
                return ResourceManager.GetString("msg2110", resourceCulture);
            }
        }
        
        internal static string msg2120 {
            get {
                return ResourceManager.GetString("msg2120", resourceCulture);
            }
        }
        
        internal static string msg2130 {
            get {
                return ResourceManager.GetString("msg2130", resourceCulture);
            }
        }
        
        internal static string msg3100 {
            get {
                return ResourceManager.GetString("msg3100", resourceCulture);
            }
        }
        
        internal static string msg3110 {
            get {
                return ResourceManager.GetString("msg3110", resourceCulture);
            }
        }
        
        internal static string msg3120 {
            get {
                return ResourceManager.GetString("msg3120", resourceCulture);
            }
        }
        
        internal static string msg3130 {
            get {
                return ResourceManager.GetString("msg3130", resourceCulture);
            }
        }
        
        internal static string msg3200 {
            get {
                return ResourceManager.GetString("msg3200", resourceCulture);
            }
        }
        
        internal static string msg3210 {
            get {
                return ResourceManager.GetString("msg3210", resourceCulture);
            }
        }
        
        internal static string msg3220 {
            get {
                return ResourceManager.GetString("msg3220", resourceCulture);
            }
        }
        
        internal static string msg3299 {
            get {
                return ResourceManager.GetString("msg3299", resourceCulture);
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
        
        internal static string msg4120 {
            get {
                return ResourceManager.GetString("msg4120", resourceCulture);
            }
        }
        
        internal static string msg4130 {
            get {
                return ResourceManager.GetString("msg4130", resourceCulture);
            }
        }
        
        internal static string msg4140 {
            get {
                return ResourceManager.GetString("msg4140", resourceCulture);
            }
        }
        
        internal static string msg4150 {
            get {
                return ResourceManager.GetString("msg4150", resourceCulture);
            }
        }
        
        internal static string msg4160 {
            get {
                return ResourceManager.GetString("msg4160", resourceCulture);
            }
        }
        
        internal static string msg4200 {
            get {
                return ResourceManager.GetString("msg4200", resourceCulture);
            }
        }
        
        internal static string msg4912 {
            get {
                return ResourceManager.GetString("msg4912", resourceCulture);
            }
        }
        
        internal static string msg5000 {
            get {
                return ResourceManager.GetString("msg5000", resourceCulture);
            }
        }
        
        internal static string Site_DailyPerformance {
            get {
                return ResourceManager.GetString("Site_DailyPerformance", resourceCulture);
            }
        }
        
        internal static string Site_LB4TaskInstanceWeb {
            get {
                return ResourceManager.GetString("Site_LB4TaskInstanceWeb", resourceCulture);
            }
        }
    }
}
