namespace BELDELIX.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELDELIX.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream click1 {
            get {
                return ResourceManager.GetStream("click1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream click2 {
            get {
                return ResourceManager.GetStream("click2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream click3 {
            get {
                return ResourceManager.GetStream("click3", resourceCulture);
            }
        }
        
        public static string Default_Panelname {
            get {
                return ResourceManager.GetString("Default_Panelname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_add_panel_click {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_add_panel_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_add_panel_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_add_panel_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_add_panel_normal {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_add_panel_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_add_suite_click {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_add_suite_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_add_suite_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_add_suite_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_add_suite_normal {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_add_suite_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_end_click {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_end_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_end_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_end_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_end_normal {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_end_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_profile_settings_click {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_profile_settings_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_profile_settings_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_profile_settings_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_profile_settings_normal {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_profile_settings_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_save_click {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_save_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_save_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_save_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_save_normal {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_save_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_test_click {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_test_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_test_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_test_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_edit_menu_test_normal {
            get {
                object obj = ResourceManager.GetObject("icon_edit_menu_test_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_edit_click {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_edit_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_edit_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_edit_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_edit_normal {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_edit_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_import_export_click {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_import_export_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_import_export_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_import_export_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_import_export_normal {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_import_export_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_new_click {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_new_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_new_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_new_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_new_normal {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_new_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_play_click {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_play_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_play_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_play_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_play_normal {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_play_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_question_click {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_question_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_question_mosueover {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_question_mosueover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_question_normal {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_question_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_settings_click {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_settings_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_settings_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_settings_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_main_menu_settings_normal {
            get {
                object obj = ResourceManager.GetObject("icon_main_menu_settings_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_edit_click {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_edit_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_edit_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_edit_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_edit_normal {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_edit_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_end_click {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_end_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_end_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_end_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_end_normal {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_end_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_play_click {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_play_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_play_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_play_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_play_normal {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_play_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_switch_profile_click {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_switch_profile_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_switch_profile_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_switch_profile_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_pause_menu_switch_profile_normal {
            get {
                object obj = ResourceManager.GetObject("icon_pause_menu_switch_profile_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_profile_manu_back_click {
            get {
                object obj = ResourceManager.GetObject("icon_profile_manu_back_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_profile_manu_back_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_profile_manu_back_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_profile_manu_back_normal {
            get {
                object obj = ResourceManager.GetObject("icon_profile_manu_back_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_profile_manu_import_click {
            get {
                object obj = ResourceManager.GetObject("icon_profile_manu_import_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_profile_manu_import_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_profile_manu_import_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_profile_manu_import_normal {
            get {
                object obj = ResourceManager.GetObject("icon_profile_manu_import_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_tag_Nintendo_Switch_click {
            get {
                object obj = ResourceManager.GetObject("icon_tag_Nintendo_Switch_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_tag_Nintendo_Switch_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_tag_Nintendo_Switch_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_tag_Nintendo_Switch_normal {
            get {
                object obj = ResourceManager.GetObject("icon_tag_Nintendo_Switch_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_tag_pc_click {
            get {
                object obj = ResourceManager.GetObject("icon_tag_pc_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_tag_pc_mouseover {
            get {
                object obj = ResourceManager.GetObject("icon_tag_pc_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_tag_pc_normal {
            get {
                object obj = ResourceManager.GetObject("icon_tag_pc_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LabelInputKey_Activation {
            get {
                return ResourceManager.GetString("LabelInputKey_Activation", resourceCulture);
            }
        }
        
        public static string LabelInputKey_Blinking {
            get {
                return ResourceManager.GetString("LabelInputKey_Blinking", resourceCulture);
            }
        }
        
        public static string LabelInputKey_Long {
            get {
                return ResourceManager.GetString("LabelInputKey_Long", resourceCulture);
            }
        }
        
        public static string LabelInputKey_Look {
            get {
                return ResourceManager.GetString("LabelInputKey_Look", resourceCulture);
            }
        }
        
        public static string LabelOutputKey_Change {
            get {
                return ResourceManager.GetString("LabelOutputKey_Change", resourceCulture);
            }
        }
        
        public static string LabelOutputKey_Hold {
            get {
                return ResourceManager.GetString("LabelOutputKey_Hold", resourceCulture);
            }
        }
        
        public static string LabelOutputKey_Joystick {
            get {
                return ResourceManager.GetString("LabelOutputKey_Joystick", resourceCulture);
            }
        }
        
        public static string LabelOutputKey_PressRelease {
            get {
                return ResourceManager.GetString("LabelOutputKey_PressRelease", resourceCulture);
            }
        }
        
        public static string LabelOutputKey_Stop {
            get {
                return ResourceManager.GetString("LabelOutputKey_Stop", resourceCulture);
            }
        }
        
        public static string LabelOutputKey_Toggle {
            get {
                return ResourceManager.GetString("LabelOutputKey_Toggle", resourceCulture);
            }
        }
        
        public static string MessageBox_3PanelsetError {
            get {
                return ResourceManager.GetString("MessageBox_3PanelsetError", resourceCulture);
            }
        }
        
        public static string MessageBox_Button1 {
            get {
                return ResourceManager.GetString("MessageBox_Button1", resourceCulture);
            }
        }
        
        public static string MessageBox_Button2 {
            get {
                return ResourceManager.GetString("MessageBox_Button2", resourceCulture);
            }
        }
        
        public static string MessageBox_Button3 {
            get {
                return ResourceManager.GetString("MessageBox_Button3", resourceCulture);
            }
        }
        
        public static string MessageBox_DeviceError {
            get {
                return ResourceManager.GetString("MessageBox_DeviceError", resourceCulture);
            }
        }
        
        public static string MessageBox_InputProfileError1 {
            get {
                return ResourceManager.GetString("MessageBox_InputProfileError1", resourceCulture);
            }
        }
        
        public static string MessageBox_InputProfileError2 {
            get {
                return ResourceManager.GetString("MessageBox_InputProfileError2", resourceCulture);
            }
        }
        
        public static string MessageBox_PanelsetCopy1 {
            get {
                return ResourceManager.GetString("MessageBox_PanelsetCopy1", resourceCulture);
            }
        }
        
        public static string MessageBox_PanelsetDelete1 {
            get {
                return ResourceManager.GetString("MessageBox_PanelsetDelete1", resourceCulture);
            }
        }
        
        public static string MessageBox_PanelsetDelete2 {
            get {
                return ResourceManager.GetString("MessageBox_PanelsetDelete2", resourceCulture);
            }
        }
        
        public static string MessageBox_PanelsetSave {
            get {
                return ResourceManager.GetString("MessageBox_PanelsetSave", resourceCulture);
            }
        }
        
        public static string MessageBox_PlayFormError {
            get {
                return ResourceManager.GetString("MessageBox_PlayFormError", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfieTest1 {
            get {
                return ResourceManager.GetString("MessageBox_ProfieTest1", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfieTest2 {
            get {
                return ResourceManager.GetString("MessageBox_ProfieTest2", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileDelete1 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileDelete1", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileDelete2 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileDelete2", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileExport1 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileExport1", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileExport2 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileExport2", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileExportError1 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileExportError1", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileExportError2 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileExportError2", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileImport1 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileImport1", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileImport2 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileImport2", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileImport3 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileImport3", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileImportError1 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileImportError1", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileImportError2 {
            get {
                return ResourceManager.GetString("MessageBox_ProfileImportError2", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileNameChange {
            get {
                return ResourceManager.GetString("MessageBox_ProfileNameChange", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileNotCreate {
            get {
                return ResourceManager.GetString("MessageBox_ProfileNotCreate", resourceCulture);
            }
        }
        
        public static string MessageBox_ProfileSave {
            get {
                return ResourceManager.GetString("MessageBox_ProfileSave", resourceCulture);
            }
        }
        
        public static string MessageBox_SelectPlay {
            get {
                return ResourceManager.GetString("MessageBox_SelectPlay", resourceCulture);
            }
        }
        
        public static string MessageBox_SelectFavorite {
            get {
                return ResourceManager.GetString("MessageBox_SelectFavorite", resourceCulture);
            }
        }
        
        public static string MessageBox_SelectFavoriteNot {
            get {
                return ResourceManager.GetString("MessageBox_SelectFavoriteNot", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingApp1 {
            get {
                return ResourceManager.GetString("MessageBox_SettingApp1", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingApp2 {
            get {
                return ResourceManager.GetString("MessageBox_SettingApp2", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingApp3 {
            get {
                return ResourceManager.GetString("MessageBox_SettingApp3", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingApp4 {
            get {
                return ResourceManager.GetString("MessageBox_SettingApp4", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingApp5 {
            get {
                return ResourceManager.GetString("MessageBox_SettingApp5", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingApp6 {
            get {
                return ResourceManager.GetString("MessageBox_SettingApp6", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError1 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError1", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError10 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError10", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError11 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError11", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError12 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError12", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError13 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError13", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError14 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError14", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError15 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError15", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError16 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError16", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError2 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError2", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError3 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError3", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError4 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError4", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError5 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError5", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError6 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError6", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError7 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError7", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError8 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError8", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingPanelError9 {
            get {
                return ResourceManager.GetString("MessageBox_SettingPanelError9", resourceCulture);
            }
        }
        
        public static string MessageBox_SettingProfileError1 {
            get {
                return ResourceManager.GetString("MessageBox_SettingProfileError1", resourceCulture);
            }
        }
        
        public static string MessageBox_StopShortcut {
            get {
                return ResourceManager.GetString("MessageBox_StopShortcut", resourceCulture);
            }
        }
        
        public static string MessageBox_TobiiError {
            get {
                return ResourceManager.GetString("MessageBox_TobiiError", resourceCulture);
            }
        }
        
        public static string OpenFileDialogFilter {
            get {
                return ResourceManager.GetString("OpenFileDialogFilter", resourceCulture);
            }
        }
        
        public static string OpenFileDialogTitle1 {
            get {
                return ResourceManager.GetString("OpenFileDialogTitle1", resourceCulture);
            }
        }
        
        public static string OpenFileDialogTitle2 {
            get {
                return ResourceManager.GetString("OpenFileDialogTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap PC {
            get {
                object obj = ResourceManager.GetObject("PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PCKey0 {
            get {
                return ResourceManager.GetString("PCKey0", resourceCulture);
            }
        }
        
        public static string PCKey1 {
            get {
                return ResourceManager.GetString("PCKey1", resourceCulture);
            }
        }
        
        public static string PCKey10 {
            get {
                return ResourceManager.GetString("PCKey10", resourceCulture);
            }
        }
        
        public static string PCKey11 {
            get {
                return ResourceManager.GetString("PCKey11", resourceCulture);
            }
        }
        
        public static string PCKey12 {
            get {
                return ResourceManager.GetString("PCKey12", resourceCulture);
            }
        }
        
        public static string PCKey13 {
            get {
                return ResourceManager.GetString("PCKey13", resourceCulture);
            }
        }
        
        public static string PCKey14 {
            get {
                return ResourceManager.GetString("PCKey14", resourceCulture);
            }
        }
        
        public static string PCKey15 {
            get {
                return ResourceManager.GetString("PCKey15", resourceCulture);
            }
        }
        
        public static string PCKey16 {
            get {
                return ResourceManager.GetString("PCKey16", resourceCulture);
            }
        }
        
        public static string PCKey17 {
            get {
                return ResourceManager.GetString("PCKey17", resourceCulture);
            }
        }
        
        public static string PCKey18 {
            get {
                return ResourceManager.GetString("PCKey18", resourceCulture);
            }
        }
        
        public static string PCKey19 {
            get {
                return ResourceManager.GetString("PCKey19", resourceCulture);
            }
        }
        
        public static string PCKey2 {
            get {
                return ResourceManager.GetString("PCKey2", resourceCulture);
            }
        }
        
        public static string PCKey20 {
            get {
                return ResourceManager.GetString("PCKey20", resourceCulture);
            }
        }
        
        public static string PCKey3 {
            get {
                return ResourceManager.GetString("PCKey3", resourceCulture);
            }
        }
        
        public static string PCKey4 {
            get {
                return ResourceManager.GetString("PCKey4", resourceCulture);
            }
        }
        
        public static string PCKey5 {
            get {
                return ResourceManager.GetString("PCKey5", resourceCulture);
            }
        }
        
        public static string PCKey6 {
            get {
                return ResourceManager.GetString("PCKey6", resourceCulture);
            }
        }
        
        public static string PCKey7 {
            get {
                return ResourceManager.GetString("PCKey7", resourceCulture);
            }
        }
        
        public static string PCKey8 {
            get {
                return ResourceManager.GetString("PCKey8", resourceCulture);
            }
        }
        
        public static string PCKey9 {
            get {
                return ResourceManager.GetString("PCKey9", resourceCulture);
            }
        }
        
        public static string ProfileNameBlaket {
            get {
                return ResourceManager.GetString("ProfileNameBlaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (Bitmap) に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Switch {
            get {
                object obj = ResourceManager.GetObject("Switch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SwitchButton0 {
            get {
                return ResourceManager.GetString("SwitchButton0", resourceCulture);
            }
        }
        
        public static string SwitchButton1 {
            get {
                return ResourceManager.GetString("SwitchButton1", resourceCulture);
            }
        }
        
        public static string SwitchButton10 {
            get {
                return ResourceManager.GetString("SwitchButton10", resourceCulture);
            }
        }
        
        public static string SwitchButton11 {
            get {
                return ResourceManager.GetString("SwitchButton11", resourceCulture);
            }
        }
        
        public static string SwitchButton12 {
            get {
                return ResourceManager.GetString("SwitchButton12", resourceCulture);
            }
        }
        
        public static string SwitchButton13 {
            get {
                return ResourceManager.GetString("SwitchButton13", resourceCulture);
            }
        }
        
        public static string SwitchButton14 {
            get {
                return ResourceManager.GetString("SwitchButton14", resourceCulture);
            }
        }
        
        public static string SwitchButton15 {
            get {
                return ResourceManager.GetString("SwitchButton15", resourceCulture);
            }
        }
        
        public static string SwitchButton16 {
            get {
                return ResourceManager.GetString("SwitchButton16", resourceCulture);
            }
        }
        
        public static string SwitchButton17 {
            get {
                return ResourceManager.GetString("SwitchButton17", resourceCulture);
            }
        }
        
        public static string SwitchButton18 {
            get {
                return ResourceManager.GetString("SwitchButton18", resourceCulture);
            }
        }
        
        public static string SwitchButton19 {
            get {
                return ResourceManager.GetString("SwitchButton19", resourceCulture);
            }
        }
        
        public static string SwitchButton2 {
            get {
                return ResourceManager.GetString("SwitchButton2", resourceCulture);
            }
        }
        
        public static string SwitchButton20 {
            get {
                return ResourceManager.GetString("SwitchButton20", resourceCulture);
            }
        }
        
        public static string SwitchButton21 {
            get {
                return ResourceManager.GetString("SwitchButton21", resourceCulture);
            }
        }
        
        public static string SwitchButton22 {
            get {
                return ResourceManager.GetString("SwitchButton22", resourceCulture);
            }
        }
        
        public static string SwitchButton3 {
            get {
                return ResourceManager.GetString("SwitchButton3", resourceCulture);
            }
        }
        
        public static string SwitchButton4 {
            get {
                return ResourceManager.GetString("SwitchButton4", resourceCulture);
            }
        }
        
        public static string SwitchButton5 {
            get {
                return ResourceManager.GetString("SwitchButton5", resourceCulture);
            }
        }
        
        public static string SwitchButton6 {
            get {
                return ResourceManager.GetString("SwitchButton6", resourceCulture);
            }
        }
        
        public static string SwitchButton7 {
            get {
                return ResourceManager.GetString("SwitchButton7", resourceCulture);
            }
        }
        
        public static string SwitchButton8 {
            get {
                return ResourceManager.GetString("SwitchButton8", resourceCulture);
            }
        }
        
        public static string SwitchButton9 {
            get {
                return ResourceManager.GetString("SwitchButton9", resourceCulture);
            }
        }
        
        public static string SwitchKey1 {
            get {
                return ResourceManager.GetString("SwitchKey1", resourceCulture);
            }
        }
        
        public static string SwitchKey2 {
            get {
                return ResourceManager.GetString("SwitchKey2", resourceCulture);
            }
        }
        
        public static string SwitchKey3 {
            get {
                return ResourceManager.GetString("SwitchKey3", resourceCulture);
            }
        }
        
        public static string SwitchMouse1 {
            get {
                return ResourceManager.GetString("SwitchMouse1", resourceCulture);
            }
        }
        
        public static string SwitchMouse2 {
            get {
                return ResourceManager.GetString("SwitchMouse2", resourceCulture);
            }
        }
        
        public static string SwitchMouse3 {
            get {
                return ResourceManager.GetString("SwitchMouse3", resourceCulture);
            }
        }
        
        public static string Text_EditMenuClose1 {
            get {
                return ResourceManager.GetString("Text_EditMenuClose1", resourceCulture);
            }
        }
        
        public static string Text_EditMenuClose2 {
            get {
                return ResourceManager.GetString("Text_EditMenuClose2", resourceCulture);
            }
        }
        
        public static string Text_EditMenuClose3 {
            get {
                return ResourceManager.GetString("Text_EditMenuClose3", resourceCulture);
            }
        }
        
        public static string Text_EditMenuClose4 {
            get {
                return ResourceManager.GetString("Text_EditMenuClose4", resourceCulture);
            }
        }
        
        public static string Text_ProfileEdit {
            get {
                return ResourceManager.GetString("Text_ProfileEdit", resourceCulture);
            }
        }
        
        public static string Text_ProfileNameCopy {
            get {
                return ResourceManager.GetString("Text_ProfileNameCopy", resourceCulture);
            }
        }
        
        public static string Text_SelectProfile1 {
            get {
                return ResourceManager.GetString("Text_SelectProfile1", resourceCulture);
            }
        }
        
        public static string Text_SelectProfile2 {
            get {
                return ResourceManager.GetString("Text_SelectProfile2", resourceCulture);
            }
        }
        
        public static string Text_SelectProfile3 {
            get {
                return ResourceManager.GetString("Text_SelectProfile3", resourceCulture);
            }
        }
        
        public static string Text_SelectProfile4 {
            get {
                return ResourceManager.GetString("Text_SelectProfile4", resourceCulture);
            }
        }
        
        public static string Text_SettingPanel1 {
            get {
                return ResourceManager.GetString("Text_SettingPanel1", resourceCulture);
            }
        }
        
        public static string Text_SettingProfile1 {
            get {
                return ResourceManager.GetString("Text_SettingProfile1", resourceCulture);
            }
        }
    }
}
