/*
 * Keeps a paired MyLabel line-number gutter in step with this RichTextBox. The NumberLabel setter
 * copies the font and links the label back to this box. Every resize, scroll, font or text change
 * invalidates the label so that its OnPaint redraws the numbers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Simplex
{
    public class CustomRichTextBox : RichTextBox
    {
        /// <summary>
        /// Starts as an unlinked label, so the handlers never dereference null when the
        /// parameterless constructor is used.
        /// </summary>
        MyLabel numberLabel = new MyLabel();
        private IContainer components = null;

        public CustomRichTextBox(MyLabel label)
        {
            NumberLabel = label;

            InitializeComponent();
        }

        public CustomRichTextBox() { InitializeComponent(); }

        public MyLabel NumberLabel
        {
            set
            {
                numberLabel = value;
                // The font is copied only here, so later font changes repaint the label but do not
                // update its Font.
                numberLabel.Font = Font;
                numberLabel.ForeColor = Color.Green;
                numberLabel.RTxt = this;
            }
        }
        void updateNumberLabel()
        {
            numberLabel.Invalidate();
        }
        private void CustomRichTextBox_Resize(object sender, EventArgs e)
        {
            CustomRichTextBox_VScroll(null, null);
        }

        private void CustomRichTextBox_VScroll(object sender, EventArgs e)
        {
            updateNumberLabel();
        }

        private void CustomRichTextBox_FontChanged(object sender, EventArgs e)
        {
            updateNumberLabel();
            CustomRichTextBox_VScroll(null, null);
        }

        private void CustomRichTextBox_TextChanged(object sender, EventArgs e)
        {
            updateNumberLabel();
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
            this.Resize += new System.EventHandler(this.CustomRichTextBox_Resize);
            this.FontChanged += new System.EventHandler(this.CustomRichTextBox_FontChanged);
            this.VScroll += new System.EventHandler(this.CustomRichTextBox_VScroll);
            this.TextChanged += new System.EventHandler(this.CustomRichTextBox_TextChanged);
            this.ResumeLayout(false);

        }
    }
}
