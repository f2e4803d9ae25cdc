/*
 * Lists the given constraint names in a drop-down that accepts no typed text and hands the choice
 * back through Before, which is an empty string when nothing was picked. OK and Cancel close the
 * dialog through their DialogResult values, and Enter and Escape press them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Simplex
{
    /// <summary>
    /// Asks where a new constraint goes: before the one chosen, or at the end when none is chosen.
    /// </summary>
    public class AddBoundDlg : Form
    {
        protected ComboBox before = new ComboBox();
        protected Button ok = new Button();

        public AddBoundDlg(List<string> rows)
        {
            Label label = new Label();
            label.Text = "Wstaw przed:";
            label.Location = new Point(10, 13);
            label.AutoSize = true;

            before.DropDownStyle = ComboBoxStyle.DropDownList;
            before.Location = new Point(100, 10);
            // A null name becomes an empty entry, and Before cannot tell that entry apart from no
            // choice at all.
            foreach (string s in rows)
                before.Items.Add(s ?? "");

            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(100, 75);

            Button cancel = new Button();
            cancel.Text = "Anuluj";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(180, 75);

            Text = "Dodaj ograniczenie";
            ClientSize = new Size(270, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.Manual;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { label, before, ok, cancel });
        }

        public string Before
        {
            // SelectedItem stays null until the user picks an entry, because the constructor
            // selects none.
            get { return before.SelectedItem == null ? String.Empty : (string)before.SelectedItem; }
        }
    }
}
