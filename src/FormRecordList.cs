/*
 * Runs the main record list window. The constructor publishes an inter-process object so that a
 * second launch can bring this window forward, then reads settings, opens the database and
 * reconciles it with the data folder. Load builds one grid row per stored record; each row holds
 * visible cells plus hidden columns with the record id, raw statuses, file data and text sort
 * keys. ChangeRow, ChangeRowForwardStatus, InsertRow and DeleteRow patch rows later. The checkbox
 * column is the selection that forward and delete act on, and the mouse handlers keep it in step
 * with row selection and row colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace TelneZo
{
    public partial class FormRecordList : FormBase
    {
        /// <summary>
        /// Set on a left mouse-down in the checkbox column. CellDoubleClick reads it to ignore
        /// double clicks begun there, and CellMouseUp reads it to choose between mirroring the grid
        /// selection and toggling the checkbox. Every left mouse-up clears it.
        /// </summary>
        private bool clickCheckbox = false;
        /// <summary>
        /// Set by CellContentClick when the click lands on the checkbox glyph itself. The grid has
        /// then already flipped the value, so CellMouseUp must not toggle it again. It is cleared
        /// on each left mouse-down in the checkbox column.
        /// </summary>
        private bool isContentClick = false;

        /// <summary>
        /// These indexes must match the order in which InitializeComponent adds the columns, from
        /// the checkbox at 0 to the hidden default sort key at 18. Every cell access in this class
        /// goes through them.
        /// </summary>
        private const int colIndexCheckbox = 0;
        private const int colIndexRecordStatus = 1;
        private const int colIndexForwardStatus = 2;
        private const int colIndexStartDate = 3;
        private const int colIndexEndDate = 4;
        private const int colIndexRecordTime = 5;
        private const int colIndexCustomerNo = 6;
        private const int colIndexCustomerName = 7;
        private const int colIndexOperatorNo = 8;
        private const int colIndexOperatorName = 9;
        private const int colIndexMemo = 10;
        /// <summary>
        /// Indexes 11 to 18 are invisible columns. They hold raw enum values, the record id, file
        /// name and size, and the string sort keys that the header click handler sorts on instead
        /// of the shown images or formatted text.
        /// </summary>
        private const int colIndexHiddenRecordStatus = 11;
        private const int colIndexHiddenForwardStatus = 12;
        private const int colIndexHiddenRecordId = 13;
        private const int colIndexHiddenFileName = 14;
        private const int colIndexHiddenFileSize = 15;
        private const int colIndexHiddenRecordTimeSort = 16;
        private const int colIndexHiddenForwardStatusSort = 17;
        private const int colIndexHiddenDefaultSort = 18;

        /// <summary>
        /// Left pixel position of the header select-all checkbox when the grid is not scrolled. The
        /// scroll and column-width handlers subtract the horizontal offset from it so the box moves
        /// with the header.
        /// </summary>
        private const int allSelectCheckBoxX = 11;
        /// <summary>
        /// newButton_Click refuses a new recording once the database holds this many records. With
        /// 199 records a new one is allowed; with 200 it is refused.
        /// </summary>
        private const int maxCount = 200;

        /// <summary>
        /// While false, a user-initiated close only hides the window to the tray. appEnd_Click sets
        /// it true just before calling Close so the real close goes through.
        /// </summary>
        private bool closeFlag = false;
        /// <summary>
        /// Assigned in Load and exposed through formRecordList. It is passed to child dialogs and
        /// Forward jobs as their owner form.
        /// </summary>
        private static FormRecordList selfForm;
        /// <summary>
        /// Created in Load, so it is null before then. appEnd_Click tests it for null and Active,
        /// and forward() queues jobs on it.
        /// </summary>
        public ForwardQueue ForwardQueue;

        /// <summary>
        /// フォームインスタンス
        /// </summary>
        public static FormRecordList formRecordList
        {
            // Returns the instance stored in Load, or whatever the setter last assigned. It is
            // null until one of those runs.
            get
            {
                return selfForm;
            }
            set
            {
                selfForm = value;
            }
        }

        #region コンストラクタ

        /// <summary>
        /// Used as both BackColor and SelectionBackColor of unchecked rows. Setting both keeps the
        /// grid's own selection highlight from showing, so checked rows stand out by
        /// normalSelectionColor alone.
        /// </summary>
        readonly Color normalColor = Color.White;
        readonly Color normalSelectionColor = Color.FromArgb(109, 191, 252); //選択行背景色
        /// <summary>
        /// checkForward and checkDelete paint checked rows that fail validation with this colour.
        /// The next check resets them to normalSelectionColor first.
        /// </summary>
        readonly Color errorSelectionColor = Color.FromArgb(255, 200, 200); //エラー選択行背景色
        /// <summary>
        /// A plain CheckBox that Load places over the checkbox column header. Its CheckedChanged
        /// handler checks or unchecks every row.
        /// </summary>
        CheckBox allSelectCheckBox = new CheckBox();
        /// <summary>
        /// getDefaultSort subtracts each start date from this value. Later starts give smaller
        /// spans, so an ascending sort on the key shows the newest recordings first.
        /// </summary>
        readonly DateTime maxDate = new DateTime(9999, 12, 31);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormRecordList()
        {
            // The designer controls must exist before anything below touches iconTray, recordList
            // or the columns.
            InitializeComponent();

            // Registers an IPC server channel under Program.IPCPortName and publishes pipc under
            // Program.IPCDataName. The OnTrance handler is attached before publishing, so a later
            // launch calling into the object gets this window brought to the front.
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new System.Runtime.Remoting.Channels.Ipc.IpcServerChannel(Program.IPCPortName),false);
            pipc = new RemoteTranceObject.ProcessIPC();
            pipc.OnTrance += new RemoteTranceObject.ProcessIPC.CallEventHandler(ProcessIPC_DataTrance);
            System.Runtime.Remoting.RemotingServices.Marshal(pipc, Program.IPCDataName, typeof(RemoteTranceObject.ProcessIPC));

            // Settings are read before the database and file reconciliation below, because
            // toConsistent depends on Setting.DataPath to find the data folder.
            Setting.Read();
            // The connection must be open before toConsistent, which queries and updates records.
            SQLiteDB.ConnectionOpen();
            // Running the reconciliation here, before Load, means setGridData later lists records
            // whose statuses, lengths and files have already been repaired.
            toConsistent();

            // The checkbox cells report plain bool values. Code throughout this class tests "Value
            // is bool" before casting, so a cell that was never set reads as unchecked.
            colCheck.TrueValue = true;
            colCheck.FalseValue = false;
        }
        #endregion
        #region 多重起動時の表示
        /// <summary>
        /// Signature used to marshal toTop onto the UI thread in ProcessIPC_DataTrance.
        /// </summary>
        delegate void DataTranceDelegate();
        /// <summary>
        /// Holds the published IPC object. It is static, so one instance is shared by the class.
        /// </summary>
        static RemoteTranceObject.ProcessIPC pipc;
        private void ProcessIPC_DataTrance(EventArgs e)
        {
            // Invoke runs toTop synchronously on the thread that owns the form, because the
            // remoting call may arrive on another thread. The caller waits until toTop finishes.
            Invoke(new DataTranceDelegate(toTop));
        }
        /// <summary>
        /// Reverses the hide-to-tray done in FormClosing: it shows the window and taskbar button,
        /// hides the tray icon and activates the form.
        /// </summary>
        public void toTop()
        {
            Visible = true;
            ShowInTaskbar = true;
            iconTray.Visible = false;
            Activate();
            Refresh();
        }
        #endregion
        #region フォームロード

        /// <summary>
        /// フォームロード
        /// </summary>
        private void FormRecordList_Load(object sender, EventArgs e)
        {

            //フォームインスタンス取得
            selfForm = this;

            // The queue receives this form, so forward jobs can report status back to the grid.
            this.ForwardQueue = new ForwardQueue(selfForm);

            //テーブル設定
            foreach (DataGridViewColumn item in recordList.Columns)
            {
                // Every header cell is centred and given the header menu, whose only item resets
                // column widths.
                item.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                item.HeaderCell.ContextMenuStrip = headerMenu;
            }
            recordList.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(217, 241, 251);
            // With visual styles on, the header BackColor set above would be ignored. Turning them
            // off makes the light blue header colour show.
            recordList.EnableHeadersVisualStyles = false;
            // Applies the saved widths before the rows are filled.
            setColumnWidth();

            //フォーム位置設定
            if (Screen.GetWorkingArea(this).Height - 10 > Setting.Settings.FormRecordListLocation.Y)
            {
                // The saved location is used only when Y is below the working-area height minus
                // 10, X is below the width minus 10, and both are greater than 0. For example, on
                // a 1920x1040 area, (100, 50) is used, while (0, 50) or (1915, 50) keeps the
                // designer's CenterScreen start.
                if (Screen.GetWorkingArea(this).Width - 10 > Setting.Settings.FormRecordListLocation.X)
                {
                    if (Setting.Settings.FormRecordListLocation.Y > 0)
                    {
                        if (Setting.Settings.FormRecordListLocation.X > 0)
                        {
                            // StartPosition must be Manual, otherwise the assigned Location would
                            // be overridden by centring.
                            StartPosition = FormStartPosition.Manual;
                            Location = Setting.Settings.FormRecordListLocation;
                        }
                    }
                }
            }

            // The 13x13 box is added as a child of the grid at (11, 9), so it sits over the
            // checkbox column header and scrolls with it.
            allSelectCheckBox.Size = new Size(13, 13);
            allSelectCheckBox.Location = new Point(allSelectCheckBoxX, 9);
            allSelectCheckBox.CheckedChanged += new EventHandler(allSelectCheckBox_CheckedChanged);
            recordList.Controls.Add(allSelectCheckBox);

            //一覧表示
            setGridData();


            //フッター表示
            ChangeFreeSpace();
        }

        /// <summary>
        /// フォームオープン
        /// </summary>
        private void FormRecordList_Shown(object sender, EventArgs e)
        {
            // Set at Shown so the settings button shows its normal image even while disabled.
            settingButton.ImageDisabled = Properties.Resources.header_config_button;
            //初期スクロールバー
            recordList.CurrentCell = null;
            // Reports forward errors already stored in the database as soon as the window appears.
            showForwardError();
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        private void FormRecordList_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a user close while closeFlag is false is intercepted. The window is restored to
            // normal, hidden from the taskbar and shown as a tray icon, and the close is
            // cancelled. Closes for any other CloseReason go ahead.
            if (!closeFlag && e.CloseReason == CloseReason.UserClosing)
            {
                WindowState = FormWindowState.Normal;
                ShowInTaskbar = false;
                Hide();
                iconTray.Visible = true;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ウインドウサイズの変更
        /// </summary>
        private void FormRecordList_SizeChanged(object sender, System.EventArgs e)
        {
            // Returning to normal state hides the tray icon.
            if (WindowState == FormWindowState.Normal)
            {
                iconTray.Visible = false;
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                // A maximize is undone: the state is put back to Normal and the window is moved to
                // the top-left of the screen. A minimize falls through both branches and changes
                // nothing.
                WindowState = FormWindowState.Normal;
                Location = new Point(0, 0);
            }
        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// 新規ボタン押下
        /// </summary>
        private void newButton_Click(object sender, System.EventArgs e)
        {
            //未送信
            if (string.IsNullOrEmpty(Setting.Settings.TerminalIdentification) && SQLiteDB.SelectRecordCount() > 0)
            {
                // Reached when there is no terminal identification and at least one record already
                // exists. With an empty database, a first recording is still allowed without it.
                Messages.Show(Messages.Error.WS001_NotNewNotConfirm);
                return;
            }
            //最大件数
            if (SQLiteDB.SelectRecordCount() >= maxCount)
            {
                // The count is re-queried and compared with maxCount, so the 200th stored record
                // blocks any further one.
                Messages.Show(Messages.Error.WS001_NotNewMaxcount);
                return;
            }
            //空き容量
            DriveInfo cDrive = new DriveInfo(Path.GetPathRoot(Setting.DataPath));
            //空き容量不足
            if (cDrive.AvailableFreeSpace < Recording.keepFreeSpace)
            {
                // Free space is measured on the root of the drive holding Setting.DataPath and
                // compared with Recording.keepFreeSpace. Below that margin, recording is refused
                // before the dialog opens.
                Messages.Show(Messages.Error.WS002_NotRecordNoFreeSpace);
                return;
            }
            // The record dialog opens modally with this form as owner. A modal form is not
            // disposed when it closes, so it is disposed explicitly afterwards.
            FormRecord form = new FormRecord(selfForm);
            form.ShowDialog();
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            // Checked after the dialog closes, so forward errors stored while it was open are
            // reported now.
            showForwardError();
        }

        /// <summary>
        /// 設定ボタン押下
        /// </summary>
        private void settingButton_Click(object sender, System.EventArgs e)
        {
            // Places the menu so that its right edge lines up with the button's right edge, just
            // below it. For example, a 185-wide menu and a 30-wide button give x = 30 - 185 = -155
            // and y = 30.
            settingMenu.Show(settingButton, new Point(settingMenu.Width * -1 + settingButton.Width, settingButton.Height));
        }

        /// <summary>
        /// 基本設定押下
        /// </summary>
        private void toSetting_Click(object sender, System.EventArgs e)
        {
            // settingMenu is also the tray icon's context menu, so this item can be chosen while
            // the window is hidden. In that case the window is restored first so the dialog has a
            // visible owner.
            if (iconTray.Visible)
            {
                Visible = true;
                ShowInTaskbar = true;
                iconTray.Visible = false;
                Activate();
            }
            FormSetting form = new FormSetting(selfForm);
            form.ShowDialog();
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            showForwardError();
        }

        /// <summary>
        /// ライセンス押下
        /// </summary>
        private void toLicense_Click(object sender, System.EventArgs e)
        {
            // Same tray restore as in toSetting_Click, because this item is also reachable from
            // the tray menu.
            if (iconTray.Visible)
            {
                Visible = true;
                ShowInTaskbar = true;
                iconTray.Visible = false;
                Activate();
            }
            FormAboutLicense form = new FormAboutLicense();
            form.ShowDialog();
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            showForwardError();
        }

        /// <summary>
        /// Aboutアプリ押下
        /// </summary>
        private void toAboutApp_Click(object sender, System.EventArgs e)
        {
            // Same tray restore as in toSetting_Click, for the same reason.
            if (iconTray.Visible)
            {
                Visible = true;
                ShowInTaskbar = true;
                iconTray.Visible = false;
                Activate();
            }
            FormAboutApp form = new FormAboutApp();
            form.ShowDialog();
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            showForwardError();
        }
        /// <summary>
        /// 終了押下
        /// </summary>
        private void appEnd_Click(object sender, System.EventArgs e)
        {
            // The question asked depends on whether forwarding is running. With no queue, or an
            // inactive one, the idle confirmation is shown; otherwise the forwarding one is.
            // Answering No in either case cancels the exit.
            if (this.ForwardQueue == null || !this.ForwardQueue.Active)
            {
                if (Messages.Show(Messages.Confirm.WS001_EndNoForwarding) == DialogResult.No)
                {
                    return;
                }
            }
            else if (Messages.Show(Messages.Confirm.WS001_EndForwarding) == DialogResult.No)
            {
                return;
            }
            iconTray.Visible = false;
            // In normal state the current Location is saved. Otherwise RestoreBounds supplies the
            // normal-state position, so a minimized window does not store its off-screen position.
            if (WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                Setting.Settings.FormRecordListLocation = Location;
            }
            else
            {
                Setting.Settings.FormRecordListLocation = RestoreBounds.Location;
            }
            // Widths of all 19 columns, hidden ones included, are joined as ", w". Substring(2)
            // then drops the leading ", ". For example, widths 40, 30, 30 give ", 40, 30, 30",
            // which becomes "40, 30, 30".
            string columnsWidth = "";
            foreach (System.Windows.Forms.DataGridViewColumn item in recordList.Columns)
            {
                columnsWidth += ", " + item.Width.ToString();
            }
            Setting.Settings.ColumnsWidth = columnsWidth.Substring(2);
            Setting.Save();
            // Must be set before Close, otherwise FormClosing would cancel the close and hide the
            // window again.
            closeFlag = true;
            Close();
        }
        /// <summary>
        /// 列幅リセットボタン押下
        /// </summary>
        private void colWidthReset_Click(object sender, System.EventArgs e)
        {
            // The default width string is stored back into the settings and then reapplied to
            // every column.
            Setting.Settings.ColumnsWidth = Setting.DefaultcolumnsWidth;
            setColumnWidth();
        }

        /// <summary>
        /// 録音情報押下
        /// </summary>
        private void toRecord_Click(object sender, System.EventArgs e)
        {
            // Finds the first checked row in display order. The context menu enables this item
            // only when exactly one row is checked, so this is normally that row; with none
            // checked, row stays -1 and nothing happens.
            int row = -1;
            foreach (DataGridViewRow item in recordList.Rows)
            {
                if (item.Cells[colIndexCheckbox].Value is bool)
                {
                    if ((bool)item.Cells[colIndexCheckbox].Value)
                    {
                        row = item.Index;
                        break;
                    }
                }
            }
            if (row >= 0)
            {
                // A record that is being forwarded cannot be opened for editing.
                if ((int)recordList[colIndexHiddenForwardStatus, row].Value == (int)SQLiteDB.ForwardStatus.Forwarding)
                {
                    Messages.Show(Messages.Error.WS001_NotEditForwarding);
                    return;
                }
                FormRecord form = new FormRecord(selfForm);
                // The hidden id column holds a boxed long, which tells the dialog which record to
                // load.
                form.RecordId = (long)recordList[colIndexHiddenRecordId, row].Value;
                form.ShowDialog();
                if (form != null)
                {
                    form.Dispose();
                    form = null;
                }
            }
        }

        /// <summary>
        /// 転送押下
        /// </summary>
        private void recordForward_Click(object sender, System.EventArgs e)
        {
            forward();
        }

        /// <summary>
        /// 削除押下
        /// </summary>
        private void recordDelete_Click(object sender, System.EventArgs e)
        {
            delete();
        }

        /// <summary>
        /// トレイアイコン ダブルクリック
        /// </summary>
        private void iconTray_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left double click restores the window from the tray. It also reports any
            // pending forward errors.
            if (e.Button == MouseButtons.Left)
            {
                Visible = true;
                ShowInTaskbar = true;
                iconTray.Visible = false;
                Activate();
                showForwardError();
            }
        }

        /// <summary>
        /// 転送ボタン押下
        /// </summary>
        private void forwardButton_Click(object sender, EventArgs e)
        {
            forward();
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            delete();
        }
        #endregion

        /// <summary>
        /// 空き容量表示処理
        /// </summary>
        private void footerTimer_Tick(object sender, System.EventArgs e)
        {
            // The designer enables this timer at 1000 ms, so the footer free-space text refreshes
            // every second.
            ChangeFreeSpace();
        }
        /// <summary>
        /// 空き容量表示反映
        /// </summary>
        public void ChangeFreeSpace()
        {
            // Reads free space on the drive holding the data folder. It is public so other code
            // can refresh the footer right away.
            DriveInfo cDrive = new DriveInfo(Path.GetPathRoot(Setting.DataPath));
            long freeSpace = cDrive.AvailableFreeSpace;
            if (freeSpace < 0)
            {
                // Any negative reading is clamped to 0, so the footer shows zero recordable time
                // rather than a negative one.
                freeSpace = 0;
            }
            // Free bytes are converted to recordable seconds by Recording.getRecordableSeconds.
            // The footer shows that time followed by the byte size in full-width parentheses.
            freeSpaceLabel.Text = "録音可能時間：" + DisplayFormat.RecordableTime(Recording.getRecordableSeconds(freeSpace))
                                + "（" + DisplayFormat.Size(freeSpace) + "）";
        }
        #region 録音データ一覧
        /// <summary>
        /// 録音データ一覧初期設定
        /// </summary>
        private void setGridData()
        {
            // Rebuilds the grid from every stored record. allSelectCheckBoxChecked stays false, so
            // every row starts unchecked.
            recordList.Rows.Clear();
            List<SQLiteDB.TableRecord> RecordList = SQLiteDB.SelectAllRecords();
            bool allSelectCheckBoxChecked = false;
            foreach (SQLiteDB.TableRecord Record in RecordList)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(recordList);
                // Each row takes the template height and gets one cell per grid column before any
                // value is set.
                row.Height = recordList.RowTemplate.Height;
                row.CreateCells(recordList);
                row.Cells[colIndexCheckbox].Value = allSelectCheckBoxChecked;
                row.Cells[colIndexRecordStatus].Value = getRecordStatusIcon(Record.recordStatus);
                row.Cells[colIndexForwardStatus].Value = getForwardStatusIcon(Record.recordStatus, Record.forwardStatus);
                row.Cells[colIndexStartDate].Value = DisplayFormat.RecordDate(Record.startDate);
                row.Cells[colIndexEndDate].Value = DisplayFormat.RecordDate(Record.endDate);
                row.Cells[colIndexRecordTime].Value = DisplayFormat.RecordTime(Record.recordTime);
                row.Cells[colIndexCustomerNo].Value = Record.customerNo;
                row.Cells[colIndexCustomerName].Value = Record.customerName;
                row.Cells[colIndexMemo].Value = Record.memo;
                row.Cells[colIndexOperatorNo].Value = Record.operatorNo;
                row.Cells[colIndexOperatorName].Value = Record.operatorName;
                // The raw enum values kept here are what the checks and the record-status sort
                // read. The image cells only show icons.
                row.Cells[colIndexHiddenRecordStatus].Value = (int)Record.recordStatus;
                row.Cells[colIndexHiddenForwardStatus].Value = (int)Record.forwardStatus;
                row.Cells[colIndexHiddenRecordId].Value = Record.id;
                row.Cells[colIndexHiddenFileName].Value = Record.fileName;
                row.Cells[colIndexHiddenFileSize].Value = Record.fileSize;
                // Record length as an "hhmmss" sort key, for example 1:02:03 becomes "010203". A
                // record with no length uses "000000", which sorts first in ascending order.
                row.Cells[colIndexHiddenRecordTimeSort].Value = (!Record.recordTime.HasValue) ?
                                                    "000000" : Record.recordTime.Value.ToString("hhmmss");
                row.Cells[colIndexHiddenForwardStatusSort].Value = getForwardStatusSort(Record.forwardStatus, Record.recordStatus);
                row.Cells[colIndexHiddenDefaultSort].Value = getDefaultSort(Record.recordStatus, Record.startDate);
                // Rows are added one at a time, and the grid is sorted afterwards in a single
                // call.
                recordList.Rows.Add(row);
            }
            // Sorts ascending on the default key, which groups rows by record-status code and puts
            // the newest start first within each group. The glyph on the start-date column is set
            // to Descending to match that date order.
            recordList.Sort(recordList.Columns[colIndexHiddenDefaultSort], ListSortDirection.Ascending);
            recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection = SortOrder.Descending;

            // Clearing the current cell leaves no row highlighted or current after loading.
            recordList.CurrentCell = null;
        }
        /// <summary>
        /// 録音データ一覧一部更新
        /// </summary>
        /// <param name="Record"></param>
        public void ChangeRow(SQLiteDB.TableRecord Record)
        {
            // Finds the row by the hidden record id. It rewrites every visible and hidden cell
            // except the checkbox and the id, so the user's check state survives. If no row
            // matches, nothing changes.
            for (int row = 0; row < recordList.Rows.Count; row++)
            {
                if ((long)recordList[colIndexHiddenRecordId, row].Value == Record.id)
                {
                    recordList[colIndexRecordStatus, row].Value = getRecordStatusIcon(Record.recordStatus);
                    recordList[colIndexForwardStatus, row].Value = getForwardStatusIcon(Record.recordStatus, Record.forwardStatus);
                    recordList[colIndexStartDate, row].Value = DisplayFormat.RecordDate(Record.startDate);
                    recordList[colIndexEndDate, row].Value = DisplayFormat.RecordDate(Record.endDate);
                    recordList[colIndexRecordTime, row].Value = DisplayFormat.RecordTime(Record.recordTime);
                    recordList[colIndexCustomerNo, row].Value = Record.customerNo;
                    recordList[colIndexCustomerName, row].Value = Record.customerName;
                    recordList[colIndexMemo, row].Value = Record.memo;
                    recordList[colIndexOperatorNo, row].Value = Record.operatorNo;
                    recordList[colIndexOperatorName, row].Value = Record.operatorName;
                    recordList[colIndexHiddenRecordStatus, row].Value = (int)Record.recordStatus;
                    recordList[colIndexHiddenForwardStatus, row].Value = (int)Record.forwardStatus;
                    recordList[colIndexHiddenFileName, row].Value = Record.fileName;
                    recordList[colIndexHiddenFileSize, row].Value = Record.fileSize;
                    recordList[colIndexHiddenRecordTimeSort, row].Value = (!Record.recordTime.HasValue) ?
                                                              "000000" : Record.recordTime.Value.ToString("hhmmss");
                    recordList[colIndexHiddenForwardStatusSort, row].Value = getForwardStatusSort(Record.forwardStatus, Record.recordStatus);
                    recordList[colIndexHiddenDefaultSort, row].Value = getDefaultSort(Record.recordStatus, Record.startDate);
                    // Re-sorts using the grid's current sort column and direction, so an edit that
                    // changes a sort key moves the row. This happens only when a matching row was
                    // found.
                    recordList.Sort(recordList.SortedColumn, recordList.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
                    break;
                }
            }
        }
        /// <summary>
        /// 録音データ一覧転送状態更新
        /// </summary>
        /// <param name="RecordId"></param>
        /// <param name="Status"></param>
        public void ChangeRowForwardStatus(long RecordId, SQLiteDB.ForwardStatus Status)
        {
            //転送処理のスレッドからは画面のスレッドで実行（並べ替えを含むため）
            if (recordList.InvokeRequired)
            {
                Invoke(new Action<long, SQLiteDB.ForwardStatus>(ChangeRowForwardStatus), RecordId, Status);
                return;
            }
            for (int row = 0; row < recordList.Rows.Count; row++)
            {
                if ((long)recordList[colIndexHiddenRecordId, row].Value == RecordId)
                {
                    // The record status is passed as Recorded because forward() only queues rows
                    // that checkForward accepted, and that requires Recorded.
                    recordList[colIndexForwardStatus, row].Value = getForwardStatusIcon(SQLiteDB.RecordStatus.Recorded, Status);
                    // Updating the hidden raw status keeps the Forwarding checks in
                    // toRecord_Click, CellDoubleClick, checkForward and checkDelete in step with
                    // the icon.
                    recordList[colIndexHiddenForwardStatus, row].Value = (int)Status;
                    recordList[colIndexHiddenForwardStatusSort, row].Value = getForwardStatusSort(Status, SQLiteDB.RecordStatus.Recorded);
                    break;
                }
            }
            // The re-sort runs even when no row matched, keeping forwarding-status order current
            // after each status report.
            recordList.Sort(recordList.SortedColumn, recordList.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        }
        /// <summary>
        /// 録音データ一覧一部追加
        /// </summary>
        /// <param name="Record"></param>
        public void InsertRow(SQLiteDB.TableRecord Record)
        {
            // Snapshots the checked record ids before adding the row. The sort below moves rows,
            // so checks must be restored by id rather than by position.
            long[] selectionOld = getSelectionRecordId();
            DataGridViewRow row = new DataGridViewRow();
            row.Height = recordList.RowTemplate.Height;
            row.CreateCells(recordList);
            // The new row starts unchecked and is absent from the snapshot, so the restore loop
            // below leaves it unchecked.
            row.Cells[colIndexCheckbox].Value = false;
            row.Cells[colIndexRecordStatus].Value = getRecordStatusIcon(Record.recordStatus);
            row.Cells[colIndexForwardStatus].Value = getForwardStatusIcon(Record.recordStatus, Record.forwardStatus);
            row.Cells[colIndexStartDate].Value = DisplayFormat.RecordDate(Record.startDate);
            row.Cells[colIndexEndDate].Value = DisplayFormat.RecordDate(Record.endDate);
            row.Cells[colIndexRecordTime].Value = DisplayFormat.RecordTime(Record.recordTime);
            row.Cells[colIndexCustomerNo].Value = Record.customerNo;
            row.Cells[colIndexCustomerName].Value = Record.customerName;
            row.Cells[colIndexMemo].Value = Record.memo;
            row.Cells[colIndexOperatorNo].Value = Record.operatorNo;
            row.Cells[colIndexOperatorName].Value = Record.operatorName;
            row.Cells[colIndexHiddenRecordStatus].Value = (int)Record.recordStatus;
            row.Cells[colIndexHiddenForwardStatus].Value = (int)Record.forwardStatus;
            row.Cells[colIndexHiddenRecordId].Value = Record.id;
            row.Cells[colIndexHiddenFileName].Value = Record.fileName;
            row.Cells[colIndexHiddenFileSize].Value = Record.fileSize;
            row.Cells[colIndexHiddenRecordTimeSort].Value = (!Record.recordTime.HasValue) ?
                                                "000000" : Record.recordTime.Value.ToString("hhmmss");
            row.Cells[colIndexHiddenForwardStatusSort].Value = getForwardStatusSort(Record.forwardStatus, Record.recordStatus);
            row.Cells[colIndexHiddenDefaultSort].Value = getDefaultSort(Record.recordStatus, Record.startDate);
            recordList.Rows.Add(row);
            recordList.Sort(recordList.SortedColumn, recordList.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            // After the sort, the checkbox, Selected state and colour of every row are rebuilt
            // from the snapshot. Previously checked records stay checked wherever they moved. This
            // method does not marshal threads, so callers must be on the UI thread.
            recordList.ClearSelection();
            for (int i = 0; i < recordList.Rows.Count; i++)
            {
                if (Array.IndexOf(selectionOld, (long)recordList[colIndexHiddenRecordId, i].Value) < 0)
                {
                    recordList[colIndexCheckbox, i].Value = false;
                    recordList.Rows[i].Selected = false;
                    recordList.Rows[i].DefaultCellStyle.BackColor = normalColor;
                    recordList.Rows[i].DefaultCellStyle.SelectionBackColor = normalColor;
                }
                else
                {
                    recordList[colIndexCheckbox, i].Value = true;
                    recordList.Rows[i].Selected = true;
                    recordList.Rows[i].DefaultCellStyle.BackColor = normalSelectionColor;
                    recordList.Rows[i].DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                }
            }
        }
        /// <summary>
        /// Signature used by DeleteRow to re-invoke itself on the UI thread.
        /// </summary>
        delegate void DeleteRowCallback(long RecordId);
        /// <summary>
        /// 録音データ一覧一部削除
        /// </summary>
        /// <param name="RecordId"></param>
        public void DeleteRow(long RecordId)
        {
            // When called from another thread, it re-invokes itself on the UI thread and waits for
            // it, then returns without running the body twice.
            if (recordList.InvokeRequired)
            {
                DeleteRowCallback d = new DeleteRowCallback(DeleteRow);
                Invoke(d, new object[] { RecordId });
            }
            else
            {
                // Takes a snapshot of checked ids, removes the first row with the given id, and
                // then restores checks, selection and colours by id as InsertRow does.
                long[] selectionOld = getSelectionRecordId();
                for (int i = 0; i < recordList.Rows.Count; i++)
                {
                    if ((long)recordList[colIndexHiddenRecordId, i].Value == RecordId)
                    {
                        recordList.Rows.RemoveAt(i);
                        break;
                    }
                }
                recordList.ClearSelection();
                for (int i = 0; i < recordList.Rows.Count; i++)
                {
                    if (Array.IndexOf(selectionOld, (long)recordList[colIndexHiddenRecordId, i].Value) < 0)
                    {
                        recordList[colIndexCheckbox, i].Value = false;
                        recordList.Rows[i].Selected = false;
                        recordList.Rows[i].DefaultCellStyle.BackColor = normalColor;
                        recordList.Rows[i].DefaultCellStyle.SelectionBackColor = normalColor;
                    }
                    else
                    {
                        recordList[colIndexCheckbox, i].Value = true;
                        recordList.Rows[i].Selected = true;
                        recordList.Rows[i].DefaultCellStyle.BackColor = normalSelectionColor;
                        recordList.Rows[i].DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                    }
                }
                // Recomputes the forward and delete buttons from the remaining checks, as
                // CellValueChanged does.
                if (getCheckCount() == 0)
                {
                    forwardButton.Enabled = false;
                    deleteButton.Enabled = false;
                }
                else
                {
                    forwardButton.Enabled = true;
                    deleteButton.Enabled = true;
                }

                if (recordList.Rows.Count == 0)
                {
                    // When the list becomes empty, the header select-all box is cleared. Its
                    // handler then loops over zero rows.
                    allSelectCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// 録音データ一覧のcell設定
        /// </summary>
        /// <param name="Status"></param>
        /// <param name="StartDate"></param>
        /// <returns></returns>
        private string getDefaultSort(SQLiteDB.RecordStatus Status, DateTime? StartDate)
        {
            // Builds the default sort key: the record-status sort code followed by maxDate minus
            // the start date, formatted as 8-digit days plus hhmmss. A start exactly 1 day 2 hours
            // before maxDate gives "00000001020000". A missing start gives a zero span, which
            // sorts first within its status group in ascending order.
            TimeSpan space = (StartDate == null) ? (maxDate - maxDate) : (maxDate - StartDate.Value);
            return getRecordStatusSort(Status) + space.ToString("ddddddddhhmmss");
        }

        /// <summary>
        /// 録音データ一覧の録音状態設定値
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        private int getRecordStatusSort(SQLiteDB.RecordStatus Status)
        {

            // Recording maps to 2. Every other status, including unknown values, uses its own
            // numeric enum value as the sort code.
            switch (Status)
            {
                case SQLiteDB.RecordStatus.Recording:
                    return 2;
                case SQLiteDB.RecordStatus.UnRecorded:
                case SQLiteDB.RecordStatus.Recorded:
                default:
                    return (int)Status;
            }
        }
        /// <summary>
        /// 録音データ一覧の転送状態設定値
        /// </summary>
        /// <param name="ForwardStatus"></param>
        /// <param name="RecordStatus"></param>
        /// <returns></returns>
        private string getForwardStatusSort(SQLiteDB.ForwardStatus ForwardStatus, SQLiteDB.RecordStatus RecordStatus)
        {
            // Concatenates the forward status number and the record status number as text. If they
            // were 1 and 2, the key would be "12", so rows sort by forward status first and record
            // status second.
            return ((int)ForwardStatus).ToString() + ((int)RecordStatus).ToString();
        }

        /// <summary>
        /// 録音データ一覧録音状態アイコン作成
        /// </summary>
        /// <param name="recordStatus"></param>
        /// <returns></returns>
        private Bitmap getRecordStatusIcon(SQLiteDB.RecordStatus recordStatus)
        {
            // Unknown record status values fall through to the "none" icon, the same one used for
            // UnRecorded.
            switch (recordStatus)
            {
                case SQLiteDB.RecordStatus.Recording:
                    return Properties.Resources.record_icon_caution;
                case SQLiteDB.RecordStatus.Recorded:
                    return Properties.Resources.record_icon_done;
                case SQLiteDB.RecordStatus.UnRecorded:
                default:
                    return Properties.Resources.record_icon_none;
            }
        }
        /// <summary>
        /// 録音データ一覧転送状態アイコン作成
        /// </summary>
        /// <param name="recordStatus"></param>
        /// <param name="forwardStatus"></param>
        /// <returns></returns>
        private Bitmap getForwardStatusIcon(SQLiteDB.RecordStatus recordStatus, SQLiteDB.ForwardStatus forwardStatus)
        {
            // An unforwarded row shows a different icon while it is still recording. Success and
            // any unknown forward status show the done icon.
            switch (forwardStatus)
            {
                case SQLiteDB.ForwardStatus.UnForwarded:
                    if (recordStatus == SQLiteDB.RecordStatus.Recording)
                    {
                        return Properties.Resources.upload_icon_none_unrecord;
                    }
                    else
                    {
                        return Properties.Resources.upload_icon_none_recorded;
                    }
                case SQLiteDB.ForwardStatus.Forwarding:
                    return Properties.Resources.upload_icon_transferring;
                case SQLiteDB.ForwardStatus.Failure:
                    return Properties.Resources.upload_icon_caution;
                case SQLiteDB.ForwardStatus.Success:
                default:
                    return Properties.Resources.upload_icon_done;
            }
        }
        #region 録音一覧内イベント
        /// <summary>
        /// 録音データ一覧 ダブルクリック
        /// </summary>
        private void recordList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double clicks, and double clicks that began on the checkbox column, do
            // nothing here. Checkbox clicks are handled by the mouse and content handlers instead.
            if (e.RowIndex < 0 || clickCheckbox)
            {
                return;
            }
            // A record that is being forwarded cannot be opened, the same rule as toRecord_Click.
            if ((int)recordList[colIndexHiddenForwardStatus, e.RowIndex].Value == (int)SQLiteDB.ForwardStatus.Forwarding)
            {
                Messages.Show(Messages.Error.WS001_NotEditForwarding);
                return;
            }
            FormRecord form = new FormRecord(formRecordList);
            form.RecordId = (long)recordList[colIndexHiddenRecordId, e.RowIndex].Value;
            form.ShowDialog();
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            showForwardError();
        }


        private void recordList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (recordList.IsCurrentCellDirty)
            {
                // A checkbox change stays pending until the cell is left. Committing it on every
                // dirty change makes CellValueChanged fire right away, so the buttons update on
                // each click.
                recordList.CommitEdit(DataGridViewDataErrorContexts.Commit);
                recordList.RefreshEdit();
            }
        }

        /// <summary>
        /// 録音データ一覧チェックボックス
        /// </summary>
        private void recordList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell value change, including changes made in code, re-evaluates the buttons.
            // Forward and delete are enabled while at least one row is checked.
            if (getCheckCount() == 0)
            {
                forwardButton.Enabled = false;
                deleteButton.Enabled = false;
            }
            else
            {
                forwardButton.Enabled = true;
                deleteButton.Enabled = true;
            }
        }

        /// <summary>
        /// 録音データ一覧メニュー
        /// MouseDown
        /// </summary>
        private void recordList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header rows and non-left buttons are ignored. A left press in the checkbox column
            // arms clickCheckbox for the matching mouse-up.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (e.ColumnIndex == colIndexCheckbox)
                {
                    clickCheckbox = true;
                    isContentClick = false;
                }
            }
        }
        /// <summary>
        /// 録音データ一覧メニュー
        /// MouseUp
        /// </summary>
        private void recordList_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header mouse-ups are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right click on an unchecked row makes that row the only checked and selected
                // one. A right click on an already checked row keeps the current multi-row check,
                // so the menu acts on the whole group.
                if (!(recordList[colIndexCheckbox, e.RowIndex].Value is bool) || !(bool)recordList[colIndexCheckbox, e.RowIndex].Value)
                {
                    for (int row = 0; row < recordList.Rows.Count; row++)
                    {
                        recordList[colIndexCheckbox, row].Value = (row == e.RowIndex) ? true : false;
                        recordList.Rows[row].Selected = (row == e.RowIndex) ? true : false;
                        if (recordList.Rows[row].Selected)
                        {
                            recordList.Rows[row].DefaultCellStyle.BackColor = normalSelectionColor;
                            recordList.Rows[row].DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                        }
                        else
                        {
                            recordList.Rows[row].DefaultCellStyle.BackColor = normalColor;
                            recordList.Rows[row].DefaultCellStyle.SelectionBackColor = normalColor;
                        }
                    }
                    recordList.RefreshEdit();
                }

                // Record info needs exactly one checked row. Forward and delete stay enabled for
                // any count; their own checks reject invalid sets.
                if (getCheckCount() == 1)
                {
                    toRecord.Enabled = true;
                    recordForward.Enabled = true;
                    recordDelete.Enabled = true;
                }
                else
                {
                    toRecord.Enabled = false;
                    recordForward.Enabled = true;
                    recordDelete.Enabled = true;
                }
                // The menu opens at the screen position of the mouse pointer.
                dataMenu.Show(Cursor.Position);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (!clickCheckbox)
                {
                    // A left click outside the checkbox column lets the grid's own selection,
                    // including Ctrl and Shift multi-select, decide the checks. Each row's
                    // checkbox and colour are copied from its Selected state.
                    for (int row = 0; row < recordList.Rows.Count; row++)
                    {
                        recordList[colIndexCheckbox, row].Value = recordList.Rows[row].Selected;
                        if (recordList.Rows[row].Selected)
                        {
                            recordList.Rows[row].DefaultCellStyle.BackColor = normalSelectionColor;
                            recordList.Rows[row].DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                        }
                        else
                        {
                            recordList.Rows[row].DefaultCellStyle.BackColor = normalColor;
                            recordList.Rows[row].DefaultCellStyle.SelectionBackColor = normalColor;
                        }
                    }
                }
                else if (!isContentClick)
                {
                    // A click in the checkbox cell but outside its glyph does not change the value
                    // by itself. The value is toggled here, committed at once, and the row's
                    // selection and colour are updated to match.
                    if (recordList[colIndexCheckbox, e.RowIndex].Value is bool && (bool)recordList[colIndexCheckbox, e.RowIndex].Value)
                    {
                        recordList[colIndexCheckbox, e.RowIndex].Value = false;
                        recordList.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        recordList.RefreshEdit();
                        recordList.Rows[e.RowIndex].Selected = false;
                        recordList.Rows[e.RowIndex].DefaultCellStyle.BackColor = normalColor;
                        recordList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = normalColor;
                    }
                    else
                    {
                        recordList[colIndexCheckbox, e.RowIndex].Value = true;
                        recordList.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        recordList.RefreshEdit();
                        recordList.Rows[e.RowIndex].Selected = true;
                        recordList.Rows[e.RowIndex].DefaultCellStyle.BackColor = normalSelectionColor;
                        recordList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                    }
                }
                // Cleared on every left mouse-up so the next click starts fresh.
                clickCheckbox = false;
            }
        }

        /// <summary>
        /// 録音データ一覧チェックセル
        /// </summary>
        private void recordList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The designer also wires this handler to CellContentDoubleClick, so quick repeated
            // clicks on the glyph are synced too.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == colIndexCheckbox)
            {
                isContentClick = true;
                // The grid has already flipped the checkbox value here. The row's Selected state
                // is brought into line with it, and the row colour follows.
                if (recordList.Rows[e.RowIndex].Selected != (bool)recordList[colIndexCheckbox, e.RowIndex].Value)
                {
                    recordList.Rows[e.RowIndex].Selected = (bool)recordList[colIndexCheckbox, e.RowIndex].Value;
                }

                if (recordList.Rows[e.RowIndex].Selected)
                {
                    recordList.Rows[e.RowIndex].DefaultCellStyle.BackColor = normalSelectionColor;
                    recordList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                }
                else
                {
                    recordList.Rows[e.RowIndex].DefaultCellStyle.BackColor = normalColor;
                    recordList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = normalColor;
                }
                // A full repaint so the new row colour shows at once.
                recordList.Refresh();
            }
        }

        /// <summary>
        /// 録音データ一覧横スクロール
        /// </summary>
        private void recordList_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // The header checkbox is a child control, so it does not scroll with the header on
                // its own. For example, a 50-pixel horizontal scroll moves it to 11 - 50 = -39,
                // out of view with its column.
                allSelectCheckBox.Location = new Point(allSelectCheckBoxX - e.NewValue, allSelectCheckBox.Location.Y);
                recordList.Refresh();
            }
        }

        /// <summary>
        /// 録音データ一覧列幅セル
        /// </summary>
        private void recordList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A column width change can change the horizontal scroll offset, so the header
            // checkbox is repositioned from the current offset.
            allSelectCheckBox.Location = new Point(allSelectCheckBoxX - recordList.HorizontalScrollingOffset, allSelectCheckBox.Location.Y);
            recordList.Refresh();
        }

        /// <summary>
        /// 録音データ一覧ソート
        /// </summary>
        private int selectionCount;
        private void recordList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Stores the checked-row count before any sort. recordList_Sorted uses it to clear the
            // grid selection when nothing is checked.
            selectionCount = getCheckCount();
            // The shown columns with Programmatic sort mode are sorted here on their hidden key
            // columns. The header glyph is used as the toggle state: Ascending switches to
            // Descending, and anything else to Ascending.
            if (e.ColumnIndex == colIndexRecordTime)
            {
                recordList.Columns[colIndexRecordStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexForwardStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection = SortOrder.None;
                if (recordList.Columns[colIndexRecordTime].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    recordList.Sort(recordList.Columns[colIndexHiddenRecordTimeSort], ListSortDirection.Descending);
                    recordList.Columns[colIndexRecordTime].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    recordList.Sort(recordList.Columns[colIndexHiddenRecordTimeSort], ListSortDirection.Ascending);
                    recordList.Columns[colIndexRecordTime].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            else if (e.ColumnIndex == colIndexStartDate)
            {
                recordList.Columns[colIndexRecordTime].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexRecordStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexForwardStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                // The default key runs opposite to the date, so the direction is flipped. Sorting
                // the key Ascending puts the newest dates first, which the glyph shows as
                // Descending.
                if (recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    recordList.Sort(recordList.Columns[colIndexHiddenDefaultSort], ListSortDirection.Ascending);
                    recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    recordList.Sort(recordList.Columns[colIndexHiddenDefaultSort], ListSortDirection.Descending);
                    recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            else if (e.ColumnIndex == colIndexRecordStatus)
            {
                recordList.Columns[colIndexRecordTime].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexForwardStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection = SortOrder.None;
                if (recordList.Columns[colIndexRecordStatus].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    // Sorts on the raw record status number. Rows with equal status are ordered by
                    // record id in SortCompare.
                    recordList.Sort(recordList.Columns[colIndexHiddenRecordStatus], ListSortDirection.Descending);
                    recordList.Columns[colIndexRecordStatus].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    recordList.Sort(recordList.Columns[colIndexHiddenRecordStatus], ListSortDirection.Ascending);
                    recordList.Columns[colIndexRecordStatus].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            else if (e.ColumnIndex == colIndexForwardStatus)
            {
                recordList.Columns[colIndexRecordTime].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexRecordStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection = SortOrder.None;
                if (recordList.Columns[colIndexForwardStatus].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    // Sorts on the concatenated forward-plus-record status key built by
                    // getForwardStatusSort.
                    recordList.Sort(recordList.Columns[colIndexHiddenForwardStatusSort], ListSortDirection.Descending);
                    recordList.Columns[colIndexForwardStatus].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    recordList.Sort(recordList.Columns[colIndexHiddenForwardStatusSort], ListSortDirection.Ascending);
                    recordList.Columns[colIndexForwardStatus].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            else
            {
                // Other columns, such as the checkbox and the text columns left on Automatic sort
                // mode, are sorted by the grid itself. Only the glyphs set by the branches above
                // are cleared.
                recordList.Columns[colIndexRecordStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexForwardStatus].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexStartDate].HeaderCell.SortGlyphDirection = SortOrder.None;
                recordList.Columns[colIndexRecordTime].HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        /// <summary>
        /// 録音データ一覧ソート後
        /// </summary>
        private void recordList_Sorted(object sender, EventArgs e)
        {
            // When no row was checked before sorting, the grid selection is cleared. A selection
            // appearing after the sort would otherwise look like a check.
            if (selectionCount == 0)
            {
                recordList.ClearSelection();
            }
        }

        /// <summary>
        /// 録音データ一覧ソート比較
        /// </summary>
        private void recordList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Every sort compares values as strings, with null read as empty. This is why the
            // hidden keys are fixed-width digit strings.
            string value1 = (e.CellValue1 == null) ? "" : e.CellValue1.ToString();
            string value2 = (e.CellValue2 == null) ? "" : e.CellValue2.ToString();
            e.SortResult = String.Compare(value1, value2);
            if (e.SortResult == 0)
            {
                // Ties are broken by the record id, also compared as text, so the order of equal
                // rows is stable. As text, id 10 sorts before id 9.
                e.SortResult = String.Compare(recordList.Rows[e.RowIndex1].Cells[colIndexHiddenRecordId].Value.ToString(),
                                              recordList.Rows[e.RowIndex2].Cells[colIndexHiddenRecordId].Value.ToString());
            }
            // Marks the comparison as done here, so the grid uses this SortResult instead of its
            // own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// 全行選択コントロールチェック変更
        /// </summary>
        private void allSelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every row's checkbox and colour to the header box state. Each assignment raises
            // CellValueChanged, which updates the buttons. The rows' Selected state is not
            // changed.
            for (var row = 0; row < recordList.Rows.Count; row++)
            {
                recordList[colIndexCheckbox, row].Value = allSelectCheckBox.Checked;
                if (allSelectCheckBox.Checked)
                {
                    recordList.Rows[row].DefaultCellStyle.BackColor = normalSelectionColor;
                    recordList.Rows[row].DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                }
                else
                {
                    recordList.Rows[row].DefaultCellStyle.BackColor = normalColor;
                    recordList.Rows[row].DefaultCellStyle.SelectionBackColor = normalColor;
                }
            }
            // Refreshes the current cell's editor so it shows the new value.
            recordList.RefreshEdit();
        }

        /// <summary>
        /// 録音データ一覧キー
        /// </summary>
        private void recordList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Marks every key as handled, so the grid's own key handling in KeyDown does not run
            // and the keyboard cannot change rows behind the checkboxes.
            e.Handled = true;
        }

        /// <summary>
        /// 録音データ一覧チェック取得
        /// </summary>
        private int getCheckCount()
        {
            // Counts rows whose checkbox holds a true bool. A cell that is null or not a bool
            // counts as unchecked.
            int result = 0;
            foreach (DataGridViewRow row in recordList.Rows)
            {
                if (row.Cells[colIndexCheckbox].Value is bool&&(bool)row.Cells[colIndexCheckbox].Value)
                {
                    result++;
                }
            }
            return result;
        }
        /// <summary>
        /// 録音データ一覧チェック
        /// </summary>
        private long[] getSelectionRecordId()
        {
            // The array is sized by getCheckCount and filled in display order with the hidden ids
            // of the checked rows. Both passes use the same test, so the sizes match.
            long[] result = new long[getCheckCount()];
            int index = 0;
            for (int row = 0; row < recordList.Rows.Count; row++)
            {
                if (recordList[colIndexCheckbox, row].Value is bool && (bool)recordList[colIndexCheckbox, row].Value)
                {
                    result[index] = (long)recordList[colIndexHiddenRecordId, row].Value;
                    index++;
                }
            }
            return result;
        }

        /// <summary>
        /// 録音データ一覧列幅設定変更
        /// </summary>
        private void setColumnWidth()
        {
            // Applies the saved comma-separated widths by position. Leading spaces in each entry
            // are accepted by int.TryParse. A missing or unparsable entry sets width 100; for
            // example "40, 30" sets columns 0 and 1 and leaves the other 17 at 100.
            string[] columnsWidthList = Setting.Settings.ColumnsWidth.Split(',');
            int width;
            for (var i = 0; i < recordList.Columns.Count; i++)
            {
                if (columnsWidthList.Length > i && int.TryParse(columnsWidthList[i], out width))
                {
                    recordList.Columns[i].Width = width;
                }
                else
                {
                    recordList.Columns[i].Width = 100;
                }
            }
        }
        #endregion
        #endregion
        #region ボタンイベント実処理
        /// <summary>
        /// 転送ボタン押下処理
        /// </summary>
        private bool forward()
        {
            // Runs in this order: validate the checked rows, confirm with their total file size,
            // check the network, then queue the jobs. Each step can abort and return false.
            if (!checkForward())
            {
                return false;
            }
            if (Messages.Show(Messages.Confirm.WS001_Forward, getForwardSize()) == DialogResult.No)
            {
                return false;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor stays up during the network probe and is reset to the arrow on both
            // the failure and the success path.
            if (!Http.isNetworkAvailable())
            {
                Cursor.Current = Cursors.Arrow;
                Messages.Show(Messages.Error.WS001_NotForwardOffline);
                return false;
            }
            int CheckCount = getCheckCount();
            string[] startDT = new string[CheckCount];
            long[] recordIds = new long[CheckCount];
            int index = 0;
            foreach (DataGridViewRow row in recordList.Rows)
            {
                if (row.Cells[colIndexCheckbox].Value is bool && (bool)row.Cells[colIndexCheckbox].Value)
                {
                    startDT[index] = row.Cells[colIndexStartDate].Value.ToString();
                    recordIds[index] = (long)row.Cells[colIndexHiddenRecordId].Value;
                    index++;
                }
            }
            // Reorders the ids by the shown start-date text, so jobs are queued in the order that
            // text sorts.
            Array.Sort(startDT, recordIds);
            foreach (var item in recordIds)
            {
                Forward forward = new Forward(item, formRecordList);
                // For each record: queue a Forward job, mark the grid row Forwarding, then store
                // the forwarding status in the database.
                this.ForwardQueue.Run(forward.run);
                this.ChangeRowForwardStatus(item, SQLiteDB.ForwardStatus.Forwarding);

                SQLiteDB.UpdateForwardStatus(item, HttpResult.forwarding);
            }
            Cursor.Current = Cursors.Arrow;
            return true;
        }
        /// <summary>
        /// 転送ボタン押下処理チェック
        /// </summary>
        private bool checkForward()
        {

            //端末識別情報無し
            if (string.IsNullOrEmpty(Setting.Settings.TerminalIdentification))
            {
                // Forwarding needs terminal identification and is refused entirely without it.
                Messages.Show(Messages.Error.WS001_NotFormawadNotConfirm);
                return false;
            }

            // Each checked row is first reset to the normal selection colour, then tested against
            // four rules in order: not Recorded, already forwarding, file missing in the data
            // folder, already forwarded. The first rule that fails paints the row red.
            bool error = false;
            foreach (DataGridViewRow row in recordList.Rows)
            {
                if (row.Cells[colIndexCheckbox].Value is bool && (bool)row.Cells[colIndexCheckbox].Value)
                {
                    row.DefaultCellStyle.BackColor = normalSelectionColor;
                    row.DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                    //録音未完了
                    if ((int)row.Cells[colIndexHiddenRecordStatus].Value != (int)SQLiteDB.RecordStatus.Recorded)
                    {
                        row.DefaultCellStyle.BackColor = errorSelectionColor;
                        row.DefaultCellStyle.SelectionBackColor = errorSelectionColor;
                        error = true;
                        // With one checked row, the rule's own message is shown. With several,
                        // individual messages are skipped and one summary message follows the
                        // loop.
                        if (getCheckCount() == 1)
                        {
                            Messages.Show(Messages.Error.WS001_NotForwardUnrecorded);
                        }
                    }
                    //転送中
                    else if ((int)row.Cells[colIndexHiddenForwardStatus].Value == (int)SQLiteDB.ForwardStatus.Forwarding)
                    {
                        row.DefaultCellStyle.BackColor = errorSelectionColor;
                        row.DefaultCellStyle.SelectionBackColor = errorSelectionColor;
                        error = true;
                        if (getCheckCount() == 1)
                        {
                            Messages.Show(Messages.Error.WS001_NotForwardForwarding);
                        }
                    }
                    //録音ファイル削除済
                    else if (!File.Exists(Path.Combine(Setting.DataPath, row.Cells[colIndexHiddenFileName].Value.ToString())))
                    {
                        row.DefaultCellStyle.BackColor = errorSelectionColor;
                        row.DefaultCellStyle.SelectionBackColor = errorSelectionColor;
                        error = true;
                        if (getCheckCount() == 1)
                        {
                            Messages.Show(Messages.Error.WS001_NoFile);
                        }
                    }
                    //転送済
                    else if ((int)row.Cells[colIndexHiddenForwardStatus].Value == (int)SQLiteDB.ForwardStatus.Success)
                    {
                        row.DefaultCellStyle.BackColor = errorSelectionColor;
                        row.DefaultCellStyle.SelectionBackColor = errorSelectionColor;
                        error = true;
                        if (getCheckCount() == 1)
                        {
                            Messages.Show(Messages.Error.WS001_NotForwardForwarded);
                        }
                    }
                }
            }
            if (error)
            {
                // When several rows are checked, one summary error covers every red row. Any
                // failure blocks the whole forward.
                if (getCheckCount() > 1)
                {
                    Messages.Show(Messages.Error.WS001_NotForwardMultiple);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 削除ボタン押下処理
        /// </summary>
        private void delete()
        {
            //未削除チェック
            if (!checkDelete())
            {
                // Validation must pass before the user is asked to confirm.
                return;
            }
            //削除確認
            if (Messages.Show(Messages.Confirm.WS001_Delete) == DialogResult.No)
            {
                return;
            }

            //録音データ一覧は削除処理と逆順に表示さているため
            //強制的に上から削除して上詰を繰り返す
            for (int row = recordList.Rows.Count - 1; row >= 0; row--)
            {
                //削除対象の場合
                if (recordList[colIndexCheckbox, row].Value is bool && (bool)recordList[colIndexCheckbox, row].Value)
                {
                    // The id and the full record are read before the database row is deleted,
                    // because the file name comes from that record.
                    long RecordId = (long)recordList[colIndexHiddenRecordId, row].Value;

                    //録音レコード取得
                    SQLiteDB.TableRecord Record = SQLiteDB.SelectRecordById(RecordId);

                    //録音レコード削除
                    SQLiteDB.DeleteRecord(RecordId);
                    //録音ファイル削除
                    try
                    {
                        // File deletion errors are ignored, so a missing or locked file does not
                        // stop the grid row from being removed.
                        File.Delete(Path.Combine(Setting.DataPath, Record.fileName));
                    }
                    catch { }

                    //録音データ一覧削除
                    DeleteRow(RecordId);
                }
            }
        }
        /// <summary>
        /// 削除ボタン押下処理チェック
        /// </summary>
        private bool checkDelete()
        {
            // Each checked row is reset to the normal selection colour and then tested. A row
            // being forwarded always fails. Unless the delete method is Manual, a row also fails
            // when its forward has not succeeded and it is not still recording.
            bool error = false;
            foreach (DataGridViewRow row in recordList.Rows)
            {
                if (row.Cells[colIndexCheckbox].Value is bool && (bool)row.Cells[colIndexCheckbox].Value)
                {
                    row.DefaultCellStyle.BackColor = normalSelectionColor;
                    row.DefaultCellStyle.SelectionBackColor = normalSelectionColor;
                    //転送中
                    if ((int)row.Cells[colIndexHiddenForwardStatus].Value == (int)SQLiteDB.ForwardStatus.Forwarding)
                    {
                        row.DefaultCellStyle.BackColor = errorSelectionColor;
                        row.DefaultCellStyle.SelectionBackColor = errorSelectionColor;
                        error = true;
                        if (getCheckCount() == 1)
                        {
                            // With a single checked row, its own message is shown and the method
                            // returns at once, so the summary message below is not shown.
                            Messages.Show(Messages.Error.WS001_NotDeleteForwarding);
                            return false;
                        }
                    }
                    //転送未（手動削除設定時は無視）
                    else if (Setting.Settings.FileDeleteMethod != DeleteMethod.Manual &&
                        (int)row.Cells[colIndexHiddenForwardStatus].Value != (int)SQLiteDB.ForwardStatus.Success &&
                        (int)row.Cells[colIndexHiddenRecordStatus].Value != (int)SQLiteDB.RecordStatus.Recording)
                    {
                        row.DefaultCellStyle.BackColor = errorSelectionColor;
                        row.DefaultCellStyle.SelectionBackColor = errorSelectionColor;
                        error = true;
                        if (getCheckCount() == 1)
                        {
                            // For example, under a non-Manual delete method, a finished recording
                            // whose forward failed is refused. Under Manual, the same row can be
                            // deleted.
                            Messages.Show(Messages.Error.WS001_NotDeleteUnforward);
                            return false;
                        }
                    }
                }
            }
            if (error)
            {
                // Reached only with several checked rows and at least one failure; the whole
                // delete is blocked.
                Messages.Show(Messages.Error.WS001_NotDeleteMultiple);
                return false;
            }
            return true;
        }
        #endregion
        #region 起動時処理
        /// <summary>
        /// 転送対象のファイルサイズ取得
        /// </summary>
        private string getForwardSize()
        {
            // Sums the hidden file sizes of the checked rows, counting a null size as 0, and
            // formats the total for the forward confirmation.
            long result = 0;
            foreach (DataGridViewRow row in recordList.Rows)
            {
                if (row.Cells[colIndexCheckbox].Value is bool && (bool)row.Cells[colIndexCheckbox].Value)
                {
                    result += (long)(row.Cells[colIndexHiddenFileSize].Value ?? 0L);
                }
            }
            return DisplayFormat.Size(result);
        }

        /// <summary>
        /// アプリケーション内での一貫性を保つための処理
        /// </summary>
        private void toConsistent()
        {
            // Startup repair, in order: forwards left in the forwarding state are set to failure,
            // record file names and stray WAV files are reconciled, and interrupted recordings are
            // completed. Then leftover .wav.zip, .txt and .tmp files at the top of the data folder
            // are deleted.
            SQLiteDB.UpdateForwardingToFailure();
            toConsistentWaveFile();
            // Runs after the WAV reconciliation, so files renamed there are found when measuring
            // interrupted recordings.
            toConsistentRecording();
            foreach (var item in Directory.GetFiles(Setting.DataPath, "*.wav.zip", SearchOption.TopDirectoryOnly))
            {
                File.Delete(item);
            }
            foreach (var item in Directory.GetFiles(Setting.DataPath, "*.txt", SearchOption.TopDirectoryOnly))
            {
                File.Delete(item);
            }
            foreach (var item in Directory.GetFiles(Setting.DataPath, "*.tmp", SearchOption.TopDirectoryOnly))
            {
                File.Delete(item);
            }
        }
        /// <summary>
        /// 録音ファイルの一貫性を保つための処理
        /// </summary>
        private void toConsistentRecording()
        {
            // For each record whose recording did not complete and whose file exists, the WAV
            // length is read and the end date, length and file size are stored. Any failure is
            // swallowed, and the record stays incomplete.
            List<SQLiteDB.TableRecord> RecordList = SQLiteDB.SelectRecordByRecordIncomplete();
            foreach (var item in RecordList)
            {
                if (File.Exists(Path.Combine(Setting.DataPath, item.fileName)))
                {
                    try
                    {
                        WaveFileReader wave = new WaveFileReader(Path.Combine(Setting.DataPath, item.fileName));
                        TimeSpan totalTime = wave.TotalTime;
                        // A length with any milliseconds is rounded up to the next whole second,
                        // for example 00:03:12.400 becomes 00:03:13. Exact seconds are kept as
                        // they are.
                        if (totalTime.Milliseconds > 0)
                        {
                            totalTime = new TimeSpan(totalTime.Hours, totalTime.Minutes, totalTime.Seconds + 1);
                        }
                        wave.Dispose();
                        DateTime endDate = ((DateTime)item.startDate) + totalTime;
                        // The end date is the start plus the rounded length, so the stored record
                        // time equals that rounded length.
                        TimeSpan recordTime = endDate - ((DateTime)item.startDate);
                        long fileSize = UploadFile.GetFileSize(item.fileName);
                        SQLiteDB.UpdateRecordComplet((long)item.id, endDate, recordTime, fileSize);
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 録音ファイルの一貫性を保つための処理
        /// </summary>
        private void toConsistentWaveFile()
        {
            // For each record whose named file is missing but which has both dates, a file under
            // the name UploadFile.GetWaveFileName builds from the customer number and the
            // yyyyMMddHHmmss start and end is renamed to the record's file name.
            List<SQLiteDB.TableRecord> RecordList = SQLiteDB.SelectAllRecords();
            List<string> fileNameList = new List<string>();
            foreach (var item in RecordList)
            {
                if (!String.IsNullOrEmpty(item.fileName))
                {
                    if (!File.Exists(Path.Combine(Setting.DataPath, item.fileName)))
                    {
                        if (item.startDate != null && item.endDate != null)
                        {
                            string waveFileName = UploadFile.GetWaveFileName(item.customerNo
                                                                            , ((DateTime)item.startDate).ToString("yyyyMMddHHmmss")
                                                                            , ((DateTime)item.endDate).ToString("yyyyMMddHHmmss"));
                            if (File.Exists(Path.Combine(Setting.DataPath, waveFileName)))
                            {
                                File.Move(Path.Combine(Setting.DataPath, waveFileName),
                                            Path.Combine(Setting.DataPath, item.fileName));
                            }
                        }
                    }
                    // Every record file name is kept, whether or not the file was found, so it is
                    // protected from the cleanup below.
                    fileNameList.Add(item.fileName);
                }
            }
            foreach (var item in Directory.GetFiles(Setting.DataPath, "*.wav", SearchOption.TopDirectoryOnly))
            {
                FileInfo fileInfo = new FileInfo(item);
                // A top-level .wav file whose name matches no record's file name exactly is
                // deleted.
                if (fileNameList.IndexOf(fileInfo.Name) < 0)
                {
                    File.Delete(item);
                }
            }
        }

        /// <summary>
        /// 転送エラーがあった場合のメッセージ処理
        /// </summary>
        private void showForwardError()
        {
            // Handles three error kinds in turn: ZIP creation, authentication and network. For
            // each kind, one message is shown if any record has that error, and then every
            // returned record is flagged through UpdateForwardErrorOutputFlag.
            List<SQLiteDB.TableRecord> errorRecords = SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.ZipFile);
            if (0 < errorRecords.Count)
            {
                Messages.Show(Messages.Error.WS001_ForwardErrorNoFreeSpace);
            }
            foreach (SQLiteDB.TableRecord item in errorRecords)
            {
                SQLiteDB.UpdateForwardErrorOutputFlag(item.id.Value);
            }

            errorRecords = SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.Auth);
            if (0 < errorRecords.Count)
            {
                // The authentication and network messages include the number of affected records.
                Messages.Show(Messages.Error.WS001_ForwardErrorAuthFailure, errorRecords.Count.ToString());
            }
            foreach (SQLiteDB.TableRecord item in errorRecords)
            {
                SQLiteDB.UpdateForwardErrorOutputFlag(item.id.Value);
            }

            errorRecords = SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.Foward);
            if (0 < errorRecords.Count)
            {
                Messages.Show(Messages.Error.WS001_ForwardErrorNetwork, errorRecords.Count.ToString());
            }
            foreach (SQLiteDB.TableRecord item in errorRecords)
            {
                SQLiteDB.UpdateForwardErrorOutputFlag(item.id.Value);
            }
        }
        #endregion
    }
}
