/*
 * Drives a single call-recording dialog. It either starts a new recording or opens an existing
 * database row, lets the user fill in operator and customer fields, plays the audio back, and then
 * saves, discards or deletes the row. A private status value decides which right-hand panel shows
 * and which inputs are enabled; the usual path is UnRecorded, Recording, RecordingComplete, with
 * Recorded for rows loaded as already recorded and Playing entered from either of the last two.
 * Three timers split the work: meterTimer polls the microphone, recordTimer tracks elapsed time
 * and enforces the time and disk limits, and playTimer follows playback. Suspend, display-off and
 * microphone loss all end a recording through the same StopRecording-then-recordStop sequence, and
 * the owning list form is kept in step through InsertRow, ChangeRow or DeleteRow.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using static TelneZo.NativeMethods;

namespace TelneZo
{
    public partial class FormRecord : FormBase, IDisposable
    {
        /// <summary>
        /// Must be set before the form loads, because initDisplay reads it once in FormRecord_Load;
        /// a null value starts the new-recording layout.
        /// </summary>
        public long? RecordId
        {
            get { return recordId; }
            set { recordId = value; }
        }

        /// <summary>
        /// List form that opened this dialog; its rows are updated after each save, cancel or
        /// delete, and its window state follows this form's.
        /// </summary>
        private FormRecordList ownerForm;

        /// <summary>
        /// Form states handed to setFormStatus. Recorded means the row was already recorded when
        /// the form opened, and RecordingComplete means it was recorded during this session.
        /// </summary>
        private enum status
        {
            UnRecorded,
            Recording,
            RecordingComplete,
            Recorded,
            Playing
        };

        /// <summary>
        /// Playback state kept apart from formStatus, so pausing leaves formStatus at Playing while
        /// this becomes Pause.
        /// </summary>
        private enum pStatus
        {
            Stop,
            Play,
            Pause
        };

        private long? recordId;

        /// <summary>
        /// Current playback position, written by the slider handler and by playTimer_Tick.
        /// </summary>
        TimeSpan playTime = new TimeSpan(0, 0, 0);

        /// <summary>
        /// Drive holding Setting.DataPath; its AvailableFreeSpace is checked before recording and
        /// on every recordTimer and idle meterTimer tick.
        /// </summary>
        DriveInfo drive = new DriveInfo(Path.GetPathRoot(Setting.DataPath));

        /// <summary>
        /// True when the form opened on an already recorded row; after playback stops it selects
        /// Recorded instead of RecordingComplete.
        /// </summary>
        private bool isInitRecorded;

        /// <summary>
        /// Starts true and is cleared only when initDisplay loads an existing row; it chooses
        /// ownerForm.InsertRow over ChangeRow when saving or cancelling.
        /// </summary>
        private bool isOwnerInsert;
        /// <summary>
        /// Set between SlideDragStart and SlideDragEnd; while it is set, slider moves reposition
        /// playback without restarting it.
        /// </summary>
        private bool isSliderDrag;
        /// <summary>
        /// Six-hour cap, 21600 seconds, passed to Recording and used by recordTimer_Tick and
        /// displayFreeSpace.
        /// </summary>
        private readonly TimeSpan maxRecordTime = new TimeSpan(6, 0, 0);

        private status formStatus;
        private pStatus playbackStatus;
        private Recording recording;
        private Playback playback;
        /// <summary>
        /// Database row shown and edited by this form; save, cancel, delete and the recording steps
        /// all write through it.
        /// </summary>
        private SQLiteDB.TableRecord record;

        /// <summary>
        /// Start time returned by Recording.StartRecording; recordTimer_Tick subtracts it from
        /// DateTime.Now for the elapsed display.
        /// </summary>
        private DateTime startDate;
        /// <summary>
        /// Handle returned by RegisterPowerSettingNotification and released in FormClosing.
        /// </summary>
        private IntPtr powerSettingNotification;

        /// <summary>
        /// Input panel titles: the first is set in the UnRecorded state, and the second once
        /// setFormStatus enters Recorded.
        /// </summary>
        const String titleNew = "新規録音";
        const String titleRecorded = "録音情報編集";

                
   

        public FormRecord(FormRecordList owner)
        {
            this.ownerForm = owner;
            InitializeComponent();
            // PowerModeChanged is a static event, so the handler stays attached until FormClosing
            // removes it.
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

            // Registration needs this.Handle, so reading the handle here creates the window.
            // Notifications then arrive as WM_POWERBROADCAST in WndProc until FormClosing
            // unregisters them.
            powerSettingNotification = RegisterPowerSettingNotification(this.Handle, ref GUID_CONSOLE_DISPLAY_STATE, DEVICE_NOTIFY_WINDOW_HANDLE);

        }

        /// <summary>
        /// Handles system suspend while recording. It ends the recording the same way as the stop
        /// button, then shows the sleep message.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            //スタンバイに入る際に発生
            //スタンバイ時の画面OFF/ONが発生しないため、こちらで録音停止対応
            if (formStatus == status.Recording && e.Mode == PowerModes.Suspend)
            {
                // The length returned by StopRecording is what recordStop rounds and stores; both
                // timers are stopped before recordStop so no tick works on the stopped recording.
                TimeSpan recordTime = recording.StopRecording();
                meterTimer.Stop();
                recordTimer.Stop();
                recordStop(recordTime);
                Messages.Show(Messages.Error.WS002_StopRecordSleep, this);
            }
        }

        /// <summary>
        /// Acts only while recording and only on power-setting broadcasts; every other message goes
        /// straight to the base handler at the end.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (formStatus == status.Recording && m.Msg == WM_POWERBROADCAST && m.WParam.ToInt32() == PBT_POWERSETTINGCHANGE)
            {
                //画面表示が変わるのを取得し、off/toggleの場合は録音停止(scheme_minimum)
                var setting = (POWERBROADCAST_SETTING)Marshal.PtrToStructure(m.LParam, typeof(POWERBROADCAST_SETTING));

                // For GUID_CONSOLE_DISPLAY_STATE, Data holds the new display state. Only the value
                // 0 (display off) is handled, so other values leave the recording running.
                if (setting.PowerSetting == GUID_CONSOLE_DISPLAY_STATE)
                {
                    switch (setting.Data)
                    {
                        //off/on時に発生
                        case 0:
                            TimeSpan recordTime = recording.StopRecording();
                            meterTimer.Stop();
                            recordTimer.Stop();
                            recordStop(recordTime);
                            Messages.Show(Messages.Error.WS002_StopRecordSleep, this);
                            break;

                    }
                }
            }

            // Always reached, so handled power broadcasts still get default processing.
            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(
                System.Security.Permissions.SecurityAction.Demand,
                Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // The extra bits are ORed into the base values, so the styles the base class
                // already set are kept.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }




        /// <summary>
        /// Hides the inherited Dispose so that this class's Dispose(bool) runs with disposing true
        /// and finalization is skipped.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            // All the work here, including base.Dispose, runs only when disposing is true and the
            // designer container exists; recording and playback are released before the
            // components.
            if (disposing && (components != null))
            {
                if (recording != null)
                {
                    recording.Dispose();
                    recording = null;
                }
                if (playback != null)
                {
                    playback.Dispose();
                    playback = null;
                }
                components.Dispose();
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Clips the round transport buttons, sets the input placeholders, then builds the display
        /// from RecordId.
        /// </summary>
        private void FormRecord_Load(object sender, EventArgs e)
        {

            // パスを作成し、そのパスから楕円を作ります。
            System.Drawing.Drawing2D.GraphicsPath myPath =
                new System.Drawing.Drawing2D.GraphicsPath();
            myPath.AddEllipse(new Rectangle(1, 1, 42, 42));

            // その楕円形の部分にwindowsリージョンを設定します。
            playStopButton.Region = new Region(myPath);
            // Each button gets its own Region built from the same path, a 42-pixel circle inside
            // the 43-pixel button square, instead of all buttons sharing one instance.
            playButton.Region = new Region(myPath);
            playPauseButton.Region = new Region(myPath);
            recordButton.Region = new Region(myPath);
            recordStopButton.Region = new Region(myPath);

            // These repeat the disabled images that the designer already assigns.
            recordStopButton.ImageDisabled = Properties.Resources.record_stop_button_bgWhite_inactive;
            recordButton.ImageDisabled = Properties.Resources.footer_record_button_inactive;
            playStopButton.ImageDisabled = Properties.Resources.record_stop_button_bgBlack_inactive;



            // Placeholders are set here because the designer leaves them null; the texts match the
            // MaxLength values of 30, 20 and 128.
            operatorNoText.Placeholder = "半角英数字30文字以内";
            operatorNameText.Placeholder = "20文字以内";
            customerNoText.Placeholder = "半角英数字30文字以内";
            customerNameText.Placeholder = "20文字以内";
            memoText.Placeholder = "128文字以内";

            // Runs last, after regions and placeholders are in place; it may create Recording or
            // Playback and start meterTimer.
            initDisplay();
        }

        private void FormRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Timers stop before recording and playback are released, because their Tick handlers
            // dereference those fields, which are set to null just below.
            recordTimer.Stop();
            playTimer.Stop();
            meterTimer.Stop();
            if (recording != null)
            {
                recording.Dispose();
                recording = null;
            }
            if (playback != null)
            {
                playback.Dispose();
                playback = null;
            }
            // Removes both power hooks that the constructor added.
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            UnregisterPowerSettingNotification(powerSettingNotification);
        }

        private void FormRecord_SizeChanged(object sender, EventArgs e)
        {
            // Mirrors this form's minimised, maximised or normal state onto the list form.
            ownerForm.WindowState = this.WindowState;
        }

        //応対者番号（半角英数）
        private void operatorNoText_TextChanged(object sender, EventArgs e)
        {
            // Strips every character that is not an ASCII letter or digit after each edit, then
            // puts back the caret index that was read before Text was rewritten. For example,
            // typing '-' at the end of "A1" gives "A1-" with the caret at 3; the text becomes
            // "A1", and the TextBox clamps the restored caret to 2.
            int selectionIndex = operatorNoText.SelectionStart;
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[^0-9a-zA-Z]");
            operatorNoText.Text = r.Replace(operatorNoText.Text, "");
            operatorNoText.SelectionStart = selectionIndex;
        }

        //お客様番号（半角英数）
        private void customerNoText_TextChanged(object sender, EventArgs e)
        {
            // Same filter and caret handling as the operator number field.
            int selectionIndex = customerNoText.SelectionStart;
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[^0-9a-zA-Z]");
            customerNoText.Text = r.Replace(customerNoText.Text, "");
            customerNoText.SelectionStart = selectionIndex;
        }

        /// <summary>
        /// Copies the inputs into the settings and the row, inserts or updates the row, and
        /// refreshes the owner list. In automatic forward mode it then queues an upload for
        /// recorded rows that are not yet forwarded, and finally closes.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e) {
            if (record.recordStatus == SQLiteDB.RecordStatus.Recording)
            {
                //録音中はそのまま録音済みで保存する
                record.recordStatus = SQLiteDB.RecordStatus.Recorded;
            }

            // The confirmation comes before anything is written, so answering No leaves the
            // database and settings untouched and keeps the form open.
            if (Setting.Settings.ForwardMode == ForwardMode.Automatic && record.recordStatus == SQLiteDB.RecordStatus.Recorded && record.forwardStatus != SQLiteDB.ForwardStatus.Success)
            {
                if (Messages.Show(Messages.Confirm.WS002_AutoForward) == DialogResult.No)
                {
                    return;
                }
            }

            //設定ファイルに応対者番号を保存
            Setting.Settings.OperatorNum = operatorNoText.Text;
            Setting.Settings.OperatorName = operatorNameText.Text;
            Setting.Save();

            record.operatorNo   = operatorNoText.Text;
            record.operatorName = operatorNameText.Text;
            record.customerNo   = customerNoText.Text;
            record.customerName = customerNameText.Text;
            record.memo         = memoText.Text;

            // A row without an id is inserted and receives its id, which the forward step below
            // casts to long.
            if (record.id.HasValue)
            {
                SQLiteDB.UpdateRecord(record);
            }
            else
            {
                record.id = SQLiteDB.InsertRecord(record);
            }


            if (isOwnerInsert)
            {
                ownerForm.InsertRow(record);
            }
            else
            {
                ownerForm.ChangeRow(record);
            }

            //自動転送の場合は転送を実行
            if (Setting.Settings.ForwardMode == ForwardMode.Automatic && record.recordStatus == SQLiteDB.RecordStatus.Recorded && record.forwardStatus != SQLiteDB.ForwardStatus.Success)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Only a network error from the confirm call blocks forwarding; any other result
                // goes ahead.
                HttpResult confirmResult = Http.CallConfirmSendAPI();
                if (confirmResult == HttpResult.errorNetwork)
                {
                    Messages.Show(Messages.Error.WS001_NotForwardOffline);
                }
                else
                {
                    // The recording and playback objects are released before the row's id is
                    // handed to the forward queue.
                    if (recording != null)
                    {
                        recording.Dispose();
                        recording = null;
                    }
                    if (playback != null)
                    {
                        playback.Dispose();
                        playback = null;
                    }

                    //キューに転送を追加し、転送をキックする
                    Forward forward = new Forward((long)record.id, ownerForm);
                    ownerForm.ForwardQueue.Run(forward.run);

                    // The owner row, the in-memory record and the database are all marked
                    // Forwarding right after queueing.
                    ownerForm.ChangeRowForwardStatus((long)record.id, SQLiteDB.ForwardStatus.Forwarding);

                    record.forwardStatus = SQLiteDB.ForwardStatus.Forwarding;
                    SQLiteDB.UpdateRecord(record);
                }
                Cursor.Current = Cursors.Default;
            }

            Close();
        }

        /// <summary>
        /// Only a recording made in this session is discarded. In every other state the form simply
        /// closes, and unsaved edits are dropped.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            //録音終了後はwavファイル削除確認を行う
            if (formStatus == status.RecordingComplete)
            {
                if (Messages.Show(Messages.Confirm.WS002_WavFileDiscard) == DialogResult.No)
                {
                    return;
                }
                // Failures while releasing or deleting the file are only logged, and the row is
                // still reset below.
                try
                {
                    if (recording != null)
                    {
                        recording.Dispose();
                        recording = null;
                    }
                    if (playback != null)
                    {
                        playback.Dispose();
                        playback = null;
                    }
                    File.Delete(Path.Combine(Setting.DataPath, record.fileName));
                }
                catch (Exception ex)
                {
                    ApplicationLog.Put("FormRecord_cancelButton_Click 録音ファイル削除エラー", ex);
                }
                // Clears everything recordButton_Click and recordStop wrote. The row that
                // recordButton_Click inserted is kept, but it is marked UnRecorded and updated.
                record.startDate = null;
                record.endDate = null;
                record.recordTime = null;
                record.fileName = null;
                record.fileSize = null;
                record.recordStatus = SQLiteDB.RecordStatus.UnRecorded;
                SQLiteDB.UpdateRecord(record);
                if (isOwnerInsert)
                {
                    ownerForm.InsertRow(record);
                }
                else
                {
                    ownerForm.ChangeRow(record);
                }
            }
            Close();
        }

        /// <summary>
        /// Deletes the database row before the file; if the file cannot be deleted, the error is
        /// logged and the row stays removed. The button is made visible only by the Recorded state,
        /// where record was loaded with an id.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (Messages.Show(Messages.Confirm.WS001_Delete) == DialogResult.No)
            {
                return;
            }
            SQLiteDB.DeleteRecord((long)record.id);
            try
            {
                // Playback is released before File.Delete, as in cancelButton_Click.
                if (playback != null)
                {
                    playback.Dispose();
                    playback = null;
                }
                File.Delete(Path.Combine(Setting.DataPath, record.fileName));
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("FormRecord_deletButton_Click 録音ファイル削除エラー", ex);
            }
            ownerForm.DeleteRow((long)record.id);

            Close();
        }

        /// <summary>
        /// Starts a recording after the free-space and microphone checks. It then stores the row
        /// with status Recording right away, so a database row exists before the recording is
        /// finished or cancelled.
        /// </summary>
        private void recordButton_Click(object sender, EventArgs e)
        {
            // Recording will not start with less free space than keepFreeSpace (100 MiB).
            if (drive.AvailableFreeSpace < Recording.keepFreeSpace)
            {
                Messages.Show(Messages.Error.WS002_NotRecordNoFreeSpace);
                return;
            }
            // A failed device check returns before settings, record or database are touched.
            if (!recording.checkSetDevice())
            {
                Messages.Show(Messages.Error.WS002_NotRecordMicrophoneDisconnected);
                return;
            }
            
            //設定ファイルに応対者番号を保存
            Setting.Settings.OperatorNum = operatorNoText.Text;
            Setting.Settings.OperatorName = operatorNameText.Text;
            Setting.Save();

            // The start time returned here is used for the row's startDate, for the file name and
            // for recordTimer's elapsed display.
            startDate = recording.StartRecording();

            record.operatorNo   = operatorNoText.Text;
            record.operatorName = operatorNameText.Text;
            record.customerNo   = customerNoText.Text;
            record.customerName = customerNameText.Text;
            record.memo         = memoText.Text;
            record.startDate = startDate;
            record.fileName = Recording.GetFileName((DateTime)record.startDate);
            record.recordStatus = SQLiteDB.RecordStatus.Recording;

            if (record.id.HasValue)
            {
                SQLiteDB.UpdateRecord(record);
            }
            else
            {
                record.id = SQLiteDB.InsertRecord(record);
            }

            // The Recording state leaves recordStopButton disabled, as UnRecorded set it;
            // recording_FirstWrite enables it.
            setFormStatus(status.Recording);
            recordTimer.Start();
            startDateLabel.Text = DisplayFormat.RecordDate(record.startDate);
        }

        private void recordStopButton_Click(object sender, EventArgs e)
        {
            // Same stop sequence as the power and timer paths: stop capture, stop both timers,
            // then let recordStop finish the row.
            TimeSpan recordTime = recording.StopRecording();
            meterTimer.Stop();
            recordTimer.Stop();
            recordStop(recordTime);
        }

        /// <summary>
        /// Raised by Recording; until it fires, the stop button stays disabled.
        /// </summary>
        private void recording_FirstWrite(object sender, EventArgs e)
        {
            recordStopButton.Enabled = true;
        }

        /// <summary>
        /// Creates Playback on first use or reuses the existing one, so a paused file resumes from
        /// its current position, then switches the form to Playing.
        /// </summary>
        private void playButton_Click(object sender, EventArgs e)
        {
            if (!File.Exists(Path.Combine(Setting.DataPath, record.fileName)))
            {
                Messages.Show(Messages.Error.WS001_NoFile);
                return;
            }
            // playback is null here when initDisplayPlay found no file or failed to build it.
            if (playback == null)
            {
                try
                {
                    playback = new Playback(record.fileName, ((TimeSpan)record.recordTime).TotalSeconds, playLeftLevelMeter, playRightLevelMeter);
                    playback.Stoped += new EventHandler(playback_Stoped);
                    playSlider.toZero();
                    playSlider.Max = ((TimeSpan)record.recordTime).TotalSeconds;
                }
                catch (Exception exc)
                {
                    Messages.Show(Messages.Error.WS000_SystemError, "S0201");
                    ApplicationLog.Put("再生準備エラー", exc);
                    return;
                }
            }    

            setFormStatus(status.Playing);
            pausePicture.Visible = false;

            // When Play returns false, the same reset as playStopButton_Click runs, and the form
            // goes back to the state it had before playback.
            if (playback.Play())
            {
                playbackStatus = pStatus.Play;
                playTimer.Start();
            }
            else
            {
                playbackStatus = pStatus.Stop;
                playSlider.toZero();
                playback.Stop();
                playTimer.Stop();
                playback.SetCurrentTime(TimeSpan.Zero);
                playLeftLevelMeter.Value = 0;
                playRightLevelMeter.Value = 0;
                if (isInitRecorded)
                {
                    setFormStatus(status.Recorded);
                }
                else
                {
                    setFormStatus(status.RecordingComplete);
                }
            }            
        }


        

        /// <summary>
        /// Rewinds to zero, clears the meters and returns to Recorded or RecordingComplete,
        /// depending on isInitRecorded; playback_Stoped and playTimer_Tick reuse it.
        /// </summary>
        private void playStopButton_Click(object sender, EventArgs e) {
            playbackStatus = pStatus.Stop;
            playSlider.toZero();
            playback.Stop();
            playTimer.Stop();
            playback.SetCurrentTime(TimeSpan.Zero);
            playLeftLevelMeter.Value = 0;
            playRightLevelMeter.Value = 0;
            if (isInitRecorded)
            {
                setFormStatus(status.Recorded);
            }
            else
            {
                setFormStatus(status.RecordingComplete);
            }
        }

        /// <summary>
        /// formStatus stays at Playing, so the inputs stay disabled. Only playbackStatus changes,
        /// and that stops SlideDragEnd and ChangeSecond from restarting the audio.
        /// </summary>
        private void playPauseButton_Click(object sender, EventArgs e)
        {
            playbackStatus = pStatus.Pause;
            playback.Pause();
            playButton.Visible = true;
            playPauseButton.Visible = false;
            playLeftLevelMeter.Value = 0;
            playRightLevelMeter.Value = 0;
            pausePicture.Visible = true;
            playTimer.Stop();            
        }

        /// <summary>
        /// The slider value is in seconds. For example, 75.25 gives TimeSpan(0,0,0,75,250), which
        /// is shown as 0:01:15.
        /// </summary>
        private void playSlider_ChangeSecond(object sender, EventArgs e)
        {
            playTime = new TimeSpan(0, 0, 0
                , (int)Math.Floor(playSlider.Value)
                , (int)((playSlider.Value % 1) * 1000));
            playTimeLabel.Text = playTime.ToString(@"h\:mm\:ss");

            //再生位置を記録する
            if (playback != null)
            {
                playback.SetCurrentTime(playTime);

                //停止中に位置を変更したときに強制的に再生を行う。
                //停止中はスライダーをドラックモードに設定しているのでタイマーによる再生処理が動作しない事からこのようなことを行う。
                if (playbackStatus == pStatus.Play && playback.GetPlaybackState() != NAudio.Wave.PlaybackState.Playing && !isSliderDrag)
                {
                    playback.Play();
                }
            }

        }

        /// <summary>
        /// Resumes only if playback was playing before the drag; a paused or stopped player stays
        /// at the new position.
        /// </summary>
        private void playSlider_SlideDragEnd(object sender, EventArgs e)
        {
            isSliderDrag = false;
            if (playbackStatus == pStatus.Play)
            {
                playback.Play();
                playTimer.Start();
            }
        }

        /// <summary>
        /// Pauses the audio and playTimer during the drag, so playTimer_Tick does not move the
        /// slider back to the player's position.
        /// </summary>
        private void playSlider_SlideDragStart(object sender, EventArgs e)
        {
            isSliderDrag = true;
            if (playback != null && playback.GetPlaybackState() != NAudio.Wave.PlaybackState.Stopped)
            {
                playTimer.Stop();
                playLeftLevelMeter.Value = 0;
                playRightLevelMeter.Value = 0;
                playback.Pause();
            }
        }

        /// <summary>
        /// Sends the player's own end-of-file stop through the stop button's reset.
        /// </summary>
        private void playback_Stoped(object sender, EventArgs e)
        {
            playbackStatus = pStatus.Stop;
            playStopButton_Click(sender, e);
        }

        /// <summary>
        /// Runs in the UnRecorded and Recording states. It polls the microphone, refreshes the
        /// meters and, when not recording, the free-space labels; during recording,
        /// recordTimer_Tick updates those labels.
        /// </summary>
        private void meterTimer_Tick(object sender, EventArgs e)
        {
            if (recording.checkSetDevice())
            {
                recording.dispLevelMeter();
                if (formStatus != status.Recording)
                {
                    //録音以外の場合の空き容量表示
                    displayFreeSpace(TimeSpan.FromSeconds(0));
                }
            }
            else
            {
                //録音中はプログラムで録音を停止
                if (formStatus == status.Recording)
                {
                    TimeSpan recordTime = recording.StopRecording();
                    meterTimer.Stop();
                    recordTimer.Stop();
                    // formStatus changes before the message, so the Recording checks here, in
                    // WndProc and in SystemEvents_PowerModeChanged no longer match and no second
                    // stop is attempted.
                    formStatus = status.RecordingComplete;
                    Messages.Show(Messages.Error.WS002_StopRecordMicrophoneDisconnected);
                    recordStop(recordTime);
                }
            }
            
        }

        private void recordTimer_Tick(object sender, EventArgs e)
        {
            // Elapsed time is measured by the wall clock from startDate, not from the amount of
            // data written.
            TimeSpan recordTime = DateTime.Now - startDate;

            //録音時間が6時間を超えたら６時間とする
            if (recordTime > maxRecordTime)
            {
                recrdTimeLabel.Text = maxRecordTime.ToString(@"h\:mm\:ss");
            }
            else
            {
                recrdTimeLabel.Text = recordTime.ToString(@"h\:mm\:ss");
            }

            //6時間録音後２秒経過した時、録音が最大録音時間となった場合に録音終了にする
            if (recordTime >= maxRecordTime + TimeSpan.FromSeconds(2)
               || recording.IsMaxTime)
            {
                recordTime = recording.StopRecording();
                meterTimer.Stop();
                recordTimer.Stop();
                recrdTimeLabel.Text = maxRecordTime.ToString(@"h\:mm\:ss");
                formStatus = status.RecordingComplete;
                Messages.Show(Messages.Info.WS002_StopRecordMaxTime, this);
                recordStop(recordTime);
            }
            
            else if (displayFreeSpace(recordTime))
            {
                recordTime = recording.StopRecording();
                meterTimer.Stop();
                recordTimer.Stop();
                formStatus = status.RecordingComplete;
                Messages.Show(Messages.Error.WS002_StopRecordNoFreeSpace);
                recordStop(recordTime);
            }
            
            
            // On every tick the display is marked as required, and a relative mouse move of 0,0 is
            // sent, which counts as input without moving the pointer.
            SetThreadExecutionState(ExecutionState.DisplayRequired);

            var input = new NativeMethods.Input[1];
            input[0].mi.dx = 0;
            input[0].mi.dy = 0;
            input[0].mi.dwFlags = (int)NativeMethods.MouseEventF.MOVED;
            NativeMethods.SendInput(1, input, Marshal.SizeOf(input[0]));

        }

        private void playTimer_Tick(object sender, EventArgs e)
        {

            // Copies the player position into the slider and the label.
            playTime = playback.GetCurrentTime();
            playSlider.SetValue(playTime.TotalSeconds);
            playTimeLabel.Text = playTime.ToString(@"h\:mm\:ss");

            // Playback ends here only when the position equals record.recordTime exactly;
            // otherwise the Stoped event handles the end.
            if (playbackStatus == pStatus.Play && playTime == record.recordTime)
            {
                //楕円形のボタンが描画しなくなる現象発生　Refresh>sleep(100)で解消
                this.Refresh();
                System.Threading.Thread.Sleep(100);

                playStopButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Turns the raw stop length into a whole-second recordTime and stores end date, length and
        /// file size. It then prepares Playback and switches the form to RecordingComplete.
        /// </summary>
        private void recordStop(TimeSpan recordTime)
        {
            
            //録音時間を切り上げ
            if (recordTime.Milliseconds > 0)
            {
                recordTime = new TimeSpan(recordTime.Hours, recordTime.Minutes, recordTime.Seconds + 1);
            }
            record.endDate = record.startDate + recordTime;
            // recordTime is recomputed from the end and start dates, which gives back the rounded
            // length.
            record.recordTime = record.endDate.Value.Subtract((DateTime)record.startDate);
            record.fileSize = UploadFile.GetFileSize(record.fileName);
            SQLiteDB.UpdateRecord(record);
            // Playback is created here so the play panel works without reloading the row.
            playback = new Playback(record.fileName, ((TimeSpan)record.recordTime).TotalSeconds, playLeftLevelMeter, playRightLevelMeter);
            playback.Stoped += new EventHandler(playback_Stoped);
            playbackStatus = pStatus.Stop;
            setFormStatus(status.RecordingComplete);
            endDateLabel.Text = DisplayFormat.RecordDate(record.endDate);
            recordTimeLabel.Text = DisplayFormat.RecordTime(record.recordTime);
            fileSizeLabel.Text = DisplayFormat.Size(record.fileSize);
            recordedTimeLabel.Text = ((TimeSpan)record.recordTime).ToString(@"h\:mm\:ss");
            playSlider.Max = ((TimeSpan)record.recordTime).TotalSeconds;
            playSlider.SetValue(0);
        }

        /// <summary>
        /// Loads the row for RecordId or prepares a blank new entry, then chooses the record panel
        /// or the play panel.
        /// </summary>
        private void initDisplay()
        {
            isInitRecorded = false;
            isOwnerInsert = true;
            if (recordId != null)
            {
                record = SQLiteDB.SelectRecordById(recordId.Value);
                isOwnerInsert = false;
                // A lookup that yields a row without an id falls through to the new-record layout
                // below.
                if (record.id != null)
                {
                    startDateLabel.Text = DisplayFormat.RecordDate(record.startDate);
                    endDateLabel.Text = DisplayFormat.RecordDate(record.endDate);
                    recordTimeLabel.Text = DisplayFormat.RecordTime(record.recordTime);
                    fileSizeLabel.Text = DisplayFormat.Size(record.fileSize);
                    operatorNoText.Text = record.operatorNo;
                    operatorNameText.Text = record.operatorName;
                    customerNoText.Text = record.customerNo;
                    customerNameText.Text = record.customerName;
                    memoText.Text = record.memo;

                    if (record.recordStatus == SQLiteDB.RecordStatus.UnRecorded)
                    {
                        //一旦録音した録音データが削除された場合は録音パネルの表示
                        initDisplayRecord();
                        setFormStatus(status.UnRecorded);
                    }
                    else
                    {
                        //録音済みの場合は再生パネルの表示
                        initDisplayPlay();
                        setFormStatus(status.Recorded);
                        isInitRecorded = true;                        
                    }
                    return;
                }
            }
            //新規録音の場合の表示

            startDateLabel.Text      = "";
            endDateLabel.Text        = "";
            recordTimeLabel.Text     = "";
            fileSizeLabel.Text       = "";
            // The operator fields are prefilled from the settings that save and record both
            // update.
            operatorNoText.Text      = Setting.Settings.OperatorNum;
            operatorNameText.Text    = Setting.Settings.OperatorName;
            customerNoText.Text      = "";
            customerNameText.Text    = "";
            memoText.Text            = "";

            initDisplayRecord();
            setFormStatus(status.UnRecorded);

        }

        /// <summary>
        /// Creates the Recording that feeds the record meters and enforces maxRecordTime. Both
        /// callers then call setFormStatus(UnRecorded), which clears recordTimeLabel again and
        /// starts meterTimer.
        /// </summary>
        private void initDisplayRecord()
        {
            recordTimeLabel.Text = "0:00:00";
            recording = new Recording(recordLeftLevelMeter, recordRightLevelMeter, maxRecordTime);
            recording.FirstWrite += new EventHandler<EventArgs>(recording_FirstWrite);
            if (!recording.IsSetDevice)
            {
                microphoneDisConnectLabel.Visible = true;
            }
            displayFreeSpace(TimeSpan.FromSeconds(0));
        }

        /// <summary>
        /// Shows the remaining recordable time as the smaller of the six-hour remainder and what
        /// the free bytes allow after WriteSize, and shows the free bytes. It returns true once no
        /// free bytes remain.
        /// </summary>
        private bool displayFreeSpace(TimeSpan recordTime)
        {
            long driveFreeBytes = drive.AvailableFreeSpace;
            if (driveFreeBytes < 0)
            {
                driveFreeBytes = 0;
            }

            //録音可能時間表示
            int maxRecordTimeSeconds = (int)(maxRecordTime.TotalSeconds - Math.Floor(recordTime.TotalSeconds));
            int availableRecordTimeSeconds = Recording.getRecordableSeconds(driveFreeBytes - recording.WriteSize);            
            if (availableRecordTimeSeconds > maxRecordTimeSeconds)
            {
                recordableTimeLabel.Text = DisplayFormat.RecordableTime(maxRecordTimeSeconds);
            }
            else
            {
                recordableTimeLabel.Text = DisplayFormat.RecordableTime(availableRecordTimeSeconds);
            }

            freeSpaceLabel.Text = DisplayFormat.Size(driveFreeBytes);

            if (driveFreeBytes - recording.WriteSize <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prepares playback for a loaded recorded row. A missing file leaves playback null and
        /// shows a warning, and a constructor failure is reported and logged, so playButton_Click
        /// tries again.
        /// </summary>
        private void initDisplayPlay()
        {
            playbackStatus = pStatus.Stop;
            recordedTimeLabel.Text = ((TimeSpan)record.recordTime).ToString(@"h\:mm\:ss");

            if (File.Exists(Path.Combine(Setting.DataPath, record.fileName)))
            {
                try
                {
                    playback = new Playback(record.fileName, ((TimeSpan)record.recordTime).TotalSeconds, playLeftLevelMeter, playRightLevelMeter);
                    playback.Stoped += new EventHandler(playback_Stoped);
                    playSlider.toZero();
                    playSlider.Max = ((TimeSpan)record.recordTime).TotalSeconds;
                }
                catch (Exception exc) {
                    Messages.Show(Messages.Error.WS000_SystemError, "S0201");
                    ApplicationLog.Put("再生準備エラー", exc);
                }
            }
            else
            {
                playback = null;
                Messages.Show(Messages.Error.WS001_NoFile);
            }
        }

        /// <summary>
        /// Stores the status first, then each case sets the visibility and Enabled state of the
        /// panels, inputs and buttons for that status.
        /// </summary>
        private void setFormStatus(status status)
        {
            formStatus = status;
            switch (formStatus)
            {
                case status.UnRecorded:
                    //未録音
                    inputTitleLabel.Text = titleNew;
                    operatorNoText.Enabled   = true;
                    operatorNameText.Enabled = true;
                    customerNoText.Enabled   = true;
                    customerNameText.Enabled = true;
                    memoText.Enabled = true;
                    startDateLabel.Text  = "";
                    endDateLabel.Text    = "";
                    recordTimeLabel.Text = "";
                    fileSizeLabel.Text   = "";
                    // With deleteButton hidden, save and cancel move from their designer X
                    // positions 48 and 338 to 120 and 265.
                    saveButton.Location = new Point(120, saveButton.Location.Y);
                    cancelButton.Location = new Point(265, cancelButton.Location.Y);
                    saveButton.Enabled   = true;
                    cancelButton.Enabled = true;
                    deleteButton.Visible = false;

                    // The designer places recordPanel at x 970, beyond the 949-pixel client width;
                    // copying playPanel's location brings it on screen in place of the hidden play
                    // panel.
                    recordPanel.Location = playPanel.Location;
                    playPanel.Visible = false;
                    recordPanel.Visible = true;
                    meterTimer.Start();
                    recordStopButton.Enabled = false;
                    recordButton.Enabled = true;
                    break;

                // meterTimer keeps running so microphone loss is still detected, and
                // recordStopButton stays as UnRecorded set it.
                case status.Recording:
                    operatorNoText.Enabled   = false;
                    operatorNameText.Enabled = false;
                    customerNoText.Enabled   = false;
                    customerNameText.Enabled = false;
                    memoText.Enabled = false;
                    saveButton.Enabled   = false;
                    cancelButton.Enabled = false;
                    microphoneDisConnectLabel.Visible = false;
                    playPanel.Visible = false;
                    recordPanel.Visible = true;
                    recordPanel.Location = playPanel.Location;
                    recordButton.Enabled = false;
                    break;

                // Keeps the new-record title and leaves deleteButton hidden; the meter timer stops
                // because the record panel is no longer shown.
                case status.RecordingComplete:
                    operatorNoText.Enabled   = true;
                    operatorNameText.Enabled = true;
                    customerNoText.Enabled   = true;
                    customerNameText.Enabled = true;
                    memoText.Enabled = true;
                    saveButton.Enabled = true;
                    cancelButton.Enabled = true;
                    playPanel.Visible = true;
                    recordPanel.Visible = false;
                    meterTimer.Stop();
                    pausePicture.Visible = false;
                    playButton.Visible = true;
                    playPauseButton.Visible = false;
                    playStopButton.Enabled = false;
                    playButton.Enabled = true;
                    break;

                case status.Recorded:
                    inputTitleLabel.Text = titleRecorded;
                    if (record.forwardStatus == SQLiteDB.ForwardStatus.Success)
                    {
                        //転送成功時は編集不可(削除のみ可能)
                        operatorNoText.Enabled = false;
                        operatorNameText.Enabled = false;
                        customerNoText.Enabled = false;
                        customerNameText.Enabled = false;
                        memoText.Enabled = false;
                        saveButton.Enabled = false;
                    }
                    else
                    {
                        operatorNoText.Enabled = true;
                        operatorNameText.Enabled = true;
                        customerNoText.Enabled = true;
                        customerNameText.Enabled = true;
                        memoText.Enabled = true;
                        saveButton.Enabled = true;
                    }
                    
                    cancelButton.Enabled = true;
                    deleteButton.Visible = true;
                    // NonDelete always disables deleting, AfterManual allows it only after a
                    // successful forward, and any other method allows it.
                    if (Setting.Settings.FileDeleteMethod == DeleteMethod.NonDelete)                        
                    {
                        //削除しない設定で録音済みの場合は削除不可対応
                        deleteButton.Enabled = false;
                    }
                    else if (Setting.Settings.FileDeleteMethod == DeleteMethod.AfterManual)
                    {
                        //転送成功のみ削除可対応
                        if(record.forwardStatus == SQLiteDB.ForwardStatus.Success)
                        {
                            deleteButton.Enabled = true;
                        }
                        else
                        {
                            deleteButton.Enabled = false;
                        }
                    }
                    else
                    {
                        deleteButton.Enabled = true;
                    }
                    playPanel.Visible = true;
                    recordPanel.Visible = false;
                    pausePicture.Visible = false;
                    playButton.Visible = true;
                    playPauseButton.Visible = false;
                    playStopButton.Enabled = false;
                    playButton.Enabled = true;
                    break;


                // Every input, including cancel, is disabled, so playback must be stopped before
                // the form can be left.
                case status.Playing:
                    operatorNoText.Enabled = false;
                    operatorNameText.Enabled = false;
                    customerNoText.Enabled = false;
                    customerNameText.Enabled = false;
                    memoText.Enabled = false;
                    saveButton.Enabled = false;
                    deleteButton.Enabled = false;
                    cancelButton.Enabled = false;
                    playPanel.Visible = true;
                    recordPanel.Visible = false;
                    pausePicture.Visible = false;
                    playButton.Visible = false;
                    playPauseButton.Visible = true;
                    playStopButton.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Queries the system power capabilities and returns their AoAc flag; a failing call gives
        /// false.
        /// </summary>
        private static bool isModernStandby()
        {
            SYSTEM_POWER_CAPABILITIES powerCapabilities;

            int result = CallNtPowerInformation(POWER_INFORMATION_LEVEL.SystemPowerCapabilities,
                                                  IntPtr.Zero, 0,
                                                  out powerCapabilities,
                                                  Marshal.SizeOf(typeof(SYSTEM_POWER_CAPABILITIES)));
            if (result != STATUS_SUCCESS) { return false; }

            if (!powerCapabilities.AoAc) { return false; }
            
            return true;
        }

    }
}
