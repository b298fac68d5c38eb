namespace TelneZo.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TelneZo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap acquire_initial_setting_button {
            get {
                object obj = ResourceManager.GetObject("acquire_initial_setting_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap acquire_initial_setting_button_done {
            get {
                object obj = ResourceManager.GetObject("acquire_initial_setting_button_done", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap acquire_initial_setting_button_done_hover {
            get {
                object obj = ResourceManager.GetObject("acquire_initial_setting_button_done_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap acquire_initial_setting_button_hover {
            get {
                object obj = ResourceManager.GetObject("acquire_initial_setting_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap automatic_button_noselect {
            get {
                object obj = ResourceManager.GetObject("automatic_button_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap automatic_button_noselect_hover {
            get {
                object obj = ResourceManager.GetObject("automatic_button_noselect_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap automatic_button_selected {
            get {
                object obj = ResourceManager.GetObject("automatic_button_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap automatic_button_selected_hover {
            get {
                object obj = ResourceManager.GetObject("automatic_button_selected_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cancel_button_w135px {
            get {
                object obj = ResourceManager.GetObject("cancel_button_w135px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cancel_button_w135px_hover {
            get {
                object obj = ResourceManager.GetObject("cancel_button_w135px_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap config_mic_button {
            get {
                object obj = ResourceManager.GetObject("config_mic_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap config_mic_button_hover {
            get {
                object obj = ResourceManager.GetObject("config_mic_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete_button_135px {
            get {
                object obj = ResourceManager.GetObject("delete_button_135px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete_button_135px_hover {
            get {
                object obj = ResourceManager.GetObject("delete_button_135px_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap footer_record_button {
            get {
                object obj = ResourceManager.GetObject("footer_record_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap footer_record_button_hover {
            get {
                object obj = ResourceManager.GetObject("footer_record_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap footer_record_button_inactive {
            get {
                object obj = ResourceManager.GetObject("footer_record_button_inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g711_button_noselect {
            get {
                object obj = ResourceManager.GetObject("g711_button_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g711_button_noselect_hover {
            get {
                object obj = ResourceManager.GetObject("g711_button_noselect_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g711_button_selected {
            get {
                object obj = ResourceManager.GetObject("g711_button_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g711_button_selected_hover {
            get {
                object obj = ResourceManager.GetObject("g711_button_selected_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_config_button {
            get {
                object obj = ResourceManager.GetObject("header_config_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_config_button_hover {
            get {
                object obj = ResourceManager.GetObject("header_config_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_submenu_config_icon {
            get {
                object obj = ResourceManager.GetObject("header_submenu_config_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_submenu_end_icon {
            get {
                object obj = ResourceManager.GetObject("header_submenu_end_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap header_submenu_info_icon {
            get {
                object obj = ResourceManager.GetObject("header_submenu_info_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap linear_pcm_button_noselect {
            get {
                object obj = ResourceManager.GetObject("linear_pcm_button_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap linear_pcm_button_noselect_hover {
            get {
                object obj = ResourceManager.GetObject("linear_pcm_button_noselect_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap linear_pcm_button_selected {
            get {
                object obj = ResourceManager.GetObject("linear_pcm_button_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap linear_pcm_button_selected_hover {
            get {
                object obj = ResourceManager.GetObject("linear_pcm_button_selected_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap manual_button_noselect {
            get {
                object obj = ResourceManager.GetObject("manual_button_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap manual_button_noselect_hover {
            get {
                object obj = ResourceManager.GetObject("manual_button_noselect_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap manual_button_selected {
            get {
                object obj = ResourceManager.GetObject("manual_button_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap manual_button_selected_hover {
            get {
                object obj = ResourceManager.GetObject("manual_button_selected_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modal_ok_button {
            get {
                object obj = ResourceManager.GetObject("modal_ok_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modal_ok_button_hover {
            get {
                object obj = ResourceManager.GetObject("modal_ok_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap monaural_button_noselect {
            get {
                object obj = ResourceManager.GetObject("monaural_button_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap monaural_button_noselect_hover {
            get {
                object obj = ResourceManager.GetObject("monaural_button_noselect_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap monaural_button_selected {
            get {
                object obj = ResourceManager.GetObject("monaural_button_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap monaural_button_selected_hover {
            get {
                object obj = ResourceManager.GetObject("monaural_button_selected_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap new_record_button {
            get {
                object obj = ResourceManager.GetObject("new_record_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap new_record_button_hover {
            get {
                object obj = ResourceManager.GetObject("new_record_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ok_button_w135px {
            get {
                object obj = ResourceManager.GetObject("ok_button_w135px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ok_button_w135px_hover {
            get {
                object obj = ResourceManager.GetObject("ok_button_w135px_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pause_title {
            get {
                object obj = ResourceManager.GetObject("pause_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_icon_caution {
            get {
                object obj = ResourceManager.GetObject("record_icon_caution", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_icon_done {
            get {
                object obj = ResourceManager.GetObject("record_icon_done", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_icon_none {
            get {
                object obj = ResourceManager.GetObject("record_icon_none", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_pause_button_bgBlack {
            get {
                object obj = ResourceManager.GetObject("record_pause_button_bgBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_pause_button_bgBlack_hover {
            get {
                object obj = ResourceManager.GetObject("record_pause_button_bgBlack_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_play_button {
            get {
                object obj = ResourceManager.GetObject("record_play_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_play_button_hover {
            get {
                object obj = ResourceManager.GetObject("record_play_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_play_button_inactive {
            get {
                object obj = ResourceManager.GetObject("record_play_button_inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_stop_button_bgBlack {
            get {
                object obj = ResourceManager.GetObject("record_stop_button_bgBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_stop_button_bgBlack_hover {
            get {
                object obj = ResourceManager.GetObject("record_stop_button_bgBlack_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_stop_button_bgBlack_inactive {
            get {
                object obj = ResourceManager.GetObject("record_stop_button_bgBlack_inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_stop_button_bgWhite {
            get {
                object obj = ResourceManager.GetObject("record_stop_button_bgWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_stop_button_bgWhite_hover {
            get {
                object obj = ResourceManager.GetObject("record_stop_button_bgWhite_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap record_stop_button_bgWhite_inactive {
            get {
                object obj = ResourceManager.GetObject("record_stop_button_bgWhite_inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap save_button_w135px {
            get {
                object obj = ResourceManager.GetObject("save_button_w135px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap save_button_w135px_hover {
            get {
                object obj = ResourceManager.GetObject("save_button_w135px_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap seek_bar_knob {
            get {
                object obj = ResourceManager.GetObject("seek_bar_knob", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stereo_button_noselect {
            get {
                object obj = ResourceManager.GetObject("stereo_button_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stereo_button_noselect_hover {
            get {
                object obj = ResourceManager.GetObject("stereo_button_noselect_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stereo_button_selected {
            get {
                object obj = ResourceManager.GetObject("stereo_button_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stereo_button_selected_hover {
            get {
                object obj = ResourceManager.GetObject("stereo_button_selected_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap submenu_delete_buttonswipe_upload_button_2x {
            get {
                object obj = ResourceManager.GetObject("submenu_delete_buttonswipe_upload_button_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap submenu_info_icon {
            get {
                object obj = ResourceManager.GetObject("submenu_info_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap submenu_reset_button {
            get {
                object obj = ResourceManager.GetObject("submenu_reset_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap submenu_upload_button {
            get {
                object obj = ResourceManager.GetObject("submenu_upload_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap transfer_button_w135px {
            get {
                object obj = ResourceManager.GetObject("transfer_button_w135px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap transfer_button_w135px_hover {
            get {
                object obj = ResourceManager.GetObject("transfer_button_w135px_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap upload_icon_caution {
            get {
                object obj = ResourceManager.GetObject("upload_icon_caution", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap upload_icon_done {
            get {
                object obj = ResourceManager.GetObject("upload_icon_done", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap upload_icon_none_recorded {
            get {
                object obj = ResourceManager.GetObject("upload_icon_none_recorded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap upload_icon_none_unrecord {
            get {
                object obj = ResourceManager.GetObject("upload_icon_none_unrecord", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap upload_icon_transferring {
            get {
                object obj = ResourceManager.GetObject("upload_icon_transferring", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
