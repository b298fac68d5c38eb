namespace TelneZo
{
    partial class FormRecordList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecordList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.freeSpaceLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.settingMenu = new MyContextMenuStrip(this.components);
            this.toSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.toAboutApp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.appEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.footer = new System.Windows.Forms.StatusStrip();
            this.label1 = new System.Windows.Forms.Label();
            this.recordList = new MyDataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRecordStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.colForwardStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.colStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperatorNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperatorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenRecordStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenForwardStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenRecordId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenRecordTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenForwardStatusSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHiddenDefaultSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataMenu = new MyContextMenuStrip(this.components);
            this.toRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.recordForward = new System.Windows.Forms.ToolStripMenuItem();
            this.recordDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.headerMenu = new MyContextMenuStrip(this.components);
            this.colWidthReset = new System.Windows.Forms.ToolStripMenuItem();
            this.iconTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.footerTimer = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.deleteButton = new MyButton();
            this.forwardButton = new MyButton();
            this.settingButton = new MyButton();
            this.newButton = new MyButton();
            this.settingMenu.SuspendLayout();
            this.footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordList)).BeginInit();
            this.dataMenu.SuspendLayout();
            this.headerMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();

            this.SuspendLayout();
            // 
            // freeSpaceLabel
            // 
            this.freeSpaceLabel.BackColor = System.Drawing.SystemColors.Control;
            this.freeSpaceLabel.Name = "freeSpaceLabel";
            this.freeSpaceLabel.Size = new System.Drawing.Size(261, 17);
            this.freeSpaceLabel.Text = "録音可能時間：30時間11分10秒（100.00GB）";
            // 
            // settingMenu
            // 
            this.settingMenu.BackColor = System.Drawing.Color.White;
            this.settingMenu.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.settingMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toSetting,
            this.toolStripSeparator1,
            this.toLicense,
            this.toAboutApp,
            this.toolStripSeparator2,
            this.appEnd});
            this.settingMenu.Name = "settingMenu";
            this.settingMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.settingMenu.Size = new System.Drawing.Size(185, 131);
            // 
            // toSetting
            // 
            this.toSetting.Image = global::TelneZo.Properties.Resources.header_submenu_config_icon;
            this.toSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toSetting.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toSetting.Name = "toSetting";
            this.toSetting.Padding = new System.Windows.Forms.Padding(0);
            this.toSetting.Size = new System.Drawing.Size(184, 20);
            this.toSetting.Text = "基本設定";
            this.toSetting.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toSetting.Click += new System.EventHandler(this.toSetting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // toLicense
            // 
            this.toLicense.Image = global::TelneZo.Properties.Resources.header_submenu_info_icon;
            this.toLicense.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toLicense.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toLicense.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toLicense.Name = "toLicense";
            this.toLicense.Padding = new System.Windows.Forms.Padding(0);
            this.toLicense.Size = new System.Drawing.Size(184, 20);
            this.toLicense.Text = "ライセンスについて";
            this.toLicense.Click += new System.EventHandler(this.toLicense_Click);
            // 
            // toAboutApp
            // 
            this.toAboutApp.Image = global::TelneZo.Properties.Resources.header_submenu_info_icon;
            this.toAboutApp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toAboutApp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toAboutApp.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toAboutApp.Name = "toAboutApp";
            this.toAboutApp.Padding = new System.Windows.Forms.Padding(0);
            this.toAboutApp.Size = new System.Drawing.Size(184, 20);
            this.toAboutApp.Text = "本アプリについて";
            this.toAboutApp.Click += new System.EventHandler(this.toAboutApp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // appEnd
            // 
            this.appEnd.Image = ((System.Drawing.Image)(resources.GetObject("appEnd.Image")));
            this.appEnd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.appEnd.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.appEnd.Name = "appEnd";
            this.appEnd.Padding = new System.Windows.Forms.Padding(0);
            this.appEnd.Size = new System.Drawing.Size(184, 20);
            this.appEnd.Text = "終了";
            this.appEnd.Click += new System.EventHandler(this.appEnd_Click);
            // 
            // footer
            // 
            this.footer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freeSpaceLabel});
            this.footer.Location = new System.Drawing.Point(0, 639);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1008, 22);
            this.footer.SizingGrip = false;
            this.footer.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1008, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "EVROVIO Recorder";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // recordList
            // 
            this.recordList.AllowUserToAddRows = false;
            this.recordList.AllowUserToDeleteRows = false;
            this.recordList.AllowUserToResizeRows = false;
            this.recordList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recordList.BackgroundColor = System.Drawing.Color.White;
            this.recordList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.recordList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.recordList.ColumnHeadersHeight = 30;
            this.recordList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.recordList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colRecordStatus,
            this.colForwardStatus,
            this.colStartDate,
            this.colEndDate,
            this.colRecordTime,
            this.colCustomerNo,
            this.colCustomerName,
            this.colOperatorNo,
            this.colOperatorName,
            this.colMemo,
            this.colHiddenRecordStatus,
            this.colHiddenForwardStatus,
            this.colHiddenRecordId,
            this.colHiddenFileName,
            this.colHiddenFileSize,
            this.colHiddenRecordTime,
            this.colHiddenForwardStatusSort,
            this.colHiddenDefaultSort});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.recordList.DefaultCellStyle = dataGridViewCellStyle1;
            this.recordList.Location = new System.Drawing.Point(5, 124);
            this.recordList.Name = "recordList";
            this.recordList.RowHeadersVisible = false;
            this.recordList.RowTemplate.Height = 25;
            this.recordList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.recordList.Size = new System.Drawing.Size(998, 456);
            this.recordList.TabIndex = 4;
            this.recordList.TabStop = false;
            this.recordList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.recordList_CellContentClick);
            this.recordList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.recordList_CellContentClick);
            this.recordList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.recordList_CellDoubleClick);
            this.recordList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.recordList_CellMouseDown);
            this.recordList.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.recordList_CellMouseUp);
            this.recordList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.recordList_CellValueChanged);
            this.recordList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.recordList_ColumnHeaderMouseClick);
            this.recordList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.recordList_ColumnWidthChanged);
            this.recordList.CurrentCellDirtyStateChanged += new System.EventHandler(this.recordList_CurrentCellDirtyStateChanged);
            this.recordList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.recordList_Scroll);
            this.recordList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.recordList_SortCompare);
            this.recordList.Sorted += new System.EventHandler(this.recordList_Sorted);
            this.recordList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.recordList_KeyDown);
            // 
            // colCheck
            // 
            this.colCheck.FillWeight = 35F;
            this.colCheck.HeaderText = " ";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCheck.Width = 40;
            // 
            // colRecordStatus
            // 
            this.colRecordStatus.FillWeight = 30F;
            this.colRecordStatus.HeaderText = "";
            this.colRecordStatus.Name = "colRecordStatus";
            this.colRecordStatus.ReadOnly = true;
            this.colRecordStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRecordStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colRecordStatus.Width = 30;
            // 
            // colForwardStatus
            // 
            this.colForwardStatus.FillWeight = 30F;
            this.colForwardStatus.HeaderText = "";
            this.colForwardStatus.Name = "colForwardStatus";
            this.colForwardStatus.ReadOnly = true;
            this.colForwardStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colForwardStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colForwardStatus.Width = 30;
            // 
            // colStartDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colStartDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colStartDate.FillWeight = 200F;
            this.colStartDate.HeaderText = "録音開始日時";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.ReadOnly = true;
            this.colStartDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colStartDate.Width = 200;
            // 
            // colEndDate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colEndDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.colEndDate.FillWeight = 200F;
            this.colEndDate.HeaderText = "録音終了日時";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.Width = 200;
            // 
            // colRecordTime
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRecordTime.DefaultCellStyle = dataGridViewCellStyle4;
            this.colRecordTime.HeaderText = "録音時間";
            this.colRecordTime.Name = "colRecordTime";
            this.colRecordTime.ReadOnly = true;
            this.colRecordTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colCustomerNo
            // 
            this.colCustomerNo.HeaderText = "お客様番号";
            this.colCustomerNo.Name = "colCustomerNo";
            this.colCustomerNo.ReadOnly = true;
            // 
            // colCustomerName
            // 
            this.colCustomerName.FillWeight = 300F;
            this.colCustomerName.HeaderText = "お客様名";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.ReadOnly = true;
            this.colCustomerName.Width = 300;
            // 
            // colOperatorNo
            // 
            this.colOperatorNo.HeaderText = "応対者番号";
            this.colOperatorNo.Name = "colOperatorNo";
            this.colOperatorNo.ReadOnly = true;
            // 
            // colOperatorName
            // 
            this.colOperatorName.FillWeight = 300F;
            this.colOperatorName.HeaderText = "応対者名";
            this.colOperatorName.Name = "colOperatorName";
            this.colOperatorName.ReadOnly = true;
            this.colOperatorName.Width = 300;
            // 
            // colMemo
            // 
            this.colMemo.HeaderText = "メモ";
            this.colMemo.Name = "colMemo";
            this.colMemo.ReadOnly = true;
            // 
            // colHiddenRecordStatus
            // 
            this.colHiddenRecordStatus.FillWeight = 300F;
            this.colHiddenRecordStatus.HeaderText = "録音ステータス";
            this.colHiddenRecordStatus.Name = "colHiddenRecordStatus";
            this.colHiddenRecordStatus.ReadOnly = true;
            this.colHiddenRecordStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colHiddenRecordStatus.Visible = false;
            this.colHiddenRecordStatus.Width = 300;
            // 
            // colHiddenForwardStatus
            // 
            this.colHiddenForwardStatus.FillWeight = 300F;
            this.colHiddenForwardStatus.HeaderText = "転送ステータス";
            this.colHiddenForwardStatus.Name = "colHiddenForwardStatus";
            this.colHiddenForwardStatus.ReadOnly = true;
            this.colHiddenForwardStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colHiddenForwardStatus.Visible = false;
            this.colHiddenForwardStatus.Width = 300;
            // 
            // colHiddenRecordId
            // 
            this.colHiddenRecordId.HeaderText = "録音ID";
            this.colHiddenRecordId.Name = "colHiddenRecordId";
            this.colHiddenRecordId.ReadOnly = true;
            this.colHiddenRecordId.Visible = false;
            // 
            // colHiddenFileName
            // 
            this.colHiddenFileName.HeaderText = "ファイル名";
            this.colHiddenFileName.Name = "colHiddenFileName";
            this.colHiddenFileName.ReadOnly = true;
            this.colHiddenFileName.Visible = false;
            // 
            // colHiddenFileSize
            // 
            this.colHiddenFileSize.HeaderText = "ファイルサイズ";
            this.colHiddenFileSize.Name = "colHiddenFileSize";
            this.colHiddenFileSize.ReadOnly = true;
            this.colHiddenFileSize.Visible = false;
            // 
            // colHiddenRecordTime
            // 
            this.colHiddenRecordTime.HeaderText = "ソート用録音時間";
            this.colHiddenRecordTime.Name = "colHiddenRecordTime";
            this.colHiddenRecordTime.ReadOnly = true;
            this.colHiddenRecordTime.Visible = false;
            // 
            // colHiddenForwardStatusSort
            // 
            this.colHiddenForwardStatusSort.HeaderText = "ソート用転送ステータス";
            this.colHiddenForwardStatusSort.Name = "colHiddenForwardStatusSort";
            this.colHiddenForwardStatusSort.ReadOnly = true;
            this.colHiddenForwardStatusSort.Visible = false;
            // 
            // colHiddenDefaultSort
            // 
            this.colHiddenDefaultSort.HeaderText = "ソート用 録音ステータス＋録音開始時間";
            this.colHiddenDefaultSort.Name = "colHiddenDefaultSort";
            this.colHiddenDefaultSort.ReadOnly = true;
            this.colHiddenDefaultSort.Visible = false;
            // 
            // dataMenu
            // 
            this.dataMenu.BackColor = System.Drawing.Color.White;
            this.dataMenu.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dataMenu.ImageScalingSize = new System.Drawing.Size(12, 13);
            this.dataMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toRecord,
            this.toolStripSeparator3,
            this.recordForward,
            this.recordDelete});
            this.dataMenu.Name = "menuData";
            this.dataMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataMenu.Size = new System.Drawing.Size(153, 117);
            // 
            // toRecord
            // 
            this.toRecord.Image = global::TelneZo.Properties.Resources.submenu_info_icon;
            this.toRecord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toRecord.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toRecord.Name = "toRecord";
            this.toRecord.Padding = new System.Windows.Forms.Padding(0);
            this.toRecord.Size = new System.Drawing.Size(152, 20);
            this.toRecord.Text = "録音情報";
            this.toRecord.Click += new System.EventHandler(this.toRecord_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // recordForward
            // 
            this.recordForward.Image = global::TelneZo.Properties.Resources.submenu_upload_button;
            this.recordForward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.recordForward.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.recordForward.Name = "recordForward";
            this.recordForward.Padding = new System.Windows.Forms.Padding(0);
            this.recordForward.Size = new System.Drawing.Size(152, 20);
            this.recordForward.Text = "転送";
            this.recordForward.Click += new System.EventHandler(this.recordForward_Click);
            // 
            // recordDelete
            // 
            this.recordDelete.Image = ((System.Drawing.Image)(resources.GetObject("recordDelete.Image")));
            this.recordDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.recordDelete.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.recordDelete.Name = "recordDelete";
            this.recordDelete.Padding = new System.Windows.Forms.Padding(0);
            this.recordDelete.Size = new System.Drawing.Size(152, 20);
            this.recordDelete.Text = "削除";
            this.recordDelete.Click += new System.EventHandler(this.recordDelete_Click);
            // 
            // headerMenu
            // 
            this.headerMenu.BackColor = System.Drawing.Color.White;
            this.headerMenu.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));

            this.headerMenu.ImageScalingSize = new System.Drawing.Size(12, 13);
            this.headerMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colWidthReset});
            this.headerMenu.Name = "menuHeader";
            this.headerMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            this.headerMenu.Size = new System.Drawing.Size(149, 34);
            // 
            // colWidthReset
            // 
            this.colWidthReset.Image = global::TelneZo.Properties.Resources.submenu_reset_button;
            this.colWidthReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.colWidthReset.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.colWidthReset.Name = "colWidthReset";
            this.colWidthReset.Padding = new System.Windows.Forms.Padding(0);
            this.colWidthReset.Size = new System.Drawing.Size(148, 20);
            this.colWidthReset.Text = "列幅リセット";
            this.colWidthReset.Click += new System.EventHandler(this.colWidthReset_Click);
            // 
            // iconTray
            // 
            this.iconTray.ContextMenuStrip = this.settingMenu;
            this.iconTray.Icon = ((System.Drawing.Icon)(resources.GetObject("iconTray.Icon")));
            this.iconTray.Text = "EVROVIO Recorder";
            this.iconTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.iconTray_MouseDoubleClick);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(0, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1008, 28);
            this.label2.TabIndex = 2;
            this.label2.Text = "録音一覧";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // footerTimer
            // 
            this.footerTimer.Enabled = true;
            this.footerTimer.Interval = 1000;
            this.footerTimer.Tick += new System.EventHandler(this.footerTimer_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1008, 1);
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.BackColor = System.Drawing.Color.Transparent;
            this.deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.deleteButton.Enabled = false;
            this.deleteButton.FlatAppearance.BorderSize = 0;
            this.deleteButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.deleteButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.deleteButton.ForeColor = System.Drawing.Color.White;
            this.deleteButton.Image = global::TelneZo.Properties.Resources.delete_button_135px;
            this.deleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteButton.ImageDefault = global::TelneZo.Properties.Resources.delete_button_135px;
            this.deleteButton.ImageDisabled = null;
            this.deleteButton.ImageHover = global::TelneZo.Properties.Resources.delete_button_135px_hover;
            this.deleteButton.ImageMove = 1;
            this.deleteButton.Location = new System.Drawing.Point(843, 594);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(145, 33);
            this.deleteButton.TabIndex = 6;
            this.deleteButton.UseVisualStyleBackColor = false;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // forwardButton
            // 
            this.forwardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.forwardButton.BackColor = System.Drawing.Color.Transparent;
            this.forwardButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.forwardButton.Enabled = false;
            this.forwardButton.FlatAppearance.BorderSize = 0;
            this.forwardButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.forwardButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.forwardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forwardButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.forwardButton.ForeColor = System.Drawing.Color.White;
            this.forwardButton.Image = global::TelneZo.Properties.Resources.transfer_button_w135px;
            this.forwardButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.forwardButton.ImageDefault = global::TelneZo.Properties.Resources.transfer_button_w135px;
            this.forwardButton.ImageDisabled = null;
            this.forwardButton.ImageHover = global::TelneZo.Properties.Resources.transfer_button_w135px_hover;
            this.forwardButton.ImageMove = 1;
            this.forwardButton.Location = new System.Drawing.Point(698, 594);
            this.forwardButton.Margin = new System.Windows.Forms.Padding(0);
            this.forwardButton.Name = "forwardButton";
            this.forwardButton.Size = new System.Drawing.Size(145, 33);
            this.forwardButton.TabIndex = 5;
            this.forwardButton.UseVisualStyleBackColor = false;
            this.forwardButton.Click += new System.EventHandler(this.forwardButton_Click);
            // 
            // settingButton
            // 
            this.settingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.settingButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.settingButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.settingButton.FlatAppearance.BorderSize = 0;
            this.settingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.settingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(116)))), ((int)(((byte)(191)))));
            this.settingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.settingButton.Image = global::TelneZo.Properties.Resources.header_config_button;
            this.settingButton.ImageDefault = global::TelneZo.Properties.Resources.header_config_button;
            this.settingButton.ImageDisabled = null;
            this.settingButton.ImageHover = global::TelneZo.Properties.Resources.header_config_button_hover;
            this.settingButton.ImageMove = 1;
            this.settingButton.Location = new System.Drawing.Point(974, 4);
            this.settingButton.Name = "settingButton";
            this.settingButton.Size = new System.Drawing.Size(30, 30);
            this.settingButton.TabIndex = 1;
            this.settingButton.UseVisualStyleBackColor = false;
            this.settingButton.Click += new System.EventHandler(this.settingButton_Click);
            // 
            // newButton
            // 
            this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newButton.BackColor = System.Drawing.Color.Transparent;
            this.newButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.newButton.FlatAppearance.BorderSize = 0;
            this.newButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.newButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.newButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.newButton.ForeColor = System.Drawing.Color.White;
            this.newButton.Image = global::TelneZo.Properties.Resources.new_record_button;
            this.newButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.newButton.ImageDefault = global::TelneZo.Properties.Resources.new_record_button;
            this.newButton.ImageDisabled = null;
            this.newButton.ImageHover = global::TelneZo.Properties.Resources.new_record_button_hover;
            this.newButton.ImageMove = 1;
            this.newButton.Location = new System.Drawing.Point(843, 81);
            this.newButton.Margin = new System.Windows.Forms.Padding(0);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(145, 33);
            this.newButton.TabIndex = 3;
            this.newButton.UseVisualStyleBackColor = false;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // FormRecordList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 661);

            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.forwardButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.settingButton);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.recordList);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FormRecordList";
            this.Size2 = new System.Drawing.Size(1024, 700);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENTEBEX EVROVIO-MW15";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRecordList_FormClosing);
            this.Load += new System.EventHandler(this.FormRecordList_Load);
            this.Shown += new System.EventHandler(this.FormRecordList_Shown);
            this.SizeChanged += new System.EventHandler(this.FormRecordList_SizeChanged);
            this.settingMenu.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordList)).EndInit();
            this.dataMenu.ResumeLayout(false);
            this.headerMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStripStatusLabel freeSpaceLabel;
        private System.Windows.Forms.ToolStripMenuItem toAboutApp;
        private System.Windows.Forms.ToolStripMenuItem toLicense;
        private System.Windows.Forms.ToolStripMenuItem toSetting;
        private System.Windows.Forms.StatusStrip footer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView recordList;
        private System.Windows.Forms.ToolStripMenuItem colWidthReset;
        private System.Windows.Forms.NotifyIcon iconTray;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem appEnd;
        private System.Windows.Forms.ToolStripMenuItem toRecord;
        private System.Windows.Forms.ToolStripMenuItem recordForward;
        private System.Windows.Forms.ToolStripMenuItem recordDelete;
        private MyButton newButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MyButton forwardButton;
        private MyButton deleteButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private MyButton settingButton;
        private System.Windows.Forms.Timer footerTimer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewImageColumn colRecordStatus;
        private System.Windows.Forms.DataGridViewImageColumn colForwardStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperatorNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperatorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenRecordStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenForwardStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenRecordId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenRecordTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenForwardStatusSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHiddenDefaultSort;
        private MyContextMenuStrip headerMenu;
        private MyContextMenuStrip dataMenu;
        private MyContextMenuStrip settingMenu;
    }
}
