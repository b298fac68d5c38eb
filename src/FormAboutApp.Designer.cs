namespace TelneZo
{
    partial class FormAboutApp
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAboutApp));
            this.okButton = new TelneZo.MyButton();
            this.quickGuide = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.AboutAppText = new TelneZo.MyRichTextBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.AutoSize = true;
            this.okButton.FlatAppearance.BorderSize = 0;
            this.okButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.Image = global::TelneZo.Properties.Resources.modal_ok_button;
            this.okButton.ImageDefault = global::TelneZo.Properties.Resources.modal_ok_button;
            this.okButton.ImageDisabled = null;
            this.okButton.ImageHover = global::TelneZo.Properties.Resources.modal_ok_button_hover;
            this.okButton.ImageMove = 1;
            this.okButton.Location = new System.Drawing.Point(412, 366);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(128, 38);
            this.okButton.TabIndex = 3;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // quickGuide
            // 
            this.quickGuide.Cursor = System.Windows.Forms.Cursors.Default;
            this.quickGuide.Location = new System.Drawing.Point(12, 348);
            this.quickGuide.Name = "quickGuide";
            this.quickGuide.Size = new System.Drawing.Size(525, 25);
            this.quickGuide.TabIndex = 2;
            this.quickGuide.TabStop = true;
            this.quickGuide.Text = "クイックガイドはこちら";
            this.quickGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickGuide_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "【操作方法】";
            // 
            // AboutAppText
            // 
            this.AboutAppText.BackColor = System.Drawing.Color.White;
            this.AboutAppText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AboutAppText.Location = new System.Drawing.Point(15, 12);
            this.AboutAppText.Name = "AboutAppText";
            this.AboutAppText.ReadOnly = true;
            this.AboutAppText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.AboutAppText.Size = new System.Drawing.Size(522, 309);
            this.AboutAppText.TabIndex = 0;
            this.AboutAppText.Text = resources.GetString("AboutAppText.Text");
            // 
            // FormAboutApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(549, 413);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.AboutAppText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.quickGuide);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAboutApp";
            this.ShowInTaskbar = false;
            this.Size2 = new System.Drawing.Size(565, 452);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "本アプリについて";
            this.Load += new System.EventHandler(this.FormAboutApp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyButton okButton;
        private System.Windows.Forms.LinkLabel quickGuide;
        private System.Windows.Forms.Label label1;
        private MyRichTextBox AboutAppText;
    }
}
