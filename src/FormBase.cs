using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneZo {
    public class FormBase : System.Windows.Forms.Form {
        Size initialSize;
        /// <summary>
        /// Set this to the same value as Size; it is the size restored after a display change.
        /// </summary>
        [CategoryAttribute("配置"),
        DescriptionAttribute("Sizeと同じ値をセット")]
        public Size Size2 {
            get {
                return initialSize;
            }
            set {
                initialSize = value;
            }
        }

        private System.ComponentModel.IContainer components;

        public FormBase()
            : base() {
            // このメソッドは Windows フォーム デザイナで必要です。
            InitializeComponent();
            // SystemEvents is static and keeps this form alive until the handler is removed in
            // OnFormClosing.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged +=
                new EventHandler(SystemEvents_DisplaySettingsChanged);
        }

        void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e) {
            // Resets the size first, so the bounds checks below use the restored size.
            Size = initialSize;

            //位置座標
            var newLoc = Location;

            //画面下
            if (Screen.GetWorkingArea(this).Bottom < Location.Y + Height)
            {
                // If the form is taller than the working area, its top is pinned to the area's top
                // instead. E.g. a working area from 0 to 700 and a height of 800 gives Y 0.
                if (Screen.GetWorkingArea(this).Height - Height < 0)
                    newLoc.Y = Screen.GetWorkingArea(this).Top;
                else
                    newLoc.Y = Screen.GetWorkingArea(this).Bottom - Height;
            }

            //画面右
            if (Screen.GetWorkingArea(this).Right < Location.X + Width) {
                // Same rule for width: with a working area from 0 to 1000 and a width of 300, X is
                // clamped to 700.
                if (Screen.GetWorkingArea(this).Width - Width < 0)
                    newLoc.X = Screen.GetWorkingArea(this).Left;
                else
                    newLoc.X = Screen.GetWorkingArea(this).Right - Width;
            }
            
            //フォームを移動
            Location = newLoc;
            
            Refresh();
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
            // Unsubscribing with a new delegate works because delegate equality compares target
            // and method.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged -=
                new EventHandler(SystemEvents_DisplaySettingsChanged);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // FormBase
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(210, 95);
            this.Name = "FormBase";
            this.Text = "FormBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
