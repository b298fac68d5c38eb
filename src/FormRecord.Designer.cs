namespace TelneZo
{
    partial class FormRecord
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.playPanel = new System.Windows.Forms.Panel();
            this.playRightLevelMeter = new TelneZo.LevelMeter();
            this.recordedTimeLabel = new System.Windows.Forms.Label();
            this.pausePicture = new System.Windows.Forms.PictureBox();
            this.playSlider = new TelneZo.Slider();
            this.slashLabel = new System.Windows.Forms.Label();
            this.playTitleLabel = new System.Windows.Forms.Label();
            this.playButton = new TelneZo.MyButton();
            this.playPauseButton = new TelneZo.MyButton();
            this.playStopButton = new TelneZo.MyButton();
            this.playLeftLevelMeter = new TelneZo.LevelMeter();
            this.playTimeLabel = new System.Windows.Forms.Label();
            this.inputPanel = new System.Windows.Forms.Panel();
            this.microphoneDisConnectLabel = new System.Windows.Forms.Label();
            this.inputTitleLabel = new System.Windows.Forms.Label();
            this.deleteButton = new TelneZo.MyButton();
            this.memoText = new TelneZo.MyTextBox();
            this.cancelButton = new TelneZo.MyButton();
            this.saveButton = new TelneZo.MyButton();
            this.fileSizeLabel = new System.Windows.Forms.Label();
            this.fileSizeTitleLabel = new System.Windows.Forms.Label();
            this.memoTitleLabel = new System.Windows.Forms.Label();
            this.customerNameText = new TelneZo.MyTextBox();
            this.customerNameTitleLabel = new System.Windows.Forms.Label();
            this.customerNoText = new TelneZo.MyTextBox();
            this.customerNoTitleLabel = new System.Windows.Forms.Label();
            this.operatorNameText = new TelneZo.MyTextBox();
            this.operatorNameTitleLabel = new System.Windows.Forms.Label();
            this.operatorNoText = new TelneZo.MyTextBox();
            this.operatorNoTitleLabel = new System.Windows.Forms.Label();
            this.recordTimeLabel = new System.Windows.Forms.Label();
            this.recordTimeTitleLabel = new System.Windows.Forms.Label();
            this.endDateLabel = new System.Windows.Forms.Label();
            this.endDateTitleLabel = new System.Windows.Forms.Label();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.startDateTitleLabel = new System.Windows.Forms.Label();
            this.recordPanel = new System.Windows.Forms.Panel();
            this.recordableTimeTitleLabel = new System.Windows.Forms.Label();
            this.freeSpaceTitleLabel = new System.Windows.Forms.Label();
            this.freeSpaceTable = new System.Windows.Forms.TableLayoutPanel();
            this.freeSpacePanel = new System.Windows.Forms.Panel();
            this.freeSpaceLabel = new System.Windows.Forms.Label();
            this.recordableTimePanel = new System.Windows.Forms.Panel();
            this.recordableTimeLabel = new System.Windows.Forms.Label();
            this.recordTitleLabel = new System.Windows.Forms.Label();
            this.recordRightLevelMeter = new TelneZo.LevelMeter();
            this.recordButton = new TelneZo.MyButton();
            this.recordStopButton = new TelneZo.MyButton();
            this.recordLeftLevelMeter = new TelneZo.LevelMeter();
            this.recrdTimeLabel = new System.Windows.Forms.Label();
            this.recordTimer = new System.Windows.Forms.Timer(this.components);
            this.playTimer = new System.Windows.Forms.Timer(this.components);
            this.meterTimer = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.playPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pausePicture)).BeginInit();
            this.inputPanel.SuspendLayout();
            this.recordPanel.SuspendLayout();
            this.freeSpaceTable.SuspendLayout();
            this.freeSpacePanel.SuspendLayout();
            this.recordableTimePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // playPanel
            // 
            this.playPanel.BackColor = System.Drawing.Color.Black;
            this.playPanel.Controls.Add(this.playRightLevelMeter);
            this.playPanel.Controls.Add(this.recordedTimeLabel);
            this.playPanel.Controls.Add(this.pausePicture);
            this.playPanel.Controls.Add(this.playSlider);
            this.playPanel.Controls.Add(this.slashLabel);
            this.playPanel.Controls.Add(this.playTitleLabel);
            this.playPanel.Controls.Add(this.playButton);
            this.playPanel.Controls.Add(this.playPauseButton);
            this.playPanel.Controls.Add(this.playStopButton);
            this.playPanel.Controls.Add(this.playLeftLevelMeter);
            this.playPanel.Controls.Add(this.playTimeLabel);
            this.playPanel.Location = new System.Drawing.Point(530, 0);
            this.playPanel.Name = "playPanel";
            this.playPanel.Size = new System.Drawing.Size(420, 600);
            this.playPanel.TabIndex = 3;
            // 
            // playRightLevelMeter
            // 
            this.playRightLevelMeter.BackColor = System.Drawing.Color.Transparent;
            this.playRightLevelMeter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.playRightLevelMeter.Location = new System.Drawing.Point(16, 236);
            this.playRightLevelMeter.Margin = new System.Windows.Forms.Padding(3, 162, 3, 162);
            this.playRightLevelMeter.Max = 100;
            this.playRightLevelMeter.Name = "playRightLevelMeter";
            this.playRightLevelMeter.Size = new System.Drawing.Size(390, 34);
            this.playRightLevelMeter.TabIndex = 5;
            this.playRightLevelMeter.Value = 0;
            // 
            // recordedTimeLabel
            // 
            this.recordedTimeLabel.AutoSize = true;
            this.recordedTimeLabel.Font = new System.Drawing.Font("Arial", 18.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordedTimeLabel.ForeColor = System.Drawing.Color.White;
            this.recordedTimeLabel.Location = new System.Drawing.Point(231, 129);
            this.recordedTimeLabel.Name = "recordedTimeLabel";
            this.recordedTimeLabel.Size = new System.Drawing.Size(96, 28);
            this.recordedTimeLabel.TabIndex = 2;
            this.recordedTimeLabel.Text = "0:00:00";
            // 
            // pausePicture
            // 
            this.pausePicture.BackColor = System.Drawing.Color.Transparent;
            this.pausePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pausePicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.pausePicture.Image = global::TelneZo.Properties.Resources.pause_title;
            this.pausePicture.Location = new System.Drawing.Point(0, 42);
            this.pausePicture.Name = "pausePicture";
            this.pausePicture.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pausePicture.Size = new System.Drawing.Size(420, 55);
            this.pausePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pausePicture.TabIndex = 11;
            this.pausePicture.TabStop = false;
            this.pausePicture.Visible = false;
            // 
            // playSlider
            // 
            this.playSlider.BackColor = System.Drawing.Color.Black;
            this.playSlider.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.playSlider.Location = new System.Drawing.Point(31, 348);
            this.playSlider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.playSlider.Max = 100D;
            this.playSlider.Name = "playSlider";
            this.playSlider.Size = new System.Drawing.Size(377, 40);
            this.playSlider.TabIndex = 10;
            this.playSlider.Value = 0D;
            this.playSlider.ChangeSecond += new System.EventHandler<System.EventArgs>(this.playSlider_ChangeSecond);
            this.playSlider.SlideDragStart += new System.EventHandler<System.EventArgs>(this.playSlider_SlideDragStart);
            this.playSlider.SlideDragEnd += new System.EventHandler<System.EventArgs>(this.playSlider_SlideDragEnd);
            // 
            // slashLabel
            // 
            this.slashLabel.AutoSize = true;
            this.slashLabel.Font = new System.Drawing.Font("Arial Narrow", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slashLabel.ForeColor = System.Drawing.Color.White;
            this.slashLabel.Location = new System.Drawing.Point(216, 126);
            this.slashLabel.Name = "slashLabel";
            this.slashLabel.Size = new System.Drawing.Size(22, 33);
            this.slashLabel.TabIndex = 9;
            this.slashLabel.Text = "/";
            // 
            // playTitleLabel
            // 
            this.playTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.playTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.playTitleLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.playTitleLabel.ForeColor = System.Drawing.Color.White;
            this.playTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.playTitleLabel.Name = "playTitleLabel";
            this.playTitleLabel.Size = new System.Drawing.Size(420, 42);
            this.playTitleLabel.TabIndex = 0;
            this.playTitleLabel.Text = "再生";
            this.playTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // playButton
            // 
            this.playButton.FlatAppearance.BorderSize = 0;
            this.playButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.playButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.playButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.playButton.Image = global::TelneZo.Properties.Resources.record_play_button;
            this.playButton.ImageDefault = global::TelneZo.Properties.Resources.record_play_button;
            this.playButton.ImageDisabled = global::TelneZo.Properties.Resources.record_play_button_inactive;
            this.playButton.ImageHover = global::TelneZo.Properties.Resources.record_play_button_hover;
            this.playButton.ImageMove = 1;
            this.playButton.Location = new System.Drawing.Point(280, 496);
            this.playButton.Margin = new System.Windows.Forms.Padding(0);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(43, 43);
            this.playButton.TabIndex = 8;
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // playPauseButton
            // 
            this.playPauseButton.FlatAppearance.BorderSize = 0;
            this.playPauseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.playPauseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.playPauseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.playPauseButton.Image = global::TelneZo.Properties.Resources.record_pause_button_bgBlack;
            this.playPauseButton.ImageDefault = global::TelneZo.Properties.Resources.record_pause_button_bgBlack;
            this.playPauseButton.ImageDisabled = null;
            this.playPauseButton.ImageHover = global::TelneZo.Properties.Resources.record_pause_button_bgBlack_hover;
            this.playPauseButton.ImageMove = 1;
            this.playPauseButton.Location = new System.Drawing.Point(280, 496);
            this.playPauseButton.Margin = new System.Windows.Forms.Padding(0);
            this.playPauseButton.Name = "playPauseButton";
            this.playPauseButton.Size = new System.Drawing.Size(43, 43);
            this.playPauseButton.TabIndex = 7;
            this.playPauseButton.UseVisualStyleBackColor = true;
            this.playPauseButton.Click += new System.EventHandler(this.playPauseButton_Click);
            // 
            // playStopButton
            // 
            this.playStopButton.FlatAppearance.BorderSize = 0;
            this.playStopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.playStopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.playStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.playStopButton.Image = global::TelneZo.Properties.Resources.record_stop_button_bgBlack;
            this.playStopButton.ImageDefault = global::TelneZo.Properties.Resources.record_stop_button_bgBlack;
            this.playStopButton.ImageDisabled = global::TelneZo.Properties.Resources.record_stop_button_bgBlack_inactive;
            this.playStopButton.ImageHover = global::TelneZo.Properties.Resources.record_stop_button_bgBlack_hover;
            this.playStopButton.ImageMove = 1;
            this.playStopButton.Location = new System.Drawing.Point(100, 496);
            this.playStopButton.Margin = new System.Windows.Forms.Padding(0);
            this.playStopButton.Name = "playStopButton";
            this.playStopButton.Size = new System.Drawing.Size(43, 43);
            this.playStopButton.TabIndex = 6;
            this.playStopButton.UseVisualStyleBackColor = true;
            this.playStopButton.Click += new System.EventHandler(this.playStopButton_Click);
            // 
            // playLeftLevelMeter
            // 
            this.playLeftLevelMeter.BackColor = System.Drawing.Color.Transparent;
            this.playLeftLevelMeter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.playLeftLevelMeter.Location = new System.Drawing.Point(16, 203);
            this.playLeftLevelMeter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.playLeftLevelMeter.Max = 100;
            this.playLeftLevelMeter.Name = "playLeftLevelMeter";
            this.playLeftLevelMeter.Size = new System.Drawing.Size(390, 34);
            this.playLeftLevelMeter.TabIndex = 3;
            this.playLeftLevelMeter.Value = 0;
            // 
            // playTimeLabel
            // 
            this.playTimeLabel.AutoSize = true;
            this.playTimeLabel.Font = new System.Drawing.Font("Arial", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playTimeLabel.ForeColor = System.Drawing.Color.White;
            this.playTimeLabel.Location = new System.Drawing.Point(92, 120);
            this.playTimeLabel.Name = "playTimeLabel";
            this.playTimeLabel.Size = new System.Drawing.Size(132, 40);
            this.playTimeLabel.TabIndex = 1;
            this.playTimeLabel.Text = "0:00:00";
            // 
            // inputPanel
            // 
            this.inputPanel.Controls.Add(this.microphoneDisConnectLabel);
            this.inputPanel.Controls.Add(this.inputTitleLabel);
            this.inputPanel.Controls.Add(this.deleteButton);
            this.inputPanel.Controls.Add(this.memoText);
            this.inputPanel.Controls.Add(this.cancelButton);
            this.inputPanel.Controls.Add(this.saveButton);
            this.inputPanel.Controls.Add(this.fileSizeLabel);
            this.inputPanel.Controls.Add(this.fileSizeTitleLabel);
            this.inputPanel.Controls.Add(this.memoTitleLabel);
            this.inputPanel.Controls.Add(this.customerNameText);
            this.inputPanel.Controls.Add(this.customerNameTitleLabel);
            this.inputPanel.Controls.Add(this.customerNoText);
            this.inputPanel.Controls.Add(this.customerNoTitleLabel);
            this.inputPanel.Controls.Add(this.operatorNameText);
            this.inputPanel.Controls.Add(this.operatorNameTitleLabel);
            this.inputPanel.Controls.Add(this.operatorNoText);
            this.inputPanel.Controls.Add(this.operatorNoTitleLabel);
            this.inputPanel.Controls.Add(this.recordTimeLabel);
            this.inputPanel.Controls.Add(this.recordTimeTitleLabel);
            this.inputPanel.Controls.Add(this.endDateLabel);
            this.inputPanel.Controls.Add(this.endDateTitleLabel);
            this.inputPanel.Controls.Add(this.startDateLabel);
            this.inputPanel.Controls.Add(this.startDateTitleLabel);
            this.inputPanel.Location = new System.Drawing.Point(0, 0);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new System.Drawing.Size(530, 598);
            this.inputPanel.TabIndex = 1;
            // 
            // microphoneDisConnectLabel
            // 
            this.microphoneDisConnectLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.microphoneDisConnectLabel.ForeColor = System.Drawing.Color.Red;
            this.microphoneDisConnectLabel.Location = new System.Drawing.Point(0, 507);
            this.microphoneDisConnectLabel.Name = "microphoneDisConnectLabel";
            this.microphoneDisConnectLabel.Size = new System.Drawing.Size(531, 36);
            this.microphoneDisConnectLabel.TabIndex = 22;
            this.microphoneDisConnectLabel.Text = "マイクが接続されていません。";
            this.microphoneDisConnectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.microphoneDisConnectLabel.Visible = false;
            // 
            // inputTitleLabel
            // 
            this.inputTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.inputTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputTitleLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.inputTitleLabel.ForeColor = System.Drawing.Color.White;
            this.inputTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.inputTitleLabel.Name = "inputTitleLabel";
            this.inputTitleLabel.Size = new System.Drawing.Size(530, 42);
            this.inputTitleLabel.TabIndex = 0;
            this.inputTitleLabel.Text = "新規録音";
            this.inputTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deleteButton
            // 
            this.deleteButton.AutoSize = true;
            this.deleteButton.BackColor = System.Drawing.Color.Transparent;
            this.deleteButton.FlatAppearance.BorderSize = 0;
            this.deleteButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.deleteButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteButton.Image = global::TelneZo.Properties.Resources.delete_button_135px;
            this.deleteButton.ImageDefault = global::TelneZo.Properties.Resources.delete_button_135px;
            this.deleteButton.ImageDisabled = null;
            this.deleteButton.ImageHover = global::TelneZo.Properties.Resources.delete_button_135px_hover;
            this.deleteButton.ImageMove = 1;
            this.deleteButton.Location = new System.Drawing.Point(193, 551);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(145, 33);
            this.deleteButton.TabIndex = 20;
            this.deleteButton.UseVisualStyleBackColor = false;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // memoText
            // 
            this.memoText.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.memoText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.memoText.Location = new System.Drawing.Point(126, 355);
            this.memoText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoText.MaxLength = 128;
            this.memoText.Multiline = true;
            this.memoText.Name = "memoText";
            this.memoText.Placeholder = null;
            this.memoText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memoText.Size = new System.Drawing.Size(397, 114);
            this.memoText.TabIndex = 16;
            this.memoText.Text = "１１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０１２３４５６７８２３４５６７８９*";
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Image = global::TelneZo.Properties.Resources.cancel_button_w135px;
            this.cancelButton.ImageDefault = global::TelneZo.Properties.Resources.cancel_button_w135px;
            this.cancelButton.ImageDisabled = null;
            this.cancelButton.ImageHover = global::TelneZo.Properties.Resources.cancel_button_w135px_hover;
            this.cancelButton.ImageMove = 1;
            this.cancelButton.Location = new System.Drawing.Point(338, 551);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(145, 33);
            this.cancelButton.TabIndex = 21;
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.AutoSize = true;
            this.saveButton.BackColor = System.Drawing.Color.Transparent;
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.saveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Image = global::TelneZo.Properties.Resources.save_button_w135px;
            this.saveButton.ImageDefault = global::TelneZo.Properties.Resources.save_button_w135px;
            this.saveButton.ImageDisabled = null;
            this.saveButton.ImageHover = global::TelneZo.Properties.Resources.save_button_w135px_hover;
            this.saveButton.ImageMove = 1;
            this.saveButton.Location = new System.Drawing.Point(48, 551);
            this.saveButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(145, 33);
            this.saveButton.TabIndex = 19;
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // fileSizeLabel
            // 
            this.fileSizeLabel.AutoSize = true;
            this.fileSizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.fileSizeLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fileSizeLabel.Location = new System.Drawing.Point(123, 481);
            this.fileSizeLabel.Name = "fileSizeLabel";
            this.fileSizeLabel.Size = new System.Drawing.Size(64, 23);
            this.fileSizeLabel.TabIndex = 18;
            this.fileSizeLabel.Text = "44.0MB";
            // 
            // fileSizeTitleLabel
            // 
            this.fileSizeTitleLabel.AutoSize = true;
            this.fileSizeTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fileSizeTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.fileSizeTitleLabel.Location = new System.Drawing.Point(3, 481);
            this.fileSizeTitleLabel.Name = "fileSizeTitleLabel";
            this.fileSizeTitleLabel.Size = new System.Drawing.Size(130, 23);
            this.fileSizeTitleLabel.TabIndex = 17;
            this.fileSizeTitleLabel.Text = "ファイルサイズ：";
            // 
            // memoTitleLabel
            // 
            this.memoTitleLabel.AutoSize = true;
            this.memoTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.memoTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.memoTitleLabel.Location = new System.Drawing.Point(3, 355);
            this.memoTitleLabel.Name = "memoTitleLabel";
            this.memoTitleLabel.Size = new System.Drawing.Size(40, 23);
            this.memoTitleLabel.TabIndex = 15;
            this.memoTitleLabel.Text = "メモ";
            // 
            // customerNameText
            // 
            this.customerNameText.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customerNameText.Location = new System.Drawing.Point(126, 311);
            this.customerNameText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.customerNameText.MaxLength = 20;
            this.customerNameText.Name = "customerNameText";
            this.customerNameText.Placeholder = null;
            this.customerNameText.Size = new System.Drawing.Size(397, 27);
            this.customerNameText.TabIndex = 14;
            // 
            // customerNameTitleLabel
            // 
            this.customerNameTitleLabel.AutoSize = true;
            this.customerNameTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customerNameTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.customerNameTitleLabel.Location = new System.Drawing.Point(3, 312);
            this.customerNameTitleLabel.Name = "customerNameTitleLabel";
            this.customerNameTitleLabel.Size = new System.Drawing.Size(70, 23);
            this.customerNameTitleLabel.TabIndex = 13;
            this.customerNameTitleLabel.Text = "お客様名";
            // 
            // customerNoText
            // 
            this.customerNoText.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customerNoText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.customerNoText.Location = new System.Drawing.Point(126, 268);
            this.customerNoText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.customerNoText.MaxLength = 30;
            this.customerNoText.Name = "customerNoText";
            this.customerNoText.Placeholder = null;
            this.customerNoText.Size = new System.Drawing.Size(397, 27);
            this.customerNoText.TabIndex = 12;
            this.customerNoText.TextChanged += new System.EventHandler(this.customerNoText_TextChanged);
            // 
            // customerNoTitleLabel
            // 
            this.customerNoTitleLabel.AutoSize = true;
            this.customerNoTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customerNoTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.customerNoTitleLabel.Location = new System.Drawing.Point(3, 269);
            this.customerNoTitleLabel.Name = "customerNoTitleLabel";
            this.customerNoTitleLabel.Size = new System.Drawing.Size(85, 23);
            this.customerNoTitleLabel.TabIndex = 11;
            this.customerNoTitleLabel.Text = "お客様番号";
            // 
            // operatorNameText
            // 
            this.operatorNameText.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.operatorNameText.Location = new System.Drawing.Point(126, 225);
            this.operatorNameText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.operatorNameText.MaxLength = 20;
            this.operatorNameText.Name = "operatorNameText";
            this.operatorNameText.Placeholder = null;
            this.operatorNameText.Size = new System.Drawing.Size(397, 27);
            this.operatorNameText.TabIndex = 10;
            // 
            // operatorNameTitleLabel
            // 
            this.operatorNameTitleLabel.AutoSize = true;
            this.operatorNameTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.operatorNameTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.operatorNameTitleLabel.Location = new System.Drawing.Point(3, 226);
            this.operatorNameTitleLabel.Name = "operatorNameTitleLabel";
            this.operatorNameTitleLabel.Size = new System.Drawing.Size(70, 23);
            this.operatorNameTitleLabel.TabIndex = 9;
            this.operatorNameTitleLabel.Text = "応対者名";
            // 
            // operatorNoText
            // 
            this.operatorNoText.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.operatorNoText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.operatorNoText.Location = new System.Drawing.Point(126, 182);
            this.operatorNoText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.operatorNoText.MaxLength = 30;
            this.operatorNoText.Name = "operatorNoText";
            this.operatorNoText.Placeholder = null;
            this.operatorNoText.Size = new System.Drawing.Size(397, 27);
            this.operatorNoText.TabIndex = 8;
            this.operatorNoText.Text = "１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０";
            this.operatorNoText.TextChanged += new System.EventHandler(this.operatorNoText_TextChanged);
            // 
            // operatorNoTitleLabel
            // 
            this.operatorNoTitleLabel.AutoSize = true;
            this.operatorNoTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.operatorNoTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.operatorNoTitleLabel.Location = new System.Drawing.Point(3, 183);
            this.operatorNoTitleLabel.Name = "operatorNoTitleLabel";
            this.operatorNoTitleLabel.Size = new System.Drawing.Size(85, 23);
            this.operatorNoTitleLabel.TabIndex = 7;
            this.operatorNoTitleLabel.Text = "応対者番号";
            // 
            // recordTimeLabel
            // 
            this.recordTimeLabel.AutoSize = true;
            this.recordTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.recordTimeLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordTimeLabel.Location = new System.Drawing.Point(123, 140);
            this.recordTimeLabel.Name = "recordTimeLabel";
            this.recordTimeLabel.Size = new System.Drawing.Size(67, 23);
            this.recordTimeLabel.TabIndex = 6;
            this.recordTimeLabel.Text = "54分5秒";
            // 
            // recordTimeTitleLabel
            // 
            this.recordTimeTitleLabel.AutoSize = true;
            this.recordTimeTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordTimeTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.recordTimeTitleLabel.Location = new System.Drawing.Point(3, 140);
            this.recordTimeTitleLabel.Name = "recordTimeTitleLabel";
            this.recordTimeTitleLabel.Size = new System.Drawing.Size(85, 23);
            this.recordTimeTitleLabel.TabIndex = 5;
            this.recordTimeTitleLabel.Text = "録音時間：";
            // 
            // endDateLabel
            // 
            this.endDateLabel.AutoSize = true;
            this.endDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.endDateLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endDateLabel.Location = new System.Drawing.Point(123, 97);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(196, 23);
            this.endDateLabel.TabIndex = 4;
            this.endDateLabel.Text = "2017/01/01(火) 14:12:34";
            // 
            // endDateTitleLabel
            // 
            this.endDateTitleLabel.AutoSize = true;
            this.endDateTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endDateTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.endDateTitleLabel.Location = new System.Drawing.Point(3, 97);
            this.endDateTitleLabel.Name = "endDateTitleLabel";
            this.endDateTitleLabel.Size = new System.Drawing.Size(115, 23);
            this.endDateTitleLabel.TabIndex = 3;
            this.endDateTitleLabel.Text = "録音終了日時：";
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.startDateLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.startDateLabel.Location = new System.Drawing.Point(123, 54);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(196, 23);
            this.startDateLabel.TabIndex = 2;
            this.startDateLabel.Text = "2017/08/29(火) 13:01:01";
            // 
            // startDateTitleLabel
            // 
            this.startDateTitleLabel.AutoSize = true;
            this.startDateTitleLabel.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.startDateTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.startDateTitleLabel.Location = new System.Drawing.Point(3, 54);
            this.startDateTitleLabel.Name = "startDateTitleLabel";
            this.startDateTitleLabel.Size = new System.Drawing.Size(115, 23);
            this.startDateTitleLabel.TabIndex = 1;
            this.startDateTitleLabel.Text = "録音開始日時：";
            // 
            // recordPanel
            // 
            this.recordPanel.BackColor = System.Drawing.Color.White;
            this.recordPanel.Controls.Add(this.recordableTimeTitleLabel);
            this.recordPanel.Controls.Add(this.freeSpaceTitleLabel);
            this.recordPanel.Controls.Add(this.freeSpaceTable);
            this.recordPanel.Controls.Add(this.recordTitleLabel);
            this.recordPanel.Controls.Add(this.recordRightLevelMeter);
            this.recordPanel.Controls.Add(this.recordButton);
            this.recordPanel.Controls.Add(this.recordStopButton);
            this.recordPanel.Controls.Add(this.recordLeftLevelMeter);
            this.recordPanel.Controls.Add(this.recrdTimeLabel);
            this.recordPanel.Location = new System.Drawing.Point(970, 0);
            this.recordPanel.Name = "recordPanel";
            this.recordPanel.Size = new System.Drawing.Size(420, 598);
            this.recordPanel.TabIndex = 2;
            // 
            // recordableTimeTitleLabel
            // 
            this.recordableTimeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.recordableTimeTitleLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recordableTimeTitleLabel.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordableTimeTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.recordableTimeTitleLabel.Location = new System.Drawing.Point(37, 343);
            this.recordableTimeTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.recordableTimeTitleLabel.Name = "recordableTimeTitleLabel";
            this.recordableTimeTitleLabel.Size = new System.Drawing.Size(135, 48);
            this.recordableTimeTitleLabel.TabIndex = 35;
            this.recordableTimeTitleLabel.Text = " 録音可能時間";
            this.recordableTimeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // freeSpaceTitleLabel
            // 
            this.freeSpaceTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.freeSpaceTitleLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.freeSpaceTitleLabel.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.freeSpaceTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.freeSpaceTitleLabel.Location = new System.Drawing.Point(37, 392);
            this.freeSpaceTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.freeSpaceTitleLabel.Name = "freeSpaceTitleLabel";
            this.freeSpaceTitleLabel.Size = new System.Drawing.Size(135, 49);
            this.freeSpaceTitleLabel.TabIndex = 32;
            this.freeSpaceTitleLabel.Text = " 空き容量";
            this.freeSpaceTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // freeSpaceTable
            // 
            this.freeSpaceTable.BackColor = System.Drawing.Color.Transparent;
            this.freeSpaceTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.freeSpaceTable.ColumnCount = 1;
            this.freeSpaceTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.freeSpaceTable.Controls.Add(this.freeSpacePanel, 0, 1);
            this.freeSpaceTable.Controls.Add(this.recordableTimePanel, 0, 0);
            this.freeSpaceTable.Location = new System.Drawing.Point(36, 342);
            this.freeSpaceTable.Margin = new System.Windows.Forms.Padding(0);
            this.freeSpaceTable.Name = "freeSpaceTable";
            this.freeSpaceTable.RowCount = 2;
            this.freeSpaceTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.freeSpaceTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.freeSpaceTable.Size = new System.Drawing.Size(354, 100);
            this.freeSpaceTable.TabIndex = 26;
            // 
            // freeSpacePanel
            // 
            this.freeSpacePanel.Controls.Add(this.freeSpaceLabel);
            this.freeSpacePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freeSpacePanel.Location = new System.Drawing.Point(4, 53);
            this.freeSpacePanel.Name = "freeSpacePanel";
            this.freeSpacePanel.Size = new System.Drawing.Size(346, 43);
            this.freeSpacePanel.TabIndex = 2;
            // 
            // freeSpaceLabel
            // 
            this.freeSpaceLabel.AutoSize = true;
            this.freeSpaceLabel.BackColor = System.Drawing.Color.Transparent;
            this.freeSpaceLabel.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.freeSpaceLabel.Location = new System.Drawing.Point(135, 7);
            this.freeSpaceLabel.Name = "freeSpaceLabel";
            this.freeSpaceLabel.Size = new System.Drawing.Size(82, 28);
            this.freeSpaceLabel.TabIndex = 34;
            this.freeSpaceLabel.Text = "1.00GB";
            this.freeSpaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // recordableTimePanel
            // 
            this.recordableTimePanel.Controls.Add(this.recordableTimeLabel);
            this.recordableTimePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordableTimePanel.Location = new System.Drawing.Point(4, 4);
            this.recordableTimePanel.Name = "recordableTimePanel";
            this.recordableTimePanel.Size = new System.Drawing.Size(346, 42);
            this.recordableTimePanel.TabIndex = 1;
            // 
            // recordableTimeLabel
            // 
            this.recordableTimeLabel.AutoSize = true;
            this.recordableTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.recordableTimeLabel.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordableTimeLabel.Location = new System.Drawing.Point(135, 7);
            this.recordableTimeLabel.Name = "recordableTimeLabel";
            this.recordableTimeLabel.Size = new System.Drawing.Size(136, 28);
            this.recordableTimeLabel.TabIndex = 36;
            this.recordableTimeLabel.Text = "10時間4分9秒";
            this.recordableTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // recordTitleLabel
            // 
            this.recordTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.recordTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.recordTitleLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordTitleLabel.ForeColor = System.Drawing.Color.White;
            this.recordTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.recordTitleLabel.Name = "recordTitleLabel";
            this.recordTitleLabel.Size = new System.Drawing.Size(420, 42);
            this.recordTitleLabel.TabIndex = 0;
            this.recordTitleLabel.Text = "録音";
            this.recordTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // recordRightLevelMeter
            // 
            this.recordRightLevelMeter.BackColor = System.Drawing.Color.Transparent;
            this.recordRightLevelMeter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordRightLevelMeter.Location = new System.Drawing.Point(16, 236);
            this.recordRightLevelMeter.Margin = new System.Windows.Forms.Padding(3, 162, 3, 162);
            this.recordRightLevelMeter.Max = 100;
            this.recordRightLevelMeter.Name = "recordRightLevelMeter";
            this.recordRightLevelMeter.Size = new System.Drawing.Size(390, 40);
            this.recordRightLevelMeter.TabIndex = 3;
            this.recordRightLevelMeter.Value = 0;
            // 
            // recordButton
            // 
            this.recordButton.FlatAppearance.BorderSize = 0;
            this.recordButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.recordButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.recordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recordButton.Image = global::TelneZo.Properties.Resources.footer_record_button;
            this.recordButton.ImageDefault = global::TelneZo.Properties.Resources.footer_record_button;
            this.recordButton.ImageDisabled = global::TelneZo.Properties.Resources.footer_record_button_inactive;
            this.recordButton.ImageHover = global::TelneZo.Properties.Resources.footer_record_button_hover;
            this.recordButton.ImageMove = 1;
            this.recordButton.Location = new System.Drawing.Point(280, 496);
            this.recordButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.recordButton.Name = "recordButton";
            this.recordButton.Size = new System.Drawing.Size(43, 43);
            this.recordButton.TabIndex = 9;
            this.recordButton.UseVisualStyleBackColor = true;
            this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
            // 
            // recordStopButton
            // 
            this.recordStopButton.FlatAppearance.BorderSize = 0;
            this.recordStopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.recordStopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.recordStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recordStopButton.Image = global::TelneZo.Properties.Resources.record_stop_button_bgWhite;
            this.recordStopButton.ImageDefault = global::TelneZo.Properties.Resources.record_stop_button_bgWhite;
            this.recordStopButton.ImageDisabled = global::TelneZo.Properties.Resources.record_stop_button_bgWhite_inactive;
            this.recordStopButton.ImageHover = global::TelneZo.Properties.Resources.record_stop_button_bgWhite_hover;
            this.recordStopButton.ImageMove = 1;
            this.recordStopButton.Location = new System.Drawing.Point(100, 496);
            this.recordStopButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.recordStopButton.Name = "recordStopButton";
            this.recordStopButton.Size = new System.Drawing.Size(43, 43);
            this.recordStopButton.TabIndex = 8;
            this.recordStopButton.UseVisualStyleBackColor = true;
            this.recordStopButton.Click += new System.EventHandler(this.recordStopButton_Click);
            // 
            // recordLeftLevelMeter
            // 
            this.recordLeftLevelMeter.BackColor = System.Drawing.Color.Transparent;
            this.recordLeftLevelMeter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recordLeftLevelMeter.Location = new System.Drawing.Point(16, 203);
            this.recordLeftLevelMeter.Margin = new System.Windows.Forms.Padding(3, 108, 3, 108);
            this.recordLeftLevelMeter.Max = 100;
            this.recordLeftLevelMeter.Name = "recordLeftLevelMeter";
            this.recordLeftLevelMeter.Size = new System.Drawing.Size(390, 40);
            this.recordLeftLevelMeter.TabIndex = 2;
            this.recordLeftLevelMeter.Value = 0;
            // 
            // recrdTimeLabel
            // 
            this.recrdTimeLabel.Font = new System.Drawing.Font("Arial", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recrdTimeLabel.Location = new System.Drawing.Point(0, 120);
            this.recrdTimeLabel.Name = "recrdTimeLabel";
            this.recrdTimeLabel.Size = new System.Drawing.Size(420, 40);
            this.recrdTimeLabel.TabIndex = 1;
            this.recrdTimeLabel.Text = "0:00:00";
            this.recrdTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // recordTimer
            // 
            this.recordTimer.Tick += new System.EventHandler(this.recordTimer_Tick);
            // 
            // playTimer
            // 
            this.playTimer.Tick += new System.EventHandler(this.playTimer_Tick);
            // 
            // meterTimer
            // 
            this.meterTimer.Tick += new System.EventHandler(this.meterTimer_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(530, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 598);
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            // 
            // FormRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(949, 591);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.recordPanel);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.playPanel);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FormRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Size2 = new System.Drawing.Size(965, 630);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "録音情報";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRecord_FormClosing);
            this.Load += new System.EventHandler(this.FormRecord_Load);
            this.SizeChanged += new System.EventHandler(this.FormRecord_SizeChanged);
            this.playPanel.ResumeLayout(false);
            this.playPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pausePicture)).EndInit();
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            this.recordPanel.ResumeLayout(false);
            this.freeSpaceTable.ResumeLayout(false);
            this.freeSpacePanel.ResumeLayout(false);
            this.freeSpacePanel.PerformLayout();
            this.recordableTimePanel.ResumeLayout(false);
            this.recordableTimePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel playPanel;
        private System.Windows.Forms.Label recordedTimeLabel;
        private System.Windows.Forms.Label playTimeLabel;
        private LevelMeter playLeftLevelMeter;
        private MyButton playStopButton;
        private MyButton playPauseButton;
        private System.Windows.Forms.Panel inputPanel;
        private System.Windows.Forms.Label fileSizeLabel;
        private System.Windows.Forms.Label fileSizeTitleLabel;
        private MyTextBox memoText;
        private System.Windows.Forms.Label recordTimeLabel;
        private System.Windows.Forms.Label recordTimeTitleLabel;
        private System.Windows.Forms.Label endDateLabel;
        private System.Windows.Forms.Label endDateTitleLabel;
        private MyButton playButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel recordPanel;
        private MyButton recordButton;
        private MyButton recordStopButton;
        private LevelMeter recordLeftLevelMeter;
        private System.Windows.Forms.Label recrdTimeLabel;
        private LevelMeter playRightLevelMeter;
        private LevelMeter recordRightLevelMeter;
        private System.Windows.Forms.Label memoTitleLabel;
        private MyTextBox customerNameText;
        private System.Windows.Forms.Label customerNameTitleLabel;
        private MyTextBox customerNoText;
        private System.Windows.Forms.Label customerNoTitleLabel;
        private MyTextBox operatorNameText;
        private System.Windows.Forms.Label operatorNameTitleLabel;
        private MyTextBox operatorNoText;
        private System.Windows.Forms.Label operatorNoTitleLabel;
        private MyButton deleteButton;
        private MyButton cancelButton;
        private MyButton saveButton;
        private System.Windows.Forms.Label startDateLabel;
        private System.Windows.Forms.Label startDateTitleLabel;
        private System.Windows.Forms.Label playTitleLabel;
        private System.Windows.Forms.Label inputTitleLabel;
        private System.Windows.Forms.Label recordTitleLabel;
        private System.Windows.Forms.Timer recordTimer;
        private System.Windows.Forms.Timer playTimer;
        private System.Windows.Forms.Timer meterTimer;
        private System.Windows.Forms.Label slashLabel;
        private Slider playSlider;
        private System.Windows.Forms.TableLayoutPanel freeSpaceTable;
        private System.Windows.Forms.PictureBox pausePicture;
        private System.Windows.Forms.Label microphoneDisConnectLabel;
        private System.Windows.Forms.Panel freeSpacePanel;
        private System.Windows.Forms.Label freeSpaceLabel;
        private System.Windows.Forms.Label freeSpaceTitleLabel;
        private System.Windows.Forms.Panel recordableTimePanel;
        private System.Windows.Forms.Label recordableTimeLabel;
        private System.Windows.Forms.Label recordableTimeTitleLabel;
    }
}
