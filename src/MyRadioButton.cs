/*
 * Image radio button that picks one of four images from its checked state and whether the pointer
 * is over it, and is left out of focus moves by Tab. Mouse enter and mouse down set the hover flag
 * and leave clears it. OnCheckedChanged reuses that flag, so the image stays right when the check
 * state changes under the pointer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneZo
{
    /// <summary>
    /// 画像ラジオボタン
    /// </summary>
    public partial class MyRadioButton : RadioButton
    {
        private Image imageSelect;
        private Image imageSelectHover;
        private Image imageNoselect;
        private Image imageNoselectHover;
        /// <summary>
        /// True between mouse enter or down and mouse leave; read only by OnCheckedChanged.
        /// </summary>
        private bool isHover;

        /// <summary>
        /// 選択状態の画像
        /// </summary>
        [Category("表示"), Description("選択状態の画像")]
        public Image ImageSelect
        {
            get { return imageSelect; }
            set { imageSelect = value; Invalidate(); }
        }

        /// <summary>
        /// 選択状態のカーソルが重なった状態の画像
        /// </summary>
        [Category("表示"), Description("選択状態ホバー時の画像")]
        public Image ImageSelectHover
        {
            get { return imageSelectHover; }
            set { imageSelectHover = value; Invalidate(); }
        }

        /// <summary>
        /// 非選択状態の画像
        /// </summary>
        [Category("表示"), Description("非選択状態の画像")]
        public Image ImageNoselect
        {
            get { return imageNoselect; }
            set { imageNoselect = value; Invalidate(); }
        }

        /// <summary>
        /// 非選択状態のカーソルが重なった状態の画像
        /// </summary>
        [Category("表示"), Description("非選択状態ホバー時の画像")]
        public Image ImageNoselectHover
        {
            get { return imageNoselectHover; }
            set { imageNoselectHover = value; Invalidate(); }
        }

        public MyRadioButton()
        {
            InitializeComponent();

            // タブによるフォーカス移動を無効
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>
        /// Does not call the base method, so the MouseEnter event is not raised for this control.
        /// </summary>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            isHover = true;
            if (Checked)
            {
                Image = imageSelectHover;
            }
            else
            {
                Image = imageNoselectHover;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Sets the flag again so a press counts as hover even if no enter was seen.
            isHover = true;
            if (Checked)
            {
                Image = imageSelectHover;
            }
            else
            {
                Image = imageNoselectHover;
            }
        }

        protected override void OnMouseLeave(System.EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);

            isHover = false;
            if (Checked)
            {
                Image = imageSelect;
            }
            else
            {
                Image = imageNoselect;
            }
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);

            // Clicking an unchecked button under the pointer gives imageSelectHover; the group's
            // other button, unchecked while the pointer is away, falls back to imageNoselect.
            if (Checked)
            {
                if (isHover)
                {
                    Image = imageSelectHover;
                }
                else
                {
                    Image = imageSelect;
                }
            }
            else
            {
                if (isHover)
                {
                    Image = imageNoselectHover;
                }
                else
                {
                    Image = imageNoselect;
                }
            }
        }
    }
}
