/*
 * Drives the program's main window through its menu items, tool-strip buttons and dialogs, which
 * are picked by name. It checks what reaches the table, the text editor, the dialogs and the
 * files. Row flattens a table row so whole rows can be compared at once. Type, Press and LineColor
 * act for a user who types, presses a key or looks at a line's colour.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Simplex;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void ProgramStartsWithTheTableAndTheEditor()
    {
        // seen doubles as a run-once flag: Idle fires again and again, and only the first pass
        // that finds a Form1 reads it.
        string[] seen = null;
        EventHandler idle = null;
        idle = delegate
        {
            Form1 form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            if (form == null || seen != null)
                return;
            TableControl.TableControl table = Ui.Table(form);
            // The starting table is expected to hold one constraint row [1] above the objective
            // row [C], and one variable column ahead of Znaki and [B], so column indices 1 and 2
            // reach those two headers.
            seen = new[] { table.getRowValue(0), table.getRowValue(1), table.getColValue(1), table.getColValue(2),
                Ui.Get<RichTextBox>(form, "text").Visible.ToString() };
            form.Close();
        };
        Application.Idle += idle;
        // Main is static and non-public, so it is reached through reflection; Invoke returns only
        // when Main does, which the handler's Close is expected to bring about.
        typeof(Form1).Assembly.GetType("Simplex.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        Application.Idle -= idle;

        Assert.Equal(new[] { "[1]", "[C]", "Znaki", "[B]", "True" }, seen);
    }

    static string Row(TableControl.TableControl table, int row)
    {
        // Range(-1, ColumnsCount + 1) runs from -1 to the last column, and -1 takes the row
        // header; with four columns a row reads like "[1] | -2 | -1 | <= | -4".
        return string.Join(" | ", Enumerable.Range(-1, table.ColumnsCount + 1).Select(c => c == -1 ? table.getRowValue(row) : table.getCellValue(row, c)));
    }

    static Form1 Converted(string text)
    {
        Form1 form = Ui.Open(text);
        Ui.Click(form, "konsolaTabelaToolStripMenuItem");
        return form;
    }

    [Fact]
    public void TextBecomesTheTableAndComesBack()
    {
        using (Form1 form = Converted("2{x}+{y}>=4\n{x}+3{y}<=6\n3{x}+2{y}->max"))
        {
            TableControl.TableControl table = Ui.Table(form);
            Assert.Equal(new[] { "x", "y", "Znaki", "[B]" }, Enumerable.Range(0, 4).Select(table.getColValue));
            // The >= row is stored negated and the max objective as a min of negated costs: 2x+y
            // >= 4 becomes -2, -1, <=, -4, and 3x+2y -> max becomes -3, -2, -> min.
            Assert.Equal("[1] | -2 | -1 | <= | -4", Row(table, 0));
            Assert.Equal("[2] | 1 | 3 | <= | 6", Row(table, 1));
            Assert.Equal("[C] | -3 | -2 | -> | min", Row(table, 2));

            // A row added with no sign yet is left out.
            Ui.Answer(() => Ui.Click(form, "toolStripButton10"), Ui.Button("OK"));
            Ui.Click(form, "tabelaKonsolaToolStripMenuItem");
            // Back in text, a coefficient of 1 is written with no digit (-2{x}-{y}), and the last
            // empty line follows the newline after the final row.
            Assert.Equal(new[] { "-2{x}-{y}<=-4", "{x}+3{y}<=6", "-3{x}-2{y}->min", "" }, Ui.Get<RichTextBox>(form, "text").Lines);
        }
    }

    [Fact]
    public void NumberAfterAVariableOrABracketMultipliesIt()
    {
        // {x}2 is read as 2x; y appears only in the objective, so it gets 0 in this row.
        using (Form1 form = Converted("{x}2<=4\n{y}->min"))
            Assert.Equal("[1] | 2 | 0 | <= | 4", Row(Ui.Table(form), 0));
        // (x+1)*2 <= 4 expands to 2x + 2 <= 4, and the constant moves to the right: 2x <= 2.
        using (Form1 form = Converted("({x}+1)*2<=4\n{x}->min"))
            Assert.Equal("[1] | 2 | <= | 2", Row(Ui.Table(form), 0));
    }

    static void Type(RichTextBox text, string s)
    {
        // The caret goes to the end before SelectedText is set, so the text is inserted there as
        // if typed instead of replacing the content.
        text.SelectionStart = text.TextLength;
        text.SelectedText = s;
    }

    /// <summary>
    /// Delivers the key as the message loop does a typed one: WM_KEYDOWN, then the WM_CHAR made
    /// from it (Enter and Escape have the same number as their character).
    /// </summary>
    static void Press(Control control, Keys key)
    {
        // WndProc is protected, hence the reflection. The key code goes into wParam of both
        // messages, and reading Handle creates the window if it has none yet.
        MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (int message in new[] { 0x100, 0x102 })
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)(int)key, IntPtr.Zero) });
    }

    static Color LineColor(RichTextBox text, int line)
    {
        // Reading the colour needs the line selected, which moves the caret; Type puts the caret
        // back at the end, so these helpers can be mixed freely.
        text.Select(text.GetFirstCharIndexFromLine(line), text.Lines[line].Length);
        return text.SelectionBackColor;
    }

    [Fact]
    public void EditorMarksBadLinesSuggestsNamesAndZooms()
    {
        using (Form1 form = Ui.Open())
        {
            RichTextBox text = Ui.Get<RichTextBox>(form, "text");
            ListBox helpList = Ui.Get<ListBox>(form, "helpList");
            // A product of two variables is not linear, and its line is expected to be painted
            // yellow; a sum of two variables is not.
            Type(text, "{x}*{y}<=1");
            Assert.Equal(Color.Yellow, LineColor(text, 0));
            text.Clear();
            Type(text, "{alpha}+{beta}<=4");
            Assert.NotEqual(Color.Yellow, LineColor(text, 0));

            // The partial name {al is expected to bring up the list with {alpha}, a name already
            // used on the line above; Enter takes it, and Escape only hides the list.
            Type(text, "\n{al");
            Assert.True(helpList.Visible);
            Assert.Equal("{alpha}", helpList.SelectedItem);
            Press(text, Keys.Enter);
            Type(text, "<=4");
            Assert.Equal("{alpha}<=4", text.Lines[1]);
            Type(text, "+{al");
            Assert.True(helpList.Visible);
            Press(text, Keys.Escape);
            Assert.False(helpList.Visible);

            Ui.Get<ToolStripComboBox>(form, "toolStripComboBox1").SelectedItem = "200%";
            Assert.Equal(2f, text.ZoomFactor);
            ToolStripComboBox fonts = Ui.Get<ToolStripComboBox>(form, "toolStripComboBox2");
            // Count - 1 - SelectedIndex picks the entry mirrored across the list, and the editor
            // font is expected to follow the box's text.
            fonts.SelectedIndex = fonts.Items.Count - 1 - fonts.SelectedIndex;
            Assert.Equal(fonts.Text, text.Font.FontFamily.Name);
        }
    }

    [Fact]
    public void MatrixButtonsShowTheMatricesOfTheText()
    {
        using (Form1 form = Ui.Open("3{x}+2{y}->max\n{x}+{y}<=4\n{x}+3{y}>=6"))
        {
            string a = null, b = null, c = null, all = null;
            Ui.Answer(() => Ui.Click(form, "toolStripButton1"), dlg => a = Ui.ReadAndClose(dlg));
            Ui.Answer(() => Ui.Click(form, "toolStripButton3"), dlg => b = Ui.ReadAndClose(dlg));
            Ui.Answer(() => Ui.Click(form, "toolStripButton2"), dlg => c = Ui.ReadAndClose(dlg));
            Ui.Answer(() => Ui.Click(form, "toolStripButton4"), dlg => all = Ui.ReadAndClose(dlg));

            // x+3y >= 6 arrives as -x-3y <= -6, so A holds {-1; -3} and b holds -6; the max
            // objective 3x+2y shows as costs {-3; -2}, and button 4 shows all three.
            Assert.Contains("{1; 1;}" + Environment.NewLine + "{-1; -3;}", a);
            Assert.Contains("{4; -6;}", b);
            Assert.Contains("{-3; -2;}", c);
            Assert.Contains("{-1; -3;}", all);
            Assert.Contains("{4; -6;}", all);
            Assert.Contains("{-3; -2;}", all);
        }
    }

    [Fact]
    public void TableRefusesBadValuesAndAddsAndDeletesRowsAndColumns()
    {
        using (Form1 form = Converted("2{x}+{y}>=4\n{x}+3{y}<=6\n3{x}+2{y}->max"))
        {
            TableControl.TableControl table = Ui.Table(form);
            // All three are refused and the cells keep their values: letters in a coefficient, a
            // bare < in the sign column, and letters where min or max belongs.
            Ui.Type(table, 0, 0, "abc");
            Ui.Type(table, 0, 2, "<");
            Ui.Type(table, 2, 3, "abc");
            Assert.Equal("[1] | -2 | -1 | <= | -4", Row(table, 0));
            Assert.Equal("min", table.getCellValue(2, 3));
            Ui.Type(table, 0, 0, "7");
            Ui.Type(table, 0, 2, ">=");
            Ui.Type(table, 2, 3, "max");
            Assert.Equal("[1] | 7 | -1 | >= | -4", Row(table, 0));
            Assert.Equal("max", table.getCellValue(2, 3));

            Ui.Answer(() => Ui.Click(form, "toolStripButton10"), dlg =>
            {
                // Choosing [1] inserts the new row above it; the rows are renumbered, so the
                // former first row is now [2].
                Ui.Controls(dlg).OfType<ComboBox>().First().SelectedItem = "[1]";
                Ui.Button("OK")(dlg);
            });
            Assert.Equal(new[] { "[1]", "[2]", "[3]", "[C]" }, Enumerable.Range(0, 4).Select(table.getRowValue));
            Assert.Equal("[2] | 7 | -1 | >= | -4", Row(table, 1));

            Ui.Answer(() => Ui.Click(form, "toolStripButton11"), dlg =>
            {
                Ui.Controls(dlg).OfType<TextBox>().First().Text = "z";
                Ui.Controls(dlg).OfType<ComboBox>().First().SelectedItem = "y";
                Ui.Button("OK")(dlg);
            });
            Assert.Equal(new[] { "x", "z", "y", "Znaki", "[B]" }, Enumerable.Range(0, 5).Select(table.getColValue));

            Ui.Get<ToolStripComboBox>(form, "toolStripComboBox3").SelectedItem = "x";
            Ui.Click(form, "toolStripButton12");
            Assert.Equal(new[] { "z", "y", "Znaki", "[B]" }, Enumerable.Range(0, 4).Select(table.getColValue));

            Ui.Get<ToolStripComboBox>(form, "toolStripComboBox4").SelectedItem = "[2]";
            // Deleting [2], the row that held 7, renumbers the last constraint to [2]. Its z cell
            // was never filled, hence the empty field, and the row list then offers only the
            // constraint rows, without [C].
            Ui.Click(form, "toolStripButton13");
            Assert.Equal(new[] { "[1]", "[2]", "[C]" }, Enumerable.Range(0, 3).Select(table.getRowValue));
            Assert.Equal("[2] |  | 3 | <= | 6", Row(table, 1));
            Assert.Equal(new object[] { "[1]", "[2]" }, Ui.Get<ToolStripComboBox>(form, "toolStripComboBox4").Items.Cast<object>());
        }
    }

    [Fact]
    public void ViewButtonsShowTheTableOrTheTextAlone()
    {
        using (Form1 form = Ui.Open())
        {
            SplitContainer split = Ui.Get<SplitContainer>(form, "splitContainer1");
            ToolStripButton table = Ui.Get<ToolStripButton>(form, "toolStripButton8");
            ToolStripButton console = Ui.Get<ToolStripButton>(form, "toolStripButton9");
            // Checking the table view collapses the text panel and the reverse happens for the
            // console, and checking one button clears the other.
            table.Checked = true;
            Assert.True(split.Panel2Collapsed);
            console.Checked = true;
            Assert.True(split.Panel1Collapsed);
            Assert.False(table.Checked);
        }
    }

    [Fact]
    public void TextIsSavedToAFileAndOpenedAgain()
    {
        // A folder of its own: Mono's file dialog can hang while it makes thumbnails of images.
        string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, "problem.txt");
        using (Form1 form = Ui.Open("{x}+{y}<=4\n{x}->max"))
        {
            Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = path;
            Ui.Answer(() => Ui.Click(form, "toolStripButton6"), Ui.Button("Yes"), Ui.Button("Save"));
            // Line endings are unified so the check holds for both \r\n and \n; every line, the
            // last included, is expected to end with a newline.
            Assert.Equal("{x}+{y}<=4\n{x}->max\n", File.ReadAllText(path).Replace("\r\n", "\n"));

            RichTextBox text = Ui.Get<RichTextBox>(form, "text");
            text.Text = "";
            Ui.Get<OpenFileDialog>(form, "openFileDialog1").FileName = path;
            Ui.Answer(() => Ui.Click(form, "toolStripButton5"), Ui.Button("Yes"), Ui.Button("Open"));
            Assert.Equal(new[] { "{x}+{y}<=4", "{x}->max", "" }, text.Lines);
        }
        Directory.Delete(Path.GetDirectoryName(path), true);
    }

    [Fact]
    public void SimplexShowsTheOptimumAndItsSteps()
    {
        // The file is removed first, so the check below can see only what this solve wrote.
        File.Delete("solutions.xml");
        using (Form1 form = Ui.Open("3{x}+2{y}->max\n{x}+{y}<=4\n{x}+3{y}<=6\n{x}<=3"))
        {
            Ui.Click(form, "simplexToolStripMenuItem");
            string result = Ui.Result();
            // The optimum 3*3 + 2*1 = 11 at x=3, y=1 is shown as -11, because the window passes
            // the max problem as a min of negated costs.
            Assert.Contains("Wartość funkcji celu: -11" + Environment.NewLine + "X0 = 3" + Environment.NewLine + "X1 = 1", result);
            Assert.Contains("Kroki:", result);
            Assert.Contains("<optimal_value>-11</optimal_value>", File.ReadAllText("solutions.xml"));
            // Waiting for the abort button to turn off lets the solve finish before the form is
            // disposed.
            Ui.Until(() => !Ui.Get<ToolStripButton>(form, "toolStripButton15").Enabled);
        }
    }

    [Fact]
    public void IntegerSolveShowsWholeNumbersAndInfeasibilityShowsTheMessage()
    {
        using (Form1 form = Ui.Open("5{x}+4{y}->max\n6{x}+4{y}<=24\n{x}+2{y}<=6"))
        {
            Ui.Click(form, "całkowitoliczboweToolStripMenuItem");
            // x=4, y=0 is the best whole point (6*4 = 24, 4 <= 6), worth 5*4 = 20, and it is shown
            // negated.
            Assert.Contains("Wartość funkcji celu: -20" + Environment.NewLine + "X0 = 4" + Environment.NewLine + "X1 = 0", Ui.Result());
        }
        // x <= 1 together with x >= 2 has no solution.
        using (Form1 form = Ui.Open("{x}->max\n{x}<=1\n{x}>=2"))
        {
            Ui.Click(form, "simplexToolStripMenuItem");
            Assert.EndsWith("Zadanie sprzeczne!", Ui.Result());
        }
        // With no constraint, x can grow without limit.
        using (Form1 form = Ui.Open("{x}->max"))
        {
            Ui.Click(form, "simplexToolStripMenuItem");
            Assert.EndsWith("Problem jest nieograniczony!", Ui.Result());
        }
    }

    [Fact]
    public void RunningSolveRefusesClosingAndIsAborted()
    {
        // Branch and bound takes long here: eleven variables whose doubled sum is odd.
        using (Form1 form = Ui.Open("2{a}+2{b}+2{c}+2{d}+2{e}+2{f}+2{g}+2{h}+2{i}+2{j}+2{k}=11\n{a}->min"))
        {
            ToolStripButton abort = Ui.Get<ToolStripButton>(form, "toolStripButton15");
            Assert.False(abort.Enabled);
            Ui.Click(form, "całkowitoliczboweToolStripMenuItem");
            // While the solve runs, the abort button is enabled and Close is refused, so the form
            // stays visible.
            Assert.True(abort.Enabled);
            form.Close();
            Assert.True(form.Visible);

            Ui.Click(form, "toolStripButton15");
            string result = Ui.Result();
            Assert.DoesNotContain("Wartość funkcji celu", result);
            Assert.Contains("abort", result);
            Assert.False(abort.Enabled);

            // The form's thread field must have ended before the second Close is expected to
            // dispose the form.
            Ui.Until(() => !Ui.Get<Thread>(form, "thread").IsAlive);
            form.Close();
            Assert.True(form.IsDisposed);
        }
    }

    [Fact]
    public void RegistrationRefusesAWrongCodeAndStoresNothing()
    {
        Simplex.Properties.Settings settings = Simplex.Properties.Settings.Default;
        string before = settings.Reg_name + "|" + settings.Reg_email + "|" + settings.Reg_code;
        string message = null;
        using (Form1 form = Ui.Open())
        {
            // Three dialogs are answered in turn: the registration form with a wrong code, the
            // warning it raises, and the same form again, now cancelled.
            Ui.Answer(() => Ui.Click(form, "wprowadźDaneRejestracjiToolStripMenuItem"),
                dlg =>
                {
                    TextBox[] boxes = Ui.Controls(dlg).OfType<TextBox>().ToArray();
                    boxes[0].Text = "Jan Kowalski";
                    boxes[1].Text = "jan@example.com";
                    boxes[2].Text = "000000";
                    Ui.Button("OK")(dlg);
                },
                dlg =>
                {
                    // The warning text is looked for in any control and otherwise in the dialog
                    // title.
                    message = Ui.Controls(dlg).Select(c => c.Text).FirstOrDefault(t => t.Contains("kod")) ?? dlg.Text;
                    Ui.Button("OK")(dlg);
                },
                Ui.Button("Anuluj"));
        }
        Assert.NotNull(message);
        // Reload rereads what was saved, so a value set in memory but never saved cannot pass the
        // check.
        settings.Reload();
        Assert.Equal(before, settings.Reg_name + "|" + settings.Reg_email + "|" + settings.Reg_code);
    }

    [Fact]
    public void AboutWindowOpensAndTheHelpFileLiesBesideTheProgram()
    {
        using (Form1 form = Ui.Open())
        {
            string about = null;
            Ui.Answer(() => Ui.Click(form, "informacjeOProgramieToolStripMenuItem"), dlg =>
            {
                about = string.Join(" ", Ui.Controls(dlg).Select(c => c.Text));
                Ui.Button("OK")(dlg);
            });
            Assert.Contains("Simplex", about);
        }
        string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help-mSimplex.pdf");
        // A PDF file starts with %PDF, so the prefix shows the help file is present and is a PDF.
        Assert.StartsWith("%PDF", File.ReadAllText(help));
    }
}
