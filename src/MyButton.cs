/*
 * Image button that shows the hover image on mouse enter or hover and the default image on leave,
 * and is left out of focus moves by Tab. When a disabled image is set, a separate PictureBox in
 * the same parent stands in for the button: disabling hides the button and shows the picture, and
 * enabling reverses this. OnParentChanged adds the picture to the parent when the image was
 * assigned before the button had one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneZo
{
    /// <summary>
    /// 画像ボタン
    /// </summary>
    public partial class MyButton : Button
    {
        private Image imagedefault;
        private Image imagehover;
        private Image imageDisabled;
        /// <summary>
        /// Offset in pixels of the disabled picture from the button's top-left corner.
        /// </summary>
        private int imageMove = 1;
        private PictureBox disabledPicture;

        /// <summary>
        /// 通常画像
        /// </summary>
        [Category("表示"), Description("通常の画像")]
        public Image ImageDefault
        {
            get { return imagedefault; }
            set { imagedefault = value; Invalidate(); }
        }

        /// <summary>
        /// カーソルが重なった状態の画像
        /// </summary>
        [Category("表示"), Description("ホバー時の画像")]
        public Image ImageHover
        {
            get { return imagehover; }
            set { imagehover = value; Invalidate(); }
        }

        /// <summary>
        /// 無効時の画像ずらしサイズ
        /// </summary>
        [Category("表示"), Description("無効時の画像のずらしサイズ")]
        public int ImageMove
        {
            get { return imageMove; }
            // Only read when ImageDisabled is assigned, so a later change moves no existing
            // picture.
            set { imageMove = value; Invalidate(); }
        }

        /// <summary>
        /// 無効時画像（無効時にPictureBoxが作成される）
        /// </summary>
        [Category("表示"), Description("無効時の画像"), Browsable(false)]
        public Image ImageDisabled
        {
            get { return imageDisabled; }
            set
            {
                imageDisabled = value;
                if (imageDisabled != null)
                {
                    // Each non-null assignment creates a new PictureBox and adds it to the parent;
                    // the earlier one is disposed, which also takes it out of the parent's controls.
                    if (disabledPicture != null)
                    {
                        disabledPicture.Dispose();
                    }
                    disabledPicture = new PictureBox();
                    disabledPicture.Name = "disabledPicture";
                    // Position and size are copied from the button at assignment time; a button at
                    // (10,20) with ImageMove 1 gets its picture at (11,21), and later moves of the
                    // button are not followed.
                    disabledPicture.Location = new Point(this.Location.X + imageMove, this.Location.Y + imageMove);
                    disabledPicture.Size = this.Size;
                    disabledPicture.BackColor = this.BackColor;
                    disabledPicture.SizeMode = PictureBoxSizeMode.CenterImage;
                    disabledPicture.Image = imageDisabled;
                    disabledPicture.Visible = false;
                    // When the button has no parent yet, OnParentChanged adds the picture later.
                    if (this.Parent != null)
                    {
                        this.Parent.Controls.Add(disabledPicture);
                    }
                    // Puts the picture above its siblings, the button included, in the z-order.
                    disabledPicture.BringToFront();
                }

                Invalidate();
            }
        }

        public MyButton()
        {
            InitializeComponent();

            // タブによるフォーカス移動を無効
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override void OnMouseHover(System.EventArgs e)
        {
            Image = imagehover;
            base.OnMouseHover(e);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            Image = imagehover;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Image is only changed by these mouse handlers, so it holds whatever was set directly
            // until the first enter or leave.
            Image = imagedefault;
            base.OnMouseLeave(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // 無効時画像が親の設定前に指定された場合はここで親に追加
            if (disabledPicture != null && this.Parent != null && disabledPicture.Parent != this.Parent)
            {
                // Picture was created earlier while the button had no parent; the third condition
                // keeps it from being added twice.
                this.Parent.Controls.Add(disabledPicture);
                disabledPicture.BringToFront();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // The picture exists whenever imageDisabled is non-null, since the setter creates it.
            if (imageDisabled != null && !Enabled)
            {
                this.Visible = false;
                disabledPicture.Visible = true;
            }
            else if (imageDisabled != null && Enabled)
            {
                this.Visible = true;
                disabledPicture.Visible = false;
            }
        }
    }
}
