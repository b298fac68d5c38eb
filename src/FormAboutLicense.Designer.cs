namespace TelneZo
{
    partial class FormAboutLicense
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
            this.AboutLicenseText = new TelneZo.MyRichTextBox();
            this.okButton = new TelneZo.MyButton();
            this.SuspendLayout();
            // 
            // AboutLicenseText
            // 
            this.AboutLicenseText.BackColor = System.Drawing.Color.White;
            this.AboutLicenseText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AboutLicenseText.Location = new System.Drawing.Point(15, 12);
            this.AboutLicenseText.Name = "AboutLicenseText";
            this.AboutLicenseText.ReadOnly = true;
            this.AboutLicenseText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.AboutLicenseText.Size = new System.Drawing.Size(522, 340);
            this.AboutLicenseText.TabIndex = 4;
            this.AboutLicenseText.Text = "EVROVIO Recorder EVROVIO-MW15は以下のMicrosoft Public Licenseライブラリを使用しています。\n・NAudio\n・DotNetZip";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.okButton.Location = new System.Drawing.Point(412, 361);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(128, 38);
            this.okButton.TabIndex = 5;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // FormAboutLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(549, 408);
            this.Controls.Add(this.AboutLicenseText);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAboutLicense";
            this.ShowInTaskbar = false;
            this.Size2 = new System.Drawing.Size(565, 447);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライセンスについて";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyRichTextBox AboutLicenseText;
        private MyButton okButton;
    }
}
