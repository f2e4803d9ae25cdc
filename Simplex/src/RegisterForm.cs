/*
 * Nothing takes effect until OK is clicked. A code that differs from CodeGenerator.Generate's
 * result gives a warning and leaves the dialog open with its text. A matching code is written with
 * the name and e-mail to the user settings and saved, and then the dialog ends with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Simplex
{
    /// <summary>
    /// Takes the registration data. OK stores it in the settings only when the code matches
    /// CodeGenerator's for this program, the name and the e-mail.
    /// </summary>
    public class RegisterForm : Form
    {
        TextBox name = new TextBox();
        TextBox email = new TextBox();
        TextBox code = new TextBox();

        public RegisterForm()
        {
            string[] labels = { "Nazwa:", "E-mail:", "Kod:" };
            TextBox[] boxes = { name, email, code };
            // Row i sits at y = 10 + 30i, so the boxes are at 10, 40 and 70 and each label is 3
            // pixels lower.
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.Location = new Point(10, 13 + 30 * i);
                label.AutoSize = true;
                boxes[i].Location = new Point(80, 10 + 30 * i);
                boxes[i].Width = 180;
                Controls.Add(label);
                Controls.Add(boxes[i]);
            }

            Button ok = new Button();
            ok.Text = "OK";
            ok.Location = new Point(100, 105);
            // OK has no DialogResult of its own, unlike Cancel, so neither a click nor Enter
            // closes the form by itself; ok_Click sets DialogResult only after the code matches.
            ok.Click += new EventHandler(ok_Click);

            Button cancel = new Button();
            cancel.Text = "Anuluj";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(185, 105);

            Text = "Rejestracja";
            ClientSize = new Size(275, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(ok);
            Controls.Add(cancel);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // The != comparison is ordinal and case-sensitive and nothing is trimmed, so a stray
            // space in any box makes the code wrong.
            if (CodeGenerator.Generate("mSimplex", name.Text, email.Text) != code.Text)
            {
                MessageBox.Show("Nieprawidłowy kod rejestracyjny !", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Properties.Settings.Default.Reg_name = name.Text;
            Properties.Settings.Default.Reg_email = email.Text;
            Properties.Settings.Default.Reg_code = code.Text;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
