using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelneZo
{
    /// <summary>
    /// レベルメーター
    /// Value is set from sound threads, so the setter only stores the value and asks for a repaint.
    /// </summary>
    public class LevelMeter : Control
    {
        private int max = 100;
        private int value;

        public int Max
        {
            get { return max; }
            set { max = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public LevelMeter()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                   | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The bar fills the width in proportion to Value out of Max.
            int width = max > 0 ? Width * Math.Max(0, Math.Min(value, max)) / max : 0;
            e.Graphics.FillRectangle(Brushes.LimeGreen, 0, Height / 4, width, Height / 2);
        }
    }
}
