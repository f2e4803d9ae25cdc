using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Simplex;
using Xunit;

/// <summary>
/// Drives Form1 as a user would: its private parts are reached by name, and dialogs that a
/// click opens are read and closed from the message loop that shows them.
/// </summary>
static class Ui
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    public static Form1 Open(string text = null)
    {
        Form1 form = new Form1();
        form.Show();
        Application.DoEvents();
        if (text != null)
            Get<RichTextBox>(form, "text").Text = text;
        return form;
    }

    public static TableControl.TableControl Table(Form1 form)
    {
        return Get<TableControl.TableControl>(form, "tableControl1");
    }

    public static void Click(Form1 form, string item)
    {
        Get<ToolStripItem>(form, item).PerformClick();
    }

    public static void Until(Func<bool> done, int seconds = 30)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.Elapsed.TotalSeconds > seconds)
                throw new TimeoutException();
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Runs open, which shows modal windows on this thread; each step gets the topmost modal
    /// window once it is another than the last step's, and must close it or open one more.
    /// </summary>
    public static void Answer(Action open, params Action<Form>[] steps)
    {
        Form last = null;
        int next = 0;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (dlg == null || dlg == last || next == steps.Length)
                return;
            last = dlg;
            // Posted, so that a window the step opens runs outside this tick.
            Action<Form> step = steps[next++];
            dlg.BeginInvoke(new MethodInvoker(() => step(dlg)));
        };
        timer.Start();
        open();
        timer.Stop();
        Assert.Equal(steps.Length, next);
    }

    /// <summary>
    /// A step that clicks the window's button with this text.
    /// </summary>
    public static Action<Form> Button(string text)
    {
        return dlg => Controls(dlg).OfType<Button>().First(b => b.Text == text).PerformClick();
    }

    public static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control inner in Controls(c))
                yield return inner;
        }
    }

    /// <summary>
    /// The text of the first TextBox of an OutputDlg or SolutionsDlg, which is then closed.
    /// </summary>
    public static string ReadAndClose(Form dlg)
    {
        string text = dlg.Controls.OfType<TextBox>().First().Text;
        dlg.Close();
        return text;
    }

    /// <summary>
    /// Waits for the result window that a finished solve shows, reads it and closes it.
    /// </summary>
    public static string Result()
    {
        string text = null;
        Answer(() => Until(() => text != null), dlg => text = ReadAndClose(dlg));
        return text;
    }

    /// <summary>
    /// Edits a data cell (row and column as Form1 counts them, -1 for a header) as the user
    /// does: starts editing, types the text and leaves the cell.
    /// </summary>
    public static void Type(TableControl.TableControl table, int row, int col, string value)
    {
        DataGridView grid = table.Controls.OfType<DataGridView>().First();
        grid.CurrentCell = grid[col + 1, row + 1];
        grid.BeginEdit(true);
        grid.EditingControl.Text = value;
        grid.EndEdit();
    }
}
