using System;
using System.Windows.Forms;

/// <summary>
/// FormAboutLicense クラス
/// ライセンス情報画面
/// </summary>
namespace TelneZo
{
    public partial class FormAboutLicense : FormBase
    {

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormAboutLicense()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so a ShowDialog caller receives Cancel.
            this.Close();
        }
     }
}
