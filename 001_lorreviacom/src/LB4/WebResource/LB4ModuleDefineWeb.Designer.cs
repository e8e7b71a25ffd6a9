namespace lorrevia.com.LB4.WebResource {
    /// <summary>
    ///   A strongly-typed resource class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LB4ModuleDefineWeb {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LB4ModuleDefineWeb() {
        }

        /// <summary>
        ///   自動生成された ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("lorrevia.com.LB4.WebResource.LB4ModuleDefineWeb", typeof(LB4ModuleDefineWeb).Assembly);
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

        internal static string Button_Add_Module {
            get {
                return ResourceManager.GetString("Button_Add_Module", resourceCulture);
            }
        }

        internal static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }

        internal static string Button_Remove {
            get {
                return ResourceManager.GetString("Button_Remove", resourceCulture);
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

        internal static string Field_Accept_Return_CDs {
            get {
                return ResourceManager.GetString("Field_Accept_Return_CDs", resourceCulture);
            }
        }

        internal static string Field_Access_Key_Type {
            get {
                return ResourceManager.GetString("Field_Access_Key_Type", resourceCulture);
            }
        }

        internal static string Field_Agent_Type {
            get {
                return ResourceManager.GetString("Field_Agent_Type", resourceCulture);
            }
        }

        internal static string Field_Arguments {
            get {
                return ResourceManager.GetString("Field_Arguments", resourceCulture);
            }
        }

        internal static string Field_Check_Standard_Error {
            get {
                return ResourceManager.GetString("Field_Check_Standard_Error", resourceCulture);
            }
        }

        internal static string Field_Data_Download {
            get {
                return ResourceManager.GetString("Field_Data_Download", resourceCulture);
            }
        }

        internal static string Field_Data_Upload {
            get {
                return ResourceManager.GetString("Field_Data_Upload", resourceCulture);
            }
        }

        internal static string Field_Enable {
            get {
                return ResourceManager.GetString("Field_Enable", resourceCulture);
            }
        }

        internal static string Field_Module_Category1 {
            get {
                return ResourceManager.GetString("Field_Module_Category1", resourceCulture);
            }
        }

        internal static string Field_Module_Category2 {
            get {
                return ResourceManager.GetString("Field_Module_Category2", resourceCulture);
            }
        }

        internal static string Field_Module_CD {
            get {
                return ResourceManager.GetString("Field_Module_CD", resourceCulture);
            }
        }

        internal static string Field_Module_CD_Forward {
            get {
                return ResourceManager.GetString("Field_Module_CD_Forward", resourceCulture);
            }
        }

        internal static string Field_Module_Description {
            get {
                return ResourceManager.GetString("Field_Module_Description", resourceCulture);
            }
        }

        internal static string Field_Module_Information {
            get {
                return ResourceManager.GetString("Field_Module_Information", resourceCulture);
            }
        }

        internal static string Field_Module_Name {
            get {
                return ResourceManager.GetString("Field_Module_Name", resourceCulture);
            }
        }

        internal static string Field_Module_Open_Range {
            get {
                return ResourceManager.GetString("Field_Module_Open_Range", resourceCulture);
            }
        }

        internal static string Field_Module_Relative_Path {
            get {
                return ResourceManager.GetString("Field_Module_Relative_Path", resourceCulture);
            }
        }

        internal static string Field_Module_Skip_Data_Decode {
            get {
                return ResourceManager.GetString("Field_Module_Skip_Data_Decode", resourceCulture);
            }
        }

        internal static string Field_Module_Skip_Data_Encode {
            get {
                return ResourceManager.GetString("Field_Module_Skip_Data_Encode", resourceCulture);
            }
        }

        internal static string Field_Module_Type {
            get {
                return ResourceManager.GetString("Field_Module_Type", resourceCulture);
            }
        }

        internal static string Field_Module_Version_Description {
            get {
                return ResourceManager.GetString("Field_Module_Version_Description", resourceCulture);
            }
        }

        internal static string Field_Module_Version_Edition_Number {
            get {
                return ResourceManager.GetString("Field_Module_Version_Edition_Number", resourceCulture);
            }
        }

        internal static string Field_Module_Version_EndTime {
            get {
                return ResourceManager.GetString("Field_Module_Version_EndTime", resourceCulture);
            }
        }

        internal static string Field_Module_Version_EntryTime {
            get {
                return ResourceManager.GetString("Field_Module_Version_EntryTime", resourceCulture);
            }
        }

        internal static string Field_Module_Version_Information {
            get {
                return ResourceManager.GetString("Field_Module_Version_Information", resourceCulture);
            }
        }

        internal static string Field_Module_Version_Size {
            get {
                return ResourceManager.GetString("Field_Module_Version_Size", resourceCulture);
            }
        }

        internal static string Field_Module_Version_StartTime {
            get {
                return ResourceManager.GetString("Field_Module_Version_StartTime", resourceCulture);
            }
        }

        internal static string Field_Navi_Next {
            get {
                return ResourceManager.GetString("Field_Navi_Next", resourceCulture);
            }
        }

        internal static string Field_Navi_Prev {
            get {
                return ResourceManager.GetString("Field_Navi_Prev", resourceCulture);
            }
        }

        internal static string Field_Owner_Attribute_CD {
            get {
                return ResourceManager.GetString("Field_Owner_Attribute_CD", resourceCulture);
            }
        }

        internal static string Field_Run_Node_Type {
            get {
                return ResourceManager.GetString("Field_Run_Node_Type", resourceCulture);
            }
        }

        internal static string Field_Search_Condition {
            get {
                return ResourceManager.GetString("Field_Search_Condition", resourceCulture);
            }
        }

        internal static string Field_Variables {
            get {
                return ResourceManager.GetString("Field_Variables", resourceCulture);
            }
        }

        internal static string Form_LB4ModuleDefineWeb {
            get {
                return ResourceManager.GetString("Form_LB4ModuleDefineWeb", resourceCulture);
            }
        }

        internal static string Form_ModuleEdit {
            get {
                return ResourceManager.GetString("Form_ModuleEdit", resourceCulture);
            }
        }

        internal static string Form_ModuleInfo {
            get {
                return ResourceManager.GetString("Form_ModuleInfo", resourceCulture);
            }
        }

        internal static string Form_VersionInfo {
            get {
                return ResourceManager.GetString("Form_VersionInfo", resourceCulture);
            }
        }

        internal static string Menu_Edit_Module {
            get {
                return ResourceManager.GetString("Menu_Edit_Module", resourceCulture);
            }
        }

        internal static string msg3001 {
            get {
                return ResourceManager.GetString("msg3001", resourceCulture);
            }
        }

        internal static string msg3901 {
            get {
                return ResourceManager.GetString("msg3901", resourceCulture);
            }
        }

        internal static string msg3902 {
            get {
                return ResourceManager.GetString("msg3902", resourceCulture);
            }
        }

        internal static string msg3903 {
            get {
                return ResourceManager.GetString("msg3903", resourceCulture);
            }
        }

        internal static string msg3913 {
            get {
                return ResourceManager.GetString("msg3913", resourceCulture);
            }
        }

        internal static string msg3999 {
            get {
                return ResourceManager.GetString("msg3999", resourceCulture);
            }
        }

        internal static string Site_LB4ModuleDefineWeb {
            get {
                return ResourceManager.GetString("Site_LB4ModuleDefineWeb", resourceCulture);
            }
        }
    }
}
