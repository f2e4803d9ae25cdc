using System;
using System.Drawing;
using System.Windows.Forms;

namespace Simplex
{
    /// <summary>
    /// Shows a text read-only, in a fixed-width font.
    /// </summary>
    public class OutputDlg : Form
    {
        protected TextBox output = new TextBox();

        public OutputDlg(string s)
        {
            output.Multiline = true;
            output.ReadOnly = true;
            output.WordWrap = false;
            output.ScrollBars = ScrollBars.Both;
            output.Dock = DockStyle.Fill;
            output.Font = new Font("Courier New", 10F);
            // The texts mix "\n" and Environment.NewLine; a TextBox breaks lines only at the latter.
            output.Text = s.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);

            Text = "mSimplex";
            ClientSize = new Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(output);
        }
    }
}
