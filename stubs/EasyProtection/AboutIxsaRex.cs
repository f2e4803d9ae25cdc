// Stand-in for the protection module's about window, which can't be had here: a plain window
// with the program's assembly name and version, and a button that closes it.
using System.Drawing;
using System.Windows.Forms;

namespace EasyProtection.Module
{
    public class AboutIxsaRex : Form
    {
        public AboutIxsaRex()
        {
            Label label = new Label();
            label.Text = Application.ProductName + " " + Application.ProductVersion;
            label.Location = new Point(12, 12);
            label.AutoSize = true;

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(100, 50);

            Text = "Informacje o programie";
            ClientSize = new Size(280, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            Controls.Add(label);
            Controls.Add(ok);
        }
    }
}
