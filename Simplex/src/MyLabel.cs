/*
 * Paints line numbers for the visible lines of its linked CustomRichTextBox, which invalidates
 * this label whenever its view changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Simplex
{
    public class MyLabel : Label
    {
        /// <summary>
        /// Null until RTxt is set, and painting then draws only the base label.
        /// </summary>
        CustomRichTextBox rtxt = null;

        public CustomRichTextBox RTxt
        {
            set
            {
                rtxt = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (rtxt != null)
            {
                // get first char index from richtextbox scroll position
                Point pos = new Point(0, 0);
                int firstIndex = rtxt.GetCharIndexFromPosition(pos);
                // get first line number from first char index
                int firstLine = rtxt.GetLineFromCharIndex(firstIndex);
                // get last line number from richtextbox height and font height
                int lastLine = firstLine + rtxt.ClientRectangle.Height / rtxt.Font.Height;

                int y = 0;
                // Uses the box's font family at a fixed size of 10, so the gutter text stays the
                // same size when the editor font changes.
                Font font = new Font(rtxt.Font.FontFamily, 10);

                for (int i = firstLine; i <= lastLine; i++)
                {
                    // get y position from line number; -1 means the line does not exist
                    int charIndex = rtxt.GetFirstCharIndexFromLine(i);
                    if (charIndex < 0) { break; }
                    y = rtxt.GetPositionFromCharIndex(charIndex).Y;
                    // a zero y position after the first line means there are no more lines to draw
                    if (y == 0 && i - firstLine != 0) { break; }

                    // Numbers count from 1 and are zero-padded to four digits, so index 6 prints
                    // 0007.
                    e.Graphics.DrawString(String.Format("{0:d4}", i + 1),
                        font, Brushes.Blue, 3, y);
                }
                font.Dispose();
            }
        }
    }
}
