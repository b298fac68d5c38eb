/*
 * Context menu that passes mouse-up events to the base ContextMenuStrip only for the left button,
 * so releases of other buttons get no base handling.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TelneZo
{
    /// <summary>
    /// コンテキストメニュー
    /// </summary>
    public class MyContextMenuStrip : ContextMenuStrip
    {
        private IContainer components = null;

        public MyContextMenuStrip() => InitializeComponent();

        public MyContextMenuStrip(IContainer container)
        {
            InitializeComponent();
            // Registering with the container lets it dispose the menu together with the form's
            // other components.
            container.Add(this);
        }

        #region 独自イベント

        // 右クリックの左クリックを防止
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Other buttons' mouse-ups are dropped entirely, including the MouseUp event.
            if (e.Button == MouseButtons.Left)
                base.OnMouseUp(e);
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
