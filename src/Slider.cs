/*
 * A seek bar made of PictureBoxes: a white track (rightPicture), a blue fill (leftPicture) whose
 * width marks the position, a thumb image, and a clickable background. Value is in seconds,
 * clamped to 0..Max, and maps to pixels as x = Value × track width / Max. Dragging the thumb or
 * clicking the bar sets Value, moves the picture and raises ChangeSecond. Pressing and releasing
 * the thumb also raise SlideDragStart and SlideDragEnd. SetValue moves the thumb without raising
 * ChangeSecond; toZero raises it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

namespace TelneZo
{    
    public class Slider : UserControl
    {
        /// <summary>
        /// True from a left press on the thumb until a left release on any of the parts.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Guards toPoint against re-entry; a move requested while one is under way is dropped.
        /// </summary>
        private bool isMove;

        /// <summary>
        /// スライダーに割り当てられている時間
        /// </summary>
        private double thumbSecond;

        /// <summary>
        /// 最大の時間
        /// </summary>
        private double maxSecond;

        /// <summary>
        /// Press point in the thumb's own coordinates; moves are measured from it.
        /// </summary>
        private Point startXY;

        private System.ComponentModel.IContainer components = null;
        private PictureBox rightPicture;
        private PictureBox leftPicture;
        private PictureBox thumbPicture;
        private PictureBox basePicture;

        public double Value
        {
            get { return thumbSecond; }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                if (value > this.maxSecond)
                {
                    value = this.maxSecond;
                }

                thumbSecond = value;
            }
        }

        public double Max
        {
            set 
            {
                // Lowering Max below the current value pulls the value down with it.
                if (value < thumbSecond)
                {
                    this.thumbSecond = value;
                }
                maxSecond = value;
            }
            get 
            {
                return maxSecond;
            }
        }

        public event EventHandler<EventArgs> ChangeSecond;

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("再生ポイントが変更された")]
        protected virtual void changeSecond(EventArgs e)
        {
            if (ChangeSecond != null)
            {
                ChangeSecond(this, e);
            }
        }

        public event EventHandler<EventArgs> SlideDragStart;
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("スライドのドラッグを開始したので再生を一時停止して")]
        protected virtual void slideDragStart(EventArgs e)
        {
            if (SlideDragStart != null)
            {
                SlideDragStart(this, e);
            }
        }

        public event EventHandler<EventArgs> SlideDragEnd;
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("スライドのドラッグが完了したので再生を再開して")]
        protected virtual void slideDragEnd(EventArgs e)
        {
            if (SlideDragEnd != null)
            {
                SlideDragEnd(this, e);
            }
        }

        public void SetValue(double value)
        {
            this.Value = value;
            // Rounded up: with Max 120 and a 340-px track, 30 s maps to 85 px and 31 s maps to
            // 87.83, shown as 88.
            toPoint((int)Math.Ceiling(thumbSecond * rightPicture.Width / maxSecond), false);
        }

        public void toZero()
        {
            this.thumbSecond = 0;
            // isMove is cleared first so the move to zero is not dropped by the guard.
            this.isMove = false;
            this.toPoint((int)(thumbSecond * rightPicture.Width / maxSecond), false);
            changeSecond(new EventArgs());
        }

        public Slider()
        {
            InitializeComponent();
        }

        private void thumbPicture_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Cursor.Current = Cursors.Hand;
                startXY = e.Location;
                this.mouseDown = true;
                slideDragStart(new EventArgs());
            }
        }

        private void Slider_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Cursor.Current = Cursors.Default;
                this.mouseDown = false;
                slideDragEnd(new EventArgs());
            }
        }

        private void thumbPicture_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Mouse X is relative to the thumb, so adding the offset to the thumb's Left gives
                // the new position. A thumb at 75 pressed at 10 and moved to 14 gives 79.
                int toX = this.thumbPicture.Left + e.X - startXY.X;

                // 0より小さい場合は0に補正する
                if (toX <= 0)
                {
                    toX = 0;
                    Value = 0;
                }
                // 右セパレータより大きい場合は右セパレータに補正する
                else if (toX >= this.rightPicture.Left + rightPicture.Width - thumbPicture.Width / 2)
                {
                    // With the designer sizes this is 10 + 340 − 10 = 340, which maps to Max.
                    toX = this.rightPicture.Left + rightPicture.Width - thumbPicture.Width / 2;
                    Value = this.Max;
                }
                else
                {
                    // Max 120 and toX 170 on a 340-px track gives 60 s.
                    Value = this.maxSecond * toX / rightPicture.Width;
                }

                toPoint(toX, true);
            }
        }

        /// <summary>
        /// バーがクリックされた位置に移動する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void commonPicture_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.X is relative to the clicked picture. A click at the far edge maps exactly to
                // Max; otherwise 120 / 340 × 85 gives 30 s.
                if (e.X == rightPicture.Left + rightPicture.Width)
                {
                    Value = this.Max;
                }
                else
                {
                    Value = this.maxSecond / rightPicture.Width * e.X;
                }

                toPoint(e.X, true);
            }
        }

        private void toPoint(int toX, bool occurEvent)
        {
            if (isMove == false)
            {
                isMove = true;
                // The fill width is the position in track pixels. The thumb is centred on it: toX
                // 85 gives a thumb Left of 85 − 10 + 10 = 85.
                leftPicture.Width = toX;
                Thread.Sleep(15);
                thumbPicture.Location = new Point((toX - thumbPicture.Width / 2 + rightPicture.Left), thumbPicture.Location.Y);
                // Refresh repaints at once, so the thumb follows the mouse during a drag.
                this.Refresh();

                if (occurEvent)
                {
                    // Only user input passes true, so moves made from code do not raise
                    // ChangeSecond.
                    this.changeSecond(new EventArgs());
                }

                isMove = false;

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.thumbPicture = new PictureBox();
            this.leftPicture = new PictureBox();
            this.rightPicture = new PictureBox();
            this.basePicture = new PictureBox();
            ((ISupportInitialize)(this.thumbPicture)).BeginInit();
            ((ISupportInitialize)(this.leftPicture)).BeginInit();
            ((ISupportInitialize)(this.rightPicture)).BeginInit();
            ((ISupportInitialize)(this.basePicture)).BeginInit();
            this.SuspendLayout();
            // 
            // thumbPicture
            // 
            this.thumbPicture.BackColor = Color.Transparent;
            this.thumbPicture.Cursor = Cursors.Hand;
            this.thumbPicture.Image = global::TelneZo.Properties.Resources.seek_bar_knob;
            this.thumbPicture.Location = new Point(0, 10);
            this.thumbPicture.Margin = new Padding(3, 4, 3, 4);
            this.thumbPicture.Name = "thumbPicture";
            this.thumbPicture.Size = new Size(20, 20);
            this.thumbPicture.TabIndex = 2;
            this.thumbPicture.TabStop = false;
            this.thumbPicture.WaitOnLoad = true;
            this.thumbPicture.MouseDown += new MouseEventHandler(this.thumbPicture_MouseDown);
            this.thumbPicture.MouseMove += new MouseEventHandler(this.thumbPicture_MouseMove);
            this.thumbPicture.MouseUp += new MouseEventHandler(this.Slider_MouseUp);
            // 
            // leftPicture
            // 
            this.leftPicture.BackColor = Color.MediumBlue;
            this.leftPicture.Cursor = Cursors.Hand;
            this.leftPicture.Location = new Point(10, 20);
            this.leftPicture.Margin = new Padding(3, 4, 3, 4);
            this.leftPicture.Name = "leftPicture";
            this.leftPicture.Size = new Size(340, 1);
            this.leftPicture.TabIndex = 1;
            this.leftPicture.TabStop = false;
            this.leftPicture.MouseClick += new MouseEventHandler(this.commonPicture_MouseClick);
            this.leftPicture.MouseUp += new MouseEventHandler(this.Slider_MouseUp);
            // 
            // rightPicture
            // 
            this.rightPicture.BackColor = Color.White;
            this.rightPicture.Cursor = Cursors.Hand;
            this.rightPicture.Location = new Point(10, 20);
            this.rightPicture.Margin = new Padding(3, 4, 3, 4);
            this.rightPicture.Name = "rightPicture";
            this.rightPicture.Size = new Size(340, 1);
            this.rightPicture.TabIndex = 0;
            this.rightPicture.TabStop = false;
            this.rightPicture.MouseClick += new MouseEventHandler(this.commonPicture_MouseClick);
            this.rightPicture.MouseUp += new MouseEventHandler(this.Slider_MouseUp);
            // 
            // basePicture
            // 
            this.basePicture.Cursor = Cursors.Hand;
            this.basePicture.Location = new Point(10, 10);
            this.basePicture.Name = "basePicture";
            this.basePicture.Size = new Size(340, 22);
            this.basePicture.TabIndex = 3;
            this.basePicture.TabStop = false;
            this.basePicture.MouseClick += new MouseEventHandler(this.commonPicture_MouseClick);
            // 
            // Slider
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.thumbPicture);
            this.Controls.Add(this.leftPicture);
            this.Controls.Add(this.rightPicture);
            this.Controls.Add(this.basePicture);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "Slider";
            this.Size = new Size(362, 40);
            this.MouseUp += new MouseEventHandler(this.Slider_MouseUp);
            ((ISupportInitialize)(this.thumbPicture)).EndInit();
            ((ISupportInitialize)(this.leftPicture)).EndInit();
            ((ISupportInitialize)(this.rightPicture)).EndInit();
            ((ISupportInitialize)(this.basePicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
