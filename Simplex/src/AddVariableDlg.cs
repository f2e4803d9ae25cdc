using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Simplex
{
    /// <summary>
    /// Asks for a new variable's name and where it goes, as AddBoundDlg does for a constraint.
    /// </summary>
    public class AddVariableDlg : AddBoundDlg
    {
        TextBox var = new TextBox();

        public AddVariableDlg(List<string> columns) : base(columns)
        {
            Label label = new Label();
            label.Text = "Nazwa:";
            label.Location = new Point(10, 43);
            label.AutoSize = true;

            var.Location = new Point(100, 40);

            Text = "Dodaj zmienną";
            Controls.AddRange(new Control[] { label, var });
        }

        public string Var
        {
            get { return var.Text; }
        }
    }
}
