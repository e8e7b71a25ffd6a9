namespace lorrevia.com.LB4.WebResource {
    /// <summary>
    ///   A strongly-typed resource class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LB4TaskDefineWeb {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LB4TaskDefineWeb() {
        }

        /// <summary>
        ///   自動生成された ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.LB4.WebResource.LB4TaskDefineWeb", typeof(LB4TaskDefineWeb).Assembly);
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

        internal static string Button_Add_Next_Step {
            get {
                return ResourceManager.GetString("Button_Add_Next_Step", resourceCulture);
            }
        }

        internal static string Button_Add_Previous_Step {
            get {
                return ResourceManager.GetString("Button_Add_Previous_Step", resourceCulture);
            }
        }

        internal static string Button_Add_Relay {
            get {
                return ResourceManager.GetString("Button_Add_Relay", resourceCulture);
            }
        }

        internal static string Button_Add_Schedule {
            get {
                return ResourceManager.GetString("Button_Add_Schedule", resourceCulture);
            }
        }

        internal static string Button_Add_Step {
            get {
                return ResourceManager.GetString("Button_Add_Step", resourceCulture);
            }
        }

        internal static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }

        internal static string Button_Check {
            get {
                return ResourceManager.GetString("Button_Check", resourceCulture);
            }
        }

        internal static string Button_Copy {
            get {
                return ResourceManager.GetString("Button_Copy", resourceCulture);
            }
        }

        internal static string Button_Create {
            get {
                return ResourceManager.GetString("Button_Create", resourceCulture);
            }
        }

        internal static string Button_Remove {
            get {
                return ResourceManager.GetString("Button_Remove", resourceCulture);
            }
        }

        internal static string Button_Request {
            get {
                return ResourceManager.GetString("Button_Request", resourceCulture);
            }
        }

        internal static string Button_Save {
            get {
                return ResourceManager.GetString("Button_Save", resourceCulture);
            }
        }

        internal static string Button_Search {
            get {
                return ResourceManager.GetString("Button_Search", resourceCulture);
            }
        }

        internal static string Button_Select {
            get {
                return ResourceManager.GetString("Button_Select", resourceCulture);
            }
        }

        internal static string Button_Show_Month {
            get {
                return ResourceManager.GetString("Button_Show_Month", resourceCulture);
            }
        }

        internal static string Form_CopyTask {
            get {
                return ResourceManager.GetString("Form_CopyTask", resourceCulture);
            }
        }

        internal static string Form_CreateInstance {
            get {
                return ResourceManager.GetString("Form_CreateInstance", resourceCulture);
            }
        }

        internal static string Form_CreateSchedule {
            get {
                return ResourceManager.GetString("Form_CreateSchedule", resourceCulture);
            }
        }

        internal static string Form_LB4TaskDefineWeb {
            get {
                return ResourceManager.GetString("Form_LB4TaskDefineWeb", resourceCulture);
            }
        }

        internal static string Form_ModuleInfo {
            get {
                return ResourceManager.GetString("Form_ModuleInfo", resourceCulture);
            }
        }

        internal static string Form_ModuleSelect {
            get {
                return ResourceManager.GetString("Form_ModuleSelect", resourceCulture);
            }
        }

        internal static string Form_ScheduleEdit {
            get {
                return ResourceManager.GetString("Form_ScheduleEdit", resourceCulture);
            }
        }

        internal static string Form_ScheduleInfo {
            get {
                return ResourceManager.GetString("Form_ScheduleInfo", resourceCulture);
            }
        }

        internal static string Form_Schedules {
            get {
                return ResourceManager.GetString("Form_Schedules", resourceCulture);
            }
        }

        internal static string Form_ScheduleShow {
            get {
                return ResourceManager.GetString("Form_ScheduleShow", resourceCulture);
            }
        }

        internal static string Form_StepEdit {
            get {
                return ResourceManager.GetString("Form_StepEdit", resourceCulture);
            }
        }

        internal static string Form_StepInfo {
            get {
                return ResourceManager.GetString("Form_StepInfo", resourceCulture);
            }
        }

        internal static string Form_StepRelayEdit {
            get {
                return ResourceManager.GetString("Form_StepRelayEdit", resourceCulture);
            }
        }

        internal static string Form_StepRelays {
            get {
                return ResourceManager.GetString("Form_StepRelays", resourceCulture);
            }
        }

        internal static string Form_StepsFlow {
            get {
                return ResourceManager.GetString("Form_StepsFlow", resourceCulture);
            }
        }

        internal static string Form_TaskEdit {
            get {
                return ResourceManager.GetString("Form_TaskEdit", resourceCulture);
            }
        }

        internal static string Form_TaskInfo {
            get {
                return ResourceManager.GetString("Form_TaskInfo", resourceCulture);
            }
        }

        internal static string Menu_Add_Task {
            get {
                return ResourceManager.GetString("Menu_Add_Task", resourceCulture);
            }
        }

        internal static string Menu_Copy_Task {
            get {
                return ResourceManager.GetString("Menu_Copy_Task", resourceCulture);
            }
        }

        internal static string Menu_Create_Instance {
            get {
                return ResourceManager.GetString("Menu_Create_Instance", resourceCulture);
            }
        }

        internal static string Menu_Create_Schedule {
            get {
                return ResourceManager.GetString("Menu_Create_Schedule", resourceCulture);
            }
        }

        internal static string Menu_Edit_Schedule {
            get {
                return ResourceManager.GetString("Menu_Edit_Schedule", resourceCulture);
            }
        }

        internal static string Menu_Edit_Step {
            get {
                return ResourceManager.GetString("Menu_Edit_Step", resourceCulture);
            }
        }

        internal static string Menu_Edit_Task {
            get {
                return ResourceManager.GetString("Menu_Edit_Task", resourceCulture);
            }
        }

        internal static string Menu_Flow_Steps {
            get {
                return ResourceManager.GetString("Menu_Flow_Steps", resourceCulture);
            }
        }

        internal static string Menu_Schedules {
            get {
                return ResourceManager.GetString("Menu_Schedules", resourceCulture);
            }
        }

        internal static string Menu_Show_Schedule {
            get {
                return ResourceManager.GetString("Menu_Show_Schedule", resourceCulture);
            }
        }

        internal static string Menu_Step_Relay {
            get {
                return ResourceManager.GetString("Menu_Step_Relay", resourceCulture);
            }
        }

        internal static string msg2301 {
            get {
                return ResourceManager.GetString("msg2301", resourceCulture);
            }
        }

        internal static string msg2302 {
            get {
                return ResourceManager.GetString("msg2302", resourceCulture);
            }
        }

        internal static string msg2901 {
            get {
                return ResourceManager.GetString("msg2901", resourceCulture);
            }
        }

        internal static string msg2902 {
            get {
                return ResourceManager.GetString("msg2902", resourceCulture);
            }
        }

        internal static string msg2903 {
            get {
                return ResourceManager.GetString("msg2903", resourceCulture);
            }
        }

        internal static string msg2904 {
            get {
                return ResourceManager.GetString("msg2904", resourceCulture);
            }
        }

        internal static string msg2911 {
            get {
                return ResourceManager.GetString("msg2911", resourceCulture);
            }
        }

        internal static string msg2912 {
            get {
                return ResourceManager.GetString("msg2912", resourceCulture);
            }
        }

        internal static string msg2913 {
            get {
                return ResourceManager.GetString("msg2913", resourceCulture);
            }
        }

        internal static string msg2921 {
            get {
                return ResourceManager.GetString("msg2921", resourceCulture);
            }
        }

        internal static string msg2922 {
            get {
                return ResourceManager.GetString("msg2922", resourceCulture);
            }
        }

        internal static string msg2923 {
            get {
                return ResourceManager.GetString("msg2923", resourceCulture);
            }
        }

        internal static string msg2931 {
            get {
                return ResourceManager.GetString("msg2931", resourceCulture);
            }
        }

        internal static string msg2932 {
            get {
                return ResourceManager.GetString("msg2932", resourceCulture);
            }
        }

        internal static string msg2933 {
            get {
                return ResourceManager.GetString("msg2933", resourceCulture);
            }
        }

        internal static string msg2941 {
            get {
                return ResourceManager.GetString("msg2941", resourceCulture);
            }
        }

        internal static string msg2942 {
            get {
                return ResourceManager.GetString("msg2942", resourceCulture);
            }
        }

        internal static string msg2943 {
            get {
                return ResourceManager.GetString("msg2943", resourceCulture);
            }
        }

        internal static string msg2951 {
            get {
                return ResourceManager.GetString("msg2951", resourceCulture);
            }
        }

        internal static string msg2952 {
            get {
                return ResourceManager.GetString("msg2952", resourceCulture);
            }
        }

        internal static string msg2953 {
            get {
                return ResourceManager.GetString("msg2953", resourceCulture);
            }
        }

        internal static string msg2961 {
            get {
                return ResourceManager.GetString("msg2961", resourceCulture);
            }
        }

        internal static string msg2962 {
            get {
                return ResourceManager.GetString("msg2962", resourceCulture);
            }
        }

        internal static string msg2963 {
            get {
                return ResourceManager.GetString("msg2963", resourceCulture);
            }
        }

        internal static string msg2971 {
            get {
                return ResourceManager.GetString("msg2971", resourceCulture);
            }
        }

        internal static string msg2972 {
            get {
                return ResourceManager.GetString("msg2972", resourceCulture);
            }
        }

        internal static string msg2998 {
            get {
                return ResourceManager.GetString("msg2998", resourceCulture);
            }
        }

        internal static string msg2999 {
            get {
                return ResourceManager.GetString("msg2999", resourceCulture);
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

        internal static string msg3210 {
            get {
                return ResourceManager.GetString("msg3210", resourceCulture);
            }
        }

        internal static string Site_LB4TaskDefineWeb {
            get {
                return ResourceManager.GetString("Site_LB4TaskDefineWeb", resourceCulture);
            }
        }
    }
}
