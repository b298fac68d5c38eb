/*
 * Shows grey hint text over an empty text box by placing a separate Label on the box's parent, not
 * inside the box. Setting Placeholder builds that label and sizes and places it from the box's
 * current bounds and font. OnTextChanged then shows the label only while the box is enabled,
 * editable and empty, and hides it otherwise. OnEnabledChanged runs the same check again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelneZo
{
    public class MyTextBox : TextBox
    {
        private String placeholder = null;

        private Label placeholderLabel = null;

        private System.ComponentModel.IContainer components = null;

        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.Description("プレースホルダ")]
        [System.ComponentModel.Browsable(false)]
        public String Placeholder
        {
            get => placeholder; set
            {
                placeholder = value;

                if (!String.IsNullOrEmpty(placeholder))
                {
                    // Each non-empty assignment builds a new Label from the box's size, font and
                    // location as they are at that moment.
                    placeholderLabel = new Label();
                    placeholderLabel.Name = "placeholderLabel";
                    placeholderLabel.AutoSize = false;
                    placeholderLabel.Text = placeholder;
                    // The label is a sibling of the box, so it is placed in the parent's
                    // coordinates, offset from the box's own Location. For a box at (100, 50)
                    // sized 200×24, the label goes to (108, 52) with size 170×20.
                    placeholderLabel.Size = new Size(Width - 30, Height - 4);
                    placeholderLabel.Font = Font;
                    placeholderLabel.TextAlign = ContentAlignment.MiddleLeft;
                    placeholderLabel.ForeColor = Color.Silver;
                    placeholderLabel.BackColor = Color.Transparent;
                    placeholderLabel.Location = new Point(Location.X + 8, Location.Y + 2);
                    placeholderLabel.Cursor = Cursors.IBeam;
                    placeholderLabel.FlatStyle = FlatStyle.System;

                    // The label is only added to a container when the box already has a parent, so
                    // the property has to be set after the box is placed.
                    if (Parent != null)
                    {
                        Parent.Controls.Add(placeholderLabel);
                    }

                    placeholderLabel.BringToFront();

                    // The label covers the box, so a click on the hint hands focus to the box
                    // underneath.
                    placeholderLabel.Click += (sender, args) => Focus();

                    if (TextLength == 0)
                    {
                        placeholderLabel.Visible = true;
                    }
                    else
                    {
                        placeholderLabel.Visible = false;
                    }

                }

                Invalidate();
            }
        }

        public MyTextBox()
        {
            InitializeComponent();
        }

        protected override void OnTextChanged(EventArgs e)
        {   
            base.OnTextChanged(e);

            // A non-empty placeholder can only come from the setter, which also builds the label,
            // so placeholderLabel is not null in either branch.
            if (Enabled && !ReadOnly && !String.IsNullOrEmpty(placeholder) && TextLength == 0)
            {
                placeholderLabel.Visible = true;
                Invalidate();
            }
            else if (!String.IsNullOrEmpty(placeholder))
            {
                placeholderLabel.Visible = false;
                Invalidate();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // This goes through OnTextChanged, so TextChanged subscribers are also notified
            // whenever Enabled changes.
            OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

    }
}
