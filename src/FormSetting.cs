using System;
using System.Windows.Forms;

/// <summary>
/// FormSetting クラス
/// 基本設定画面
/// </summary>
namespace TelneZo
{
    public partial class FormSetting : FormBase
    {
        private FormRecordList ownerForm;

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSetting(FormRecordList owner)
        {
            ownerForm = owner;
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        private void FormSetting_Load(object sender, EventArgs e)
        {
            serverIpText.Text = Setting.Settings.ServerIp;
            terminalNumText.Text = Setting.Settings.TerminalNum;
            monauralRadio.Checked = Setting.Settings.RecordingMode == RecordingMode.Monaural;
            stereoRadio.Checked = Setting.Settings.RecordingMode == RecordingMode.Stereo;
            g711Radio.Checked = Setting.Settings.SoundQuality == SoundQuality.G711Mlaw;
            linearPcmRadio.Checked = Setting.Settings.SoundQuality == SoundQuality.LinearPCM;
            manualRadio.Checked = Setting.Settings.ForwardMode == ForwardMode.Manual;
            automaticRadio.Checked = Setting.Settings.ForwardMode == ForwardMode.Automatic;
            displayTerminal();
        }

        /// <summary>
        /// 端末情報表示
        /// </summary>
        private void displayTerminal()
        {
            bool confirmed = !string.IsNullOrEmpty(Setting.Settings.TerminalIdentification);
            terminalNameLabel.Text = Setting.Settings.TerminalName;
            deleteMethodLabel.Text = confirmed ? Setting.FileDeleteMethod[(int)Setting.Settings.FileDeleteMethod] : "";
            acquireButton.ImageDefault = confirmed ? Properties.Resources.acquire_initial_setting_button_done : Properties.Resources.acquire_initial_setting_button;
            acquireButton.ImageHover = confirmed ? Properties.Resources.acquire_initial_setting_button_done_hover : Properties.Resources.acquire_initial_setting_button_hover;
            acquireButton.Image = acquireButton.ImageDefault;
        }

        /// <summary>
        /// 初期設定取得ボタンイベント
        /// </summary>
        private void acquireButton_Click(object sender, EventArgs e)
        {
            Setting.Settings.ServerIp = serverIpText.Text;
            Setting.Settings.TerminalNum = terminalNumText.Text;

            Cursor.Current = Cursors.WaitCursor;
            string response = Http.CallInitAPI();
            Cursor.Current = Cursors.Default;
            // CallInitAPI has already shown its message when it returns nothing.
            if (response == "")
            {
                return;
            }
            if (!StoreInitialSetting(response))
            {
                Messages.Show(Messages.Error.WS003_NotConfirmAuthFailure);
                return;
            }
            displayTerminal();
        }

        /// <summary>
        /// 初期設定の応答を設定に反映する。正常応答以外は何も反映しない。
        /// </summary>
        /// <returns>true：反映した。false：正常応答ではない。</returns>
        internal static bool StoreInitialSetting(string response)
        {
            try
            {
                InitResponse init = JsonUtility.Deserialize(response);
                if (init == null || init.InitialSetting != Http.resultNormal)
                {
                    return false;
                }
                DeleteMethod deleteMethod = (DeleteMethod)int.Parse(init.FileDeleteMethod);

                Setting.Settings.TerminalName = init.terminal_name;
                Setting.Settings.TerminalIdentification = init.terminal_identification;
                Setting.Settings.BasicAuthAccount = init.Account;
                Setting.Settings.BasicAuthPassword = init.Password;
                Setting.Settings.CompressionPassword = init.CompressionPassword;
                Setting.Settings.FileDeleteMethod = deleteMethod;
                return true;
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("FormSetting 初期設定解析エラー", ex);
                return false;
            }
        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            Setting.Settings.ServerIp = serverIpText.Text;
            Setting.Settings.TerminalNum = terminalNumText.Text;
            Setting.Settings.RecordingMode = stereoRadio.Checked ? RecordingMode.Stereo : RecordingMode.Monaural;
            Setting.Settings.SoundQuality = linearPcmRadio.Checked ? SoundQuality.LinearPCM : SoundQuality.G711Mlaw;
            Setting.Settings.ForwardMode = automaticRadio.Checked ? ForwardMode.Automatic : ForwardMode.Manual;
            Setting.Save();
            // 録音可能時間は録音モードと音質で変わる
            ownerForm.ChangeFreeSpace();
            Close();
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // 変更を破棄する
            Setting.Read();
            Close();
        }
    }
}
