/*
 * Runs the about dialog: on load the version string is put into the text loaded from resources, OK
 * closes the form, and the guide link opens a document on the configured server. The link handler
 * reads the server address from the shared Setting.Settings object at click time.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

/// <summary>
/// FormAboutApp クラス
/// 本アプリについて画面
/// </summary>
namespace TelneZo
{
    public partial class FormAboutApp : FormBase
    {
        /// <summary>
        /// Format template whose {0} is filled with Setting.Settings.ServerIp when the link is
        /// clicked.
        /// </summary>
        string guideUrl = "http://{0}:8082/evrovio/manual/EVROVIO-MW10.pdf";

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormAboutApp()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void FormAboutApp_Load(object sender, EventArgs e)
        {
            // バージョン反映
            AboutAppText.Text = string.Format(AboutAppText.Text, Application.ProductVersion);
        }

        private void quickGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no server address configured, a click does nothing and the link is not marked
            // visited.
            if (string.IsNullOrEmpty(Setting.Settings.ServerIp))
            {
                return;
            }

            // Only left-button clicks open the guide.
            if (e.Button == MouseButtons.Left)
            {
                quickGuide.LinkVisited = true;
                try
                {
                    // Process.Start with a URL hands it to the shell's registered handler rather
                    // than running a program.
                    Process.Start(string.Format(guideUrl, Setting.Settings.ServerIp));
                }
                catch
                {
                    // Launch failures are swallowed silently, and the link stays marked visited.
                    return;
                }
            }
        }

    }
}
