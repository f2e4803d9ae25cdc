/*
 * Hosts the main window of a linear-programming editor that keeps one problem in two forms: a grid
 * (TableControl) and a text console where each line is a constraint such as 2{x}+{y}<=10 or an
 * objective ending in ->min or ->max. Console lines go through ParseAll and ParseLine into
 * per-line coefficient maps, which BuildMatrixes turns into a Matrixes object whose rows all read
 * A·x <= B and whose objective is minimised; buildMatrixesFromTable reads the grid into the same
 * shape. These matrices feed the preview dialogs, both sync directions, and runSimplex or
 * runInteger, which run the LinearProgramming solver on a worker thread. Its AlgorithmFinished
 * event returns through algFinished to the window thread, which reads the mms field saved at
 * launch. The thread field keeps solves one at a time and blocks closing while one runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TableControl;
using System.IO;
using LinearProgramming;
using System.Text.RegularExpressions;
using EasyProtection.Module;
using System.Diagnostics;

namespace Simplex
{
    public class Form1 : Form
    {
        /// <summary>
        /// Exception type with only a parameterless constructor; it carries no message or data of
        /// its own.
        /// </summary>
        public class ConvertException : Exception
        {
            public ConvertException() { }
        }

        /// <summary>
        /// Background colours for the grid regions: constraint row headers, variable column
        /// headers, the objective row [C], the sign column and the right-hand-side column [B].
        /// tableControl1_tableCreated applies them again after every structural change.
        /// </summary>
        Color colEquation = Color.Transparent;
        Color colVariable = Color.Transparent;
        Color colFC = Color.FromArgb(207, 220, 235);
        Color colSigns = Color.WhiteSmoke;
        Color colRHS = Color.FromArgb(189, 238, 140);

        /// <summary>
        /// Worker running the solver. While it is alive, runSimplex and runInteger return without
        /// starting another solve and Form1_FormClosing cancels closing.
        /// </summary>
        Thread thread = null;

        /// <summary>
        /// Matrices of the latest solve, set before the worker starts and read back by algFinished
        /// to print them beside the result.
        /// </summary>
        Matrixes mms = null;

        public Form1()
        {
            InitializeComponent();
            text.NumberLabel = numberLabel1;
            // Index 0 puts helpList first among panel1's children, in front of the editor, so the
            // pop-up list is drawn over the text rather than under it.
            panel1.Controls.SetChildIndex(helpList, 0);

            // Syncs the zoom combo with the editor: the combo is still empty, so the parse fails
            // and the catch writes the current zoom, "100%" for a zoom factor of 1.
            toolStripComboBox1_Validated(null, null);

            // Fills the font combo with every installed family name, then selects the editor's
            // current family.
            foreach (FontFamily ff in FontFamily.Families)
            {
                toolStripComboBox2.Items.Add(ff.Name);
            }

            toolStripComboBox2.SelectedItem = text.Font.FontFamily.Name;

            try
            {
                // Three quoted arguments separated by spaces: a program name, this assembly's
                // version and a web address.
                string param = "\"mSimplex\"  \""+Assembly.GetExecutingAssembly().GetName().Version.ToString()+"\"  \"http://ixsarex.example/Aktualizacje/\" ";
                
                // Starts an updater executable from the application directory; any failure, such
                // as the file being absent, is swallowed so the window still opens.
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "mSimplex-Updater.exe", param);
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Attached to both the table control's and the form's Load events, so it can run more than
        /// once; each run calls createTable(2, 3) again.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            tableControl1.RowSupplyWidth = 1;
            tableControl1.ColDemandHeight = 1;
            // Two rows and three columns give one constraint row plus the objective row, and one
            // variable column plus the sign and [B] columns, the layout every other method
            // assumes: last row is the objective, last two columns are sign and right-hand side.
            tableControl1.createTable(2, 3,new int[]{});
            tableControl1.CellEnforceDigit = false;

            tableControl1.Refresh_ = true;

        }

        /// <summary>
        /// Rebuilds the variable combo from the headers of the variable columns (all but the last
        /// two). Empty headers become "" so combo positions match column indexes; with no items,
        /// SelectedIndex = 0 throws and the catch leaves the combo empty.
        /// </summary>
        private void refresh_varscombo()
        {
            try
            {
                toolStripComboBox3.Items.Clear();
                for (int i = 0; i < tableControl1.ColumnsCount - 2; i++)
                {
                    if (tableControl1.getColValue(i) != null)
                        toolStripComboBox3.Items.Add(tableControl1.getColValue(i));
                    else toolStripComboBox3.Items.Add("");
                }
                toolStripComboBox3.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same as refresh_varscombo for the constraint rows: every row but the objective one, so
        /// the combo lists headers such as "[1]" and "[2]".
        /// </summary>
        private void refresh_boundscombo()
        {
            try
            {
                toolStripComboBox4.Items.Clear();
                for (int i = 0; i < tableControl1.RowsCount - 1; i++)
                {
                    if (tableControl1.getRowValue(i) != null)
                        toolStripComboBox4.Items.Add(tableControl1.getRowValue(i));
                    else toolStripComboBox4.Items.Add("");
                }
                toolStripComboBox4.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds matrices from the text and starts the simplex solver on a separate thread. Every
        /// row gets the same restriction value, since BuildMatrixes produces rows of a single form.
        /// mms is kept in a field so algFinished can print it. Text with no constraints gives an
        /// array with no rows, which the solver takes. While a solve runs, no other is started.
        /// </summary>
        private void runSimplex()
        {
            if (thread != null && thread.IsAlive)
                return;

            mms = BuildMatrixes();

            sbyte[] restrictions = new sbyte[mms.A.Count];
            double[] b = new double[mms.B.Count];

            // The solver takes a rectangular array, so the jagged rows are copied in; each row has
            // NumOfVariables entries because BuildMatrixes sizes them that way.
            double[,] A = new double[mms.A.Count,mms.NumOfVariables];
            
            for (int i =0; i < mms.A.Count; i++)
            {
                for (int j = 0; j < mms.A[0].Length; j++)
                {
                    A[i, j] = mms.A[i][j];
                }
                restrictions[i] = 1;
                b[i] = mms.B[i];
            }

            LinearProgramming.LinearProgramming lp = new LinearProgramming.LinearProgramming(A, restrictions, b, mms.C, -1);
            
            // Subscribed before the thread starts, so completion raised on the worker always
            // reaches algFinished.
            lp.AlgorithmFinished += new EventHandler(algFinished);
            lp.Save = true; 

            // Running on a new thread keeps the window responsive; the abort button is enabled
            // here and disabled again in algFinished.
            thread = new Thread(lp.EvaluateSimplexThreadFunction);
            toolStripStatusLabel1.Text = "Trwa rozwiązywanie problemu metodą Simplex...";
            toolStripButton15.Enabled = true;
            thread.Start();
            
        }

        /// <summary>
        /// Same preparation as runSimplex, but the worker runs the solver's integer-programming
        /// entry point; the result returns through the same algFinished and the same mms field.
        /// </summary>
        private void runInteger()
        {
            if (thread != null && thread.IsAlive)
                return;

            mms = BuildMatrixes();
            
            sbyte[] restrictions = new sbyte[mms.A.Count];
            double[] b = new double[mms.B.Count];
            
            double[,] A = new double[mms.A.Count,mms.NumOfVariables];
            
            for (int i =0; i < mms.A.Count; i++)
            {
                for (int j = 0; j < mms.NumOfVariables; j++)
                {
                    A[i, j] = mms.A[i][j];
                }
                restrictions[i] = 1;
                b[i] = mms.B[i];
            }

            LinearProgramming.LinearProgramming lp = new LinearProgramming.LinearProgramming(A, restrictions, b, mms.C, -1);
            
            lp.AlgorithmFinished += new EventHandler(algFinished);
            lp.Save = true; 

            thread = new Thread(lp.EvaluateIntProgrammingBABThreadFunction);
            toolStripStatusLabel1.Text = "Trwa rozwiązywanie problemu w zbiorze liczb całkowitych...";
            toolStripButton15.Enabled = true;
            thread.Start();
        }

        /// <summary>
        /// Signature for SetStatusText, so the status label can be set through Invoke from a thread
        /// other than the window's.
        /// </summary>
        public delegate void SetStatusTextCallBack(string t);

        public void SetStatusText(string t)
        {
            toolStripStatusLabel1.Text = t;
        }

        /// <summary>
        /// Runs when the solver reports completion. Raised on the solver thread, it passes itself
        /// through Invoke, so the matrix text and the result dialog are made and shown on the
        /// window's thread. A null Solution shows only the error message.
        /// </summary>
        private void algFinished(object sender, EventArgs args)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(algFinished), sender, args);
                return;
            }

            // After the re-invoke above this runs on the window thread, so the status text is set
            // directly back to "...".
            if (statusStrip1.InvokeRequired)
            {
                SetStatusTextCallBack d = new SetStatusTextCallBack(SetStatusText);
                Invoke(d, "...");
            }
            else
            {
                toolStripStatusLabel1.Text = "...";
            }

            // The solve is over, so the abort button is switched off until the next run enables
            // it.
            toolStripButton15.Enabled = false;

            // mms is the field filled by runSimplex or runInteger just before the worker started;
            // no other code writes it meanwhile, since a second solve cannot start.
            string matrixesText = prepareAllMatrixesText(mms);

            // sender is the solver instance that raised the event, so its Solution, Solutions and
            // ErrorMessage belong to this run.
            LinearProgramming.LinearProgramming lp = (LinearProgramming.LinearProgramming)sender;
            double[] solution = (double[])lp.Solution;

            if (solution != null)
            {
                SolutionsDlg sDlg = new SolutionsDlg(matrixesText, solution, lp.Solutions, lp.ErrorMessage);
                sDlg.ShowDialog();
            }
            else
            {
                SolutionsDlg sDlg = new SolutionsDlg(matrixesText, null, null, lp.ErrorMessage);
                sDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Any cell edit may change a header, so both combos are rebuilt.
        /// </summary>
        private void tableControl1_cellValueChanged(object sender, TableControl.CellEventArgs args)
        {
            refresh_varscombo();
            refresh_boundscombo();
        }

        /// <summary>
        /// Checks an edit before the control stores it; args.Cancel = true rejects it. Sign cells
        /// of constraint rows accept only "&lt;=", "&gt;=" or "=", the bottom-right cell only "min"
        /// or "max", and the objective row's sign cell (the locked "-&gt;") passes unchecked.
        /// </summary>
        private void tableControl1_cellValueChanging(object sender, TableControl.CellEventArgsIng args)
        {
            double a = 0;

            if (args.Column == tableControl1.ColumnsCount - 2)
            {
                if (args.Row != tableControl1.RowsCount - 1 &&
                     (args.ValueString != "<=" && args.ValueString != ">=" && args.ValueString != "="))
                    args.Cancel = true;
            }
            else
            {
                if (args.Column == tableControl1.ColumnsCount - 1 && args.Row == tableControl1.RowsCount - 1)
                {
                    if (args.ValueString != "min" && args.ValueString != "max")
                        args.Cancel = true;

                }
                else
                {
                    if (!(args.Column == tableControl1.ColumnsCount - 2 &&
                       (args.Row == tableControl1.RowsCount - 1 || args.Column == tableControl1.ColumnsCount - 1)))
                    {
                        // Every other cell must parse as a double in the current culture, so
                        // whether "3,5" or "3.5" is accepted depends on the system settings.
                        if (!Double.TryParse(args.ValueString, out a))
                            args.Cancel = true;

                    }
                }
            }
        }

        /// <summary>
        /// Restyles the whole grid and renumbers constraint headers. The control raises it after
        /// createTable, and the add and delete handlers call it directly, because inserting or
        /// removing rows and columns moves the sign, [B] and objective positions.
        /// </summary>
        private void tableControl1_tableCreated(object sender, EventArgs e)
        {
            for (int i = 0; i < tableControl1.ColumnsCount - 2; i++)
            {
                // Variable column headers get their colour; the objective row cells beneath them
                // are tinted as well.
                tableControl1.setCellColor(-1, i, colVariable);
                tableControl1.setCellColor(tableControl1.RowsCount - 1, i, colFC);

            }

            tableControl1.setCellColor(tableControl1.RowsCount - 1, tableControl1.ColumnsCount - 2, colFC);
            tableControl1.setCellColor(tableControl1.RowsCount - 1, tableControl1.ColumnsCount - 1, colFC);

            for (int i = 0; i < tableControl1.RowsCount - 1; i++)
            {
                tableControl1.setAllowCellEdit(i, -1, true);
                tableControl1.setCellColor(i, -1, colEquation);
                // Headers are rebuilt from position, so they always run [1]..[n] in current order;
                // after a deletion the next row takes the freed name. Editing is switched on just
                // for this write and off right after, leaving the header read-only.
                tableControl1.setRowValue(i, "[" + (i + 1).ToString() + "]");

                tableControl1.setAllowCellEdit(i, -1, false);
                tableControl1.setCellColor(i, tableControl1.ColumnsCount - 2, colSigns);
                tableControl1.setCellColor(i, tableControl1.ColumnsCount - 1, colRHS);


            }

            tableControl1.setCellColor(-1, tableControl1.ColumnsCount - 2, colSigns);

            tableControl1.setColValue(tableControl1.ColumnsCount - 1, "[B]");
            tableControl1.setColValue(tableControl1.ColumnsCount - 2, "Znaki");
            tableControl1.setRowValue(tableControl1.RowsCount - 1, "[C]");


            // Header cells of the sign and [B] columns and of the objective row are made
            // read-only.
            tableControl1.setAllowCellEdit(-1, tableControl1.ColumnsCount - 1, false);
            tableControl1.setAllowCellEdit(-1, tableControl1.ColumnsCount - 2, false);
            tableControl1.setAllowCellEdit(tableControl1.RowsCount - 1, -1, false);

            tableControl1.setCellColor(-1, tableControl1.ColumnsCount - 1, colRHS);
            tableControl1.setCellColor(tableControl1.RowsCount - 1, -1, colFC);

            // The objective row's sign cell holds a fixed "->" and is locked against edits.
            tableControl1.setCellValue(tableControl1.RowsCount - 1, tableControl1.ColumnsCount - 2, "->");

            tableControl1.setAllowCellEdit(tableControl1.RowsCount - 1, tableControl1.ColumnsCount - 2, false);

            refresh_varscombo();
            refresh_boundscombo();

        }

        /// <summary>
        /// Writes the list's visibility and location into the window title.
        /// </summary>
        private void helpList_VisibleChanged(object sender, EventArgs e)
        {
            if (helpList.Visible)
                this.Text = "Visible "+helpList.Location.ToString();
            else
                this.Text = "NonVisible"+helpList.Location.ToString();
        }

        /// <summary>
        /// Rebuilds the grid from matrices: each row of A with its B value and "&lt;=", since every
        /// row is already in that form, then C in the last row marked "min", since a max objective
        /// was negated during parsing. With no constraint rows, ms.A[0] throws and the caller
        /// reports a conversion error.
        /// </summary>
        private void buildTableFromMatrixes(Matrixes ms)
        {
            int cols = ms.A[0].Length;
            int rows = ms.A.Count;
            tableControl1.Refresh_ = false;

            // Example: 2 constraints over 3 variables give createTable(3, 5): rows 0-1
            // constraints, row 2 objective; columns 0-2 variables, 3 sign, 4 [B].
            tableControl1.createTable(1 + rows, 2 + cols,new int[]{});

            for (int i = 0; i < ms.A.Count; i++)
            {
                for (int j = 0; j < ms.A[i].Length; j++)
                {
                    tableControl1.setCellValue(i, j, ms.A[i][j].ToString());
                }

                tableControl1.setCellValue(i, 2 + cols - 1, ms.B[i].ToString());
                tableControl1.setCellValue(i, 2 + cols - 2, "<=");

            }

            for (int j = 0; j < cols; j++)
            {
                tableControl1.setCellValue(1 + rows - 1, j, ms.C[j].ToString());
                // Column headers take the variable names, which come without braces from the
                // parser.
                tableControl1.setColValue(j, ms.variables[j]);
            }
            tableControl1.setCellValue(1 + rows - 1, 2 + cols - 1, "min");

            tableControl1.Refresh_ = true;
        }

        /// <summary>
        /// Reads the grid into all-"&lt;=" matrices, the same shape BuildMatrixes builds from the
        /// console text. Empty sign cells skip a row; the bottom-right "max" is turned into a
        /// minimisation.
        /// </summary>
        private Matrixes buildMatrixesFromTable()
        {
            int cols = tableControl1.ColumnsCount;
            int rows = tableControl1.RowsCount;

            Matrixes ms = new Matrixes(cols - 2);

            ms.variables = new List<string>();

            List<double> C = new List<double>();
            List<double> A = new List<double>();
            List<double> Acpy = new List<double>();

            // Variable names and objective coefficients come from every column left of the sign
            // column.
            for (int j = 0; j < cols - 2; j++)
            {
                ms.variables.Add(tableControl1.getColValue(j));
                C.Add(Convert.ToDouble(tableControl1.getCellValue(rows - 1, j)));
            }

            ms.C = C.ToArray();
            string sign = "";

            for (int i = 0; i < rows - 1; i++)
            {
                // A and Acpy are reused for every row; ToArray copies them before they are cleared
                // again.
                A.Clear();
                Acpy.Clear();
                sign = tableControl1.getCellValue(i, cols - 2);
                // A row whose sign is still empty adds to neither A nor B.
                if (string.IsNullOrEmpty(sign))
                    continue;
                for (int j = 0; j < cols - 2; j++)
                {
                    // A ">=" row is negated into "<=" form: x + 2y >= 4 becomes -x - 2y <= -4.
                    if (sign == "<=")
                        A.Add(Convert.ToDouble(tableControl1.getCellValue(i, j)));
                    else if (sign == ">=")
                        A.Add(-Convert.ToDouble(tableControl1.getCellValue(i, j)));
                    else if (sign == "=")
                    {
                        // An "=" row becomes two rows, the original and its negation: x = 3 gives
                        // x <= 3 and -x <= -3, in that order. Acpy is filled only here.
                        A.Add(Convert.ToDouble(tableControl1.getCellValue(i, j)));
                        Acpy.Add(-Convert.ToDouble(tableControl1.getCellValue(i, j)));
                    }
                }

                ms.A.Add(A.ToArray());

                if (Acpy.Count > 0) ms.A.Add(Acpy.ToArray());

                // B entries are added in the same order and with the same signs as the rows just
                // added, keeping A and B index-aligned.
                if (sign == "<=")
                    ms.B.Add(Convert.ToDouble(tableControl1.getCellValue(i, cols - 1)));
                else if (sign == ">=")
                    ms.B.Add(-Convert.ToDouble(tableControl1.getCellValue(i, cols - 1)));
                else if (sign == "=")
                {
                    ms.B.Add(Convert.ToDouble(tableControl1.getCellValue(i, cols - 1)));
                    ms.B.Add(-Convert.ToDouble(tableControl1.getCellValue(i, cols - 1)));
                }
            }

            // max f is solved as min -f, so C is negated here, matching the factor -1 ParseLine
            // applies to "->max".
            if (tableControl1.getCellValue(rows - 1, cols - 1) == "max")
            {
                for (int j = 0; j < ms.C.Length; j++)
                {
                    ms.C[j] *= -1;
                }
            }

            return ms;
        }
        
        #region HELPLIST and text functionalities

        /// <summary>
        /// FindWord return word where caret is placed and position of start and end of the word
        /// </summary>
        /// <param name="line"> line</param>
        /// <param name="beg">position oh beginnig of the word</param>
        /// <param name="end">position of end of the word</param>
        private bool FindWord(out int line,out int beg,out int end)
        {
            end = beg = line = 0;

            if (text.Lines.Length == 0) 
                return false;

            // Line of the caret, counted from 0.
            line = text.GetLineFromCharIndex(text.SelectionStart);
            end =text.SelectionStart;

            for (int i=0;i<line;i++)
            {
                end = end - (text.Lines[i].Length + 1);
            }
            
            if (text.Lines[line].Length == 0) 
                return false;

            // A caret at the start of its line has no word before it.
            if (end == 0) 
                return false;

            // The word runs from the nearest '{' before the caret up to the caret, so for "{x"
            // with the caret at 2, beg is 0; with no '{' there is no word.
            beg = text.Lines[line].LastIndexOf('{',end-1);
            
            if (beg < 0) return false;
            
            return true;
        }

        private void text_TextChanged(object sender, EventArgs e)
        {
            // Clear list

            helpList.Items.Clear();

            // Get variables form text and insert to helplist

            List<string> list = BuildVariables();

            // BuildVariables keeps repeated names, so each is added to the list once.
            foreach (string s in list)
            {
                if (!helpList.Items.Contains(s))
                    helpList.Items.Add(s);
            }

            // If there is more than one character selected then don't do anything

            if (text.SelectionType != RichTextBoxSelectionTypes.Empty)
                return;
            
            // Get the text of the clicked lined and color the background of this line

            int line,beg,end;
            // Only the line index is used here; the word search result is ignored.
            FindWord(out line, out beg, out end);
        
            Color origColor = Color.Transparent;
        
            try
            {
                // Each edit test-parses the caret's line: a parse failure paints it yellow,
                // success clears its background, so invalid lines show while typing.
                ParseLine(text.Lines[line]);
            }
            catch (Exception)
            {
                origColor = Color.Yellow;
            }

            // The caret position is saved before the line is selected for colouring, and restored
            // afterwards. A colour is set only on a non-empty selection: Mono gives an empty
            // selection's colour to the whole text.
            int selectionIndex = text.SelectionStart;
            
            // Absolute index of the line's first character: the lengths of the earlier lines plus
            // one newline each.
            beg = 0;
        
            for (int i = 0; i < line; i++)
            {
                beg += text.Lines[i].Length + 1;
            }
        
            text.SelectionStart = beg;
            
            try
            {
                text.SelectionLength = text.Lines[line].Length;
            }
            catch (Exception){}
            
            if (text.SelectionLength > 0)
                text.SelectionBackColor = origColor;
            
            text.SelectionStart = selectionIndex;
            text.SelectionLength = 0;

            // Show the helplist

            if (!FindWord(out line, out beg, out end)) 
                return;
            
            // The partial word from '{' to the caret, for example "{x".
            string s1 = text.Lines[line].Substring(beg, end - beg);

            helpList.Visible = false;

            if (s1 != "")
            {
                bool found = false;
                // The first list item, in list order, that starts with the partial word is
                // selected; if none does, the list stays hidden.
                foreach (string s in helpList.Items)
                {
                    if (s.StartsWith(s1))
                    {
                        helpList.SelectedItem = s;
                        found = true; break;
                    }

                }
                if (found)
                {
                    helpList.Visible = true;
                    // Places the list just below and right of the caret. If it would cross the
                    // right edge it is shifted left: caret at X 400 gives 445, and with widths 110
                    // and 443 it moves by 445 + 110 - 443 + 3 = 115 to 330. If it would cross the
                    // bottom it goes above the line.
                    Point point = text.GetPositionFromCharIndex(text.SelectionStart);
                    point.X += text.Location.X + 5;
                    if (point.X + helpList.Width >= text.Width)
                        point.X -= (point.X + helpList.Width - text.Width) + 3;

                    point.Y += text.Location.Y + (int)text.Font.GetHeight() + 3;
                    if (point.Y + helpList.Height >= text.Height)
                        point.Y -= helpList.Height + (int)text.Font.GetHeight() + 3;

                    helpList.Location = point;
                }
            }

        }

        /// <summary>
        /// Colours every match of re in the editor's whole text with col, then restores the caret
        /// and the selection colour that were current before.
        /// </summary>
        private void SetColor(Color col, Regex re)
        {

            // Get current standard values

            Color origColor = text.SelectionColor;
            int beginIndex = text.SelectionStart;

            // Get matches of the regualr expression

            MatchCollection m = re.Matches(text.Text);

            // Color each match

            foreach (Match mt in m)
            {
                // Match.Length serves as the selection length.
                int startIndex = mt.Index;
                int stopIndex = mt.Length;

                text.SelectionStart = startIndex;
                text.SelectionLength = stopIndex;

                text.SelectionColor = col;
            }

            // Restore standard values

            text.SelectionLength = 0;
            text.SelectionStart = beginIndex;
            text.SelectionColor = origColor;

        }

        private void InsertFromHelpList()
        {
            try
            {
                int l, be, en;
                FindWord(out l, out be, out en);

                // FindWord returns column offsets, so the lengths of the earlier lines plus
                // newlines are added to get absolute indexes: "{x" on the second line after "ab"
                // gives be 3 and en 5.
                for (int i = 0; i < l; i++)
                {
                    be += text.Lines[i].Length + 1;
                    en += text.Lines[i].Length + 1;

                }

                string s = helpList.SelectedItem as string;

                // The partial word between be and en is replaced with the selected name, so "{x"
                // becomes "{x}"; the caret is then placed after the inserted name.
                text.Text = text.Text.Remove(be, en - be).Insert(be, s);
                text.SelectionStart = be + s.Length;
                helpList.Visible = false;
                // Rerun so highlighting and the list reflect the new text. Any failure in this
                // method is swallowed.
                text_TextChanged(null, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Acts only while the list is shown: Escape hides it, Enter inserts the
        /// selected name, and Up and Down move within the list bounds.
        /// </summary>
        private void text_KeyDown(object sender, KeyEventArgs e)
        {
            if (helpList.Visible)
            {
                if (e.KeyCode == Keys.Escape)
                    helpList.Visible = false;

                // Enter is marked handled and suppressed so choosing a name does not also insert a
                // line break.
                if (e.KeyCode == Keys.Enter)
                {
                    InsertFromHelpList();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else
                    if (e.KeyCode == Keys.Down)
                    {
                        if (helpList.SelectedIndex < helpList.Items.Count - 1)
                            helpList.SelectedIndex++;

                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (helpList.SelectedIndex > 0)
                            helpList.SelectedIndex--;

                        e.Handled = true;
                    }

            }
        }

        /// <summary>
        /// Hands focus back to the editor whenever the list receives it, so typing continues in the
        /// text.
        /// </summary>
        private void helpList_Enter(object sender, EventArgs e)
        {
            text.Focus();
        }
        #endregion

        #region ========= PARSER ============

        /// <summary>
        /// Expression tree node. A non-empty value is leaf text not yet parsed; "" marks an
        /// operator node or a leaf already converted. op 'x' means no operator, variable is a name
        /// without braces, and numericValue is the leaf's coefficient (1 for a bare variable).
        /// </summary>
        private class Node
        {
            public string value;
            public string variable;
            public double? numericValue;
            public char op;
            public Node left;
            public Node right;

            public Node(string s)
            {
                value = s;
                op = 'x';
                variable = null;
                numericValue = null;
            }

            public Node() : this("") { }

        }

        /// <summary>
        /// Splits input at the operators in ops that lie outside parentheses, building a
        /// left-leaning chain: "a+b-c" becomes ((a + b) - c). A leading "-{x}" gives an empty first
        /// leaf that later contributes nothing, so the minus applies to {x} alone.
        /// </summary>
        private Node Parse1(string input, string ops)
        {
            Node r = null;
            Node n;
            int cnt = 0;
            int last = -1;

            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == '(')
                {
                    cnt++;
                    continue;
                }

                if (input[i] == ')')
                {
                    cnt--;
                    // More ')' than '(' so far is an error; cnt tracks depth so operators inside
                    // parentheses are left for later passes.
                    if (cnt < 0) throw new InvalidExpressionException("Niesparowane ()");
                    continue;
                }

                if (cnt != 0)
                    continue;


                if (ops.IndexOf(input[i]) != -1)
                {
                    // Each new operator takes the tree built so far as its left side and the text
                    // since the previous operator as its right side.
                    if (last != -1)
                    {
                        n = new Node();
                        n.op = input[last];
                        n.left = r;
                        n.right = new Node(input.Substring(last + 1, i - last - 1));
                        r = n;
                    }
                    else
                        r = new Node(input.Substring(0, i));

                    last = i;
                }

            }

            // The text after the last operator closes the chain; with no operator the whole input
            // stays one leaf.
            if (last != -1)
            {
                n = new Node();
                n.op = input[last];
                n.left = r;
                n.right = new Node(input.Substring(last + 1));
                r = n;

            }
            else
                r = new Node(input);

            return r;
        }

        /// <summary>
        /// Applies the split to every leaf that still holds text, replacing the leaf with its
        /// subtree; operator nodes are only recursed into.
        /// </summary>
        private Node Parse1(Node r, string ops)
        {
            if (r.value != "")
                r = Parse1(r.value, ops);
            else
            {
                if (r.left != null) r.left = Parse1(r.left, ops);
                if (r.right != null) r.right = Parse1(r.right, ops);
            }

            return r;
        }

        /// <summary>
        /// Strips one pair of outer parentheses from each text leaf and reports whether any were
        /// stripped, so Parse splits again: "(10)" becomes "10", and "((a))" needs two passes.
        /// </summary>
        private bool Parse2(Node root)
        {
            bool stat = false;

            if (root.value != "")
            {
                if (root.value[0] == '(')
                {
                    if (root.value[root.value.Length - 1] != ')')
                        throw new InvalidExpressionException("'" + root.value + "' ma problem z nawiasami");

                    root.value = root.value.Substring(1, root.value.Length - 2);
                    stat = true;
                }
            }
            else
            {
                if (root.left != null) stat |= Parse2(root.left);
                if (root.right != null) stat |= Parse2(root.right);
            }

            return stat;
        }

        private void Parse3(Node root)
        {
            if (root.value != "")
            {
                if (root.value[0] == '{')
                {
                    if (root.value[root.value.Length - 1] != '}')
                        throw new InvalidExpressionException("Niekompletna zmienna");

                    root.variable = root.value.Substring(1, root.value.Length - 2);
                    root.numericValue = 1;
                }
                else
                    root.numericValue = System.Convert.ToDouble(root.value);

                root.value = "";

            }
            else
            {
                if (root.left != null) Parse3(root.left);
                if (root.right != null) Parse3(root.right);
            }

        }

        /// <summary>
        /// Multiplies the coefficient of every leaf under root by value: (x + 3) scaled by 2 gives
        /// leaves 2x and 6.
        /// </summary>
        private void Multiply(Node root, double value)
        {
            if (root.left == null && root.right == null)
            {
                root.numericValue *= value;
            }
            else
            {
                if (root.left != null) Multiply(root.left, value);
                if (root.right != null) Multiply(root.right, value);
            }
        }

        /// <summary>
        /// Resolves '*' nodes bottom-up. A number on either side is pushed into every leaf of the
        /// other factor and its own child is removed, so "2*({x}+3)" and "({x}+3)*2" end as
        /// 2{x} + 6. Division and a product of two variables are both rejected.
        /// </summary>
        private void Fold1(Node root)
        {
            if (root.op == '/')
                throw new NotImplementedException("/");

            if (root.left != null) Fold1(root.left);
            if (root.right != null) Fold1(root.right);

            if (root.op == '*')
            {
                Node number = root.left, other = root.right;
                if (number.variable != null || number.numericValue == null)
                {
                    number = root.right;
                    other = root.left;
                }
                if (number.variable != null || number.numericValue == null)
                    throw new NotSupportedException("Mnożenie zmiennych");
                root.left = null;
                root.right = other;
                Multiply(other, number.numericValue.Value);
            }

        }

        /// <summary>
        /// Replaces every node that has exactly one child with that child, children first, so the
        /// '*' nodes Fold1 emptied on the left drop out of the tree.
        /// </summary>
        private Node Fold2(Node root)
        {
            if (root.left != null) root.left = Fold2(root.left);
            if (root.right != null) root.right = Fold2(root.right);

            if (root.left == null && root.right != null)
                return root.right;
            if (root.left != null && root.right == null)
                return root.left;

            return root;
        }

        /// <summary>
        /// Coefficient per variable name; the key "no_var" holds the constant term.
        /// </summary>
        private class LineValues : Dictionary<string, double> { };

        /// <summary>
        /// Adds each leaf's coefficient into d, negated when sub is set. sub flips on the right
        /// side of every '-' and passes down, so "{a}-({b}-{c})" gives a 1, b -1, c 1. Leaves with
        /// no numericValue, such as the empty one from a leading minus, add nothing.
        /// </summary>
        private void Fold3(Node root, Dictionary<string, double> d, bool sub)
        {

            if (root.numericValue != null)
            {
                string v = (root.variable != null) ? root.variable : "no_var";

                if (!d.ContainsKey(v)) d.Add(v, 0);

                d[v] += ((sub) ? -1 : 1) * root.numericValue.Value;
            }
            else
            {
                if (root.left != null) Fold3(root.left, d, sub);

                if (root.op == '-')
                    sub = !sub;


                if (root.right != null) Fold3(root.right, d, sub);
            }

        }

        /// <summary>
        /// Converts one expression into coefficients. Example: "2{x}+{y}-(10)" becomes
        /// "2*{x}+{y}-(10)", is split into ((2*{x} + {y}) - 10), and folds to x 2, y 1, no_var -10.
        /// </summary>
        private LineValues Parse(String input)
        {
            Node T;
            // Implicit multiplication: a digit followed by '(' or '{' gets a '*', so "2{x}"
            // becomes "2*{x}" and "3(" becomes "3*(".
            input = Regex.Replace(input, @"([0-9])([({])", "$1*$2");
            // The mirrored case: "{x}2" becomes "{x}*2" and ")4" becomes ")*4".
            input = Regex.Replace(input, @"([)}])([0-9])", "$1*$2");

            // Remove spaces

            input = Regex.Replace(input, @" +", "");

            // Create first node, containing all input

            T = new Node(input);

            // Parse input

            do
            {
                T = Parse1(T, "+-");
                T = Parse1(T, "*/");
            }
            while (Parse2(T));

            // Folding operations

            Parse3(T);

            Fold1(T);

            // Folding and transforming

            LineValues result = new LineValues();

            T = Fold2(T);

            Fold3(T, result, false);

            return result;
        }

        /// <summary>
        /// Formats one term: 0 gives "", 1 gives "+{x}", -1 gives "-{x}", 2.5 gives "+2.5{x}" and
        /// -3 gives "-3{x}". Callers drop a leading '+'.
        /// </summary>
        private string BuildVariable(string s, double val)
        {
            string R;

            if (val == 0)
                return "";
            if (val > 0) R = "+";
            else R = "";
            if (val != 1)
                if (val == -1) R += "-";
                else R += val.ToString();

            R += "{" + s + "}";

            return R;
        }

        /// <summary>
        /// Joins the terms of every entry in enumeration order and drops a leading '+', so x 1 and
        /// y -2 give "{x}-2{y}".
        /// </summary>
        private string Build(LineValues d)
        {
            string R = "";

            foreach (string s in d.Keys)
                R += BuildVariable(s, d[s]);
            if (R[0] != '+') return R;

            return R.Substring(1);
        }

        /// <summary>
        /// Inequation marks a constraint row, Target the objective.
        /// </summary>
        enum LineType { Inequation, Target }

        /// <summary>
        /// One normalised row: coefficients plus whether it is a constraint or the objective.
        /// </summary>
        private class Line
        {
            public LineValues values;
            public LineType type;

            public Line(LineValues _v, LineType _t)
            {
                values = _v;
                type = _t;
            }
        }

        private class Lines : List<Line> { }

        /// <summary>
        /// Turns one console line into rows in the form values &lt;= 0 (constant under "no_var") or
        /// into a target row. A line with "-&gt;" is an objective; otherwise the first '=' marks
        /// "&lt;=", "&gt;=" or "=", and anything else throws.
        /// </summary>
        private Lines ParseLine(string s)
        {
            int pos;
            LineValues result;
            LineType tp;
            double factor = 1;

            string left;

            // Determine if it is target function and create procedure according to type

            pos = s.IndexOf("->");
            if (pos != -1)
            {
                // The function is the text before "->"; "max" anywhere in the line, in any letter
                // case, sets factor -1.
                left = s.Substring(0, pos);
                if (s.ToLower().IndexOf("max") != -1)
                    factor = -1;

                tp = LineType.Target;
            }
            else
            {
                pos = s.IndexOf('=');
                if (pos == -1) throw new InvalidExpressionException("Brak znaku");
                int end = pos;
                // A '<' or '>' before the '=' makes the operator two characters, so the left side
                // ends one character earlier.
                if (s[pos - 1] == '<' || s[pos - 1] == '>') end--;

                // The right side is moved left inside parentheses so a sum is subtracted whole:
                // "2{x}+{y}<=10" becomes "2{x}+{y}-(10)".
                left = s.Substring(0, end) + "-(" + s.Substring(pos + 1) + ")";

                tp = LineType.Inequation;
            }

            // Transform
            result = Parse(left);

            // Build result

            Lines line = new Lines();

            // Build list of variable names for possible processing

            List<string> variables = new List<string>();

            foreach (string v in result.Keys)
                variables.Add(v);

            // If it is a targe function, then multiply all variables by factor
            // This is validated by minimizing (-x)

            if (tp == LineType.Target)
            {
                // A max target is negated for minimising: "3{x}-{y}->max" gives x -3, y 1.
                if (factor != 1)
                {
                    foreach (string v in variables)
                        result[v] *= factor;
                }

                line.Add(new Line(result, tp));
                return line;
            }

            // In inequaltion, it is needed, to inverse sign of variables if there is '>' sign

            if (s[pos - 1] != '<' && s[pos - 1] != '>')
            {
                // A bare '=' adds a negated copy first: "{x}=3" gives x -1, no_var 3 and then x 1,
                // no_var -3, so both x <= 3 and x >= 3 hold.
                LineValues TmpResult = new LineValues();
                foreach (string v in variables)
                    TmpResult[v] = result[v] * -1;
                line.Add(new Line(TmpResult, tp));

            }

            if (s[pos - 1] == '>')
            {
                // A ">=" line is negated into "<=" form: "{x}>=3" gives x -1, no_var 3, that is -x
                // <= -3.
                foreach (string v in variables)
                    result[v] *= -1;
            }

            line.Add(new Line(result, tp));

            return line;

        }

        /// <summary>
        /// Formats a row back to text. It removes "no_var" from l.values, changing the row, and
        /// writes the constant's negation as the right side: x 2, no_var -10 gives "2{x}&lt;=10".
        /// Target rows always end in "-&gt;min".
        /// </summary>
        private string BuildLine(Line l)
        {
            double val = 0;

            if (l.values.ContainsKey("no_var"))
            {
                val = l.values["no_var"];
                l.values.Remove("no_var");
            }

            if (l.type == LineType.Inequation)
                return (Build(l.values) + "<=" + ((-val).ToString()) + Environment.NewLine);
            else
                return (Build(l.values) + "->min" + Environment.NewLine);
        }

        /// <summary>
        /// Parses every non-empty editor line. A failing line is reported with its 1-based number
        /// and left out while the remaining lines still parse, so a solve can go ahead on the rest.
        /// </summary>
        private Lines ParseAll()
        {
            Lines ab = new Lines();

            for (int i = 0; i < text.Lines.Length; i++)
            {
                try
                {
                    if (text.Lines[i] != "")
                    {
                        Lines L = ParseLine(text.Lines[i]);
                        ab.AddRange(L);
                    }
                }
                catch (Exception E)
                {
                    System.Windows.Forms.MessageBox.Show("Błąd podczas parsowania lini nr " + (i + 1) + ": " + E.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return ab;
        }

        /// <summary>
        /// Collects every {...} token in the editor with its braces; duplicates are kept, so
        /// "{x}+{x}" gives two entries.
        /// </summary>
        private List<string> BuildVariables()
        {
            List<string> R = new List<string>();

            string pattern = @"{[^{}]*}";

            foreach (Match M in Regex.Matches(text.Text, pattern))
            {
                R.Add(M.Value);
            }

            return R;
        }

        /// <summary>
        /// Problem in normalised form: each row of A with the same index in B reads A[i]·x &lt;=
        /// B[i], C is the objective to minimise, and variables names each column.
        /// </summary>
        private class Matrixes
        {
            private int numOfVariables;
            public List<double[]> A = new List<double[]>();
            public List<double> B = new List<double>();
            public double[] C;

            public Matrixes(int n)
            {
                numOfVariables = n;

                // C starts zero-filled, so without a target line every objective coefficient stays
                // 0.
                C = new double[numOfVariables];

            }

            public int NumOfVariables
            {
                get { return numOfVariables; }
            }

            public List<string> variables;
        }

        private Matrixes BuildMatrixes()
        {

            // Pasre all lines

            Lines lines = ParseAll();

            // Prepare variables dictionary to obtain information on number of variables and
            // their names
            
            Dictionary<string, bool> d = new Dictionary<string, bool>();

            // Collects every name used in any line; its enumeration order fixes the column order
            // of A, C and variables.
            foreach (Line l in lines)
            {
                foreach (string s in l.values.Keys)
                {
                    if (!d.ContainsKey(s)) 
                        d[s] = true;
                }
            }

            // The constant term is not a variable, so it gets no column.
            if (d.ContainsKey("no_var")) d.Remove("no_var");

            List<string> vars = new List<string>();

            foreach (string s in d.Keys)
                vars.Add(s);

            Matrixes M = new Matrixes(vars.Count);

            M.variables = vars;

            double[] a;

            for (int i = 0; i < lines.Count; i++)
            {
                Line l = lines[i];

                if (l.type == LineType.Inequation)
                {
                    // The constant goes to B as is and changes sign in the final loop; a row
                    // without one gets 0.
                    if (l.values.ContainsKey("no_var")) M.B.Add(l.values["no_var"]);
                    else M.B.Add(0);

                    // Each row is sized to all variables, with 0 for names that row never
                    // mentions.
                    a = new double[M.NumOfVariables];

                    for (int j = 0; j < vars.Count; j++)
                    {
                        if (l.values.ContainsKey(vars[j]))
                            a[j] = l.values[vars[j]];
                        else
                            a[j] = 0;
                    }

                    M.A.Add(a);
                }
                else
                {
                    // A target line overwrites C, so with several targets the last one wins.
                    for (int j = 0; j < vars.Count; j++)
                    {
                        if (l.values.ContainsKey(vars[j]))
                            M.C[j] = l.values[vars[j]];
                        else
                            M.C[j] = 0;
                    }
                }
            }

            // Rows were built as lhs - rhs <= 0, so negating the constant moves it to the right:
            // "2{x}+{y}<=10" has no_var -10 and ends with B = 10.
            for (int i = 0; i < M.B.Count; i++)
                M.B[i] *= -1;

            return M;
        }
        #endregion

        /// <summary>
        /// Writes values as "{1; 2; 3;}": each is followed by "; " and the final space is cut. An
        /// empty sequence gives "}".
        /// </summary>
        private string WriteMatrix(IEnumerable<double> D)
        {
            string R = "{";
            foreach (double d in D) R += (d.ToString() + "; ");

            return R.Substring(0, R.Length - 1) + "}";
        }

        /// <summary>
        /// Left-pads each value with underscores to max + 1 characters: with max 3, the value 12
        /// becomes "__12".
        /// </summary>
        private string WriteMatrix(IEnumerable<double> D, int max)
        {
            string R = "{";
            string s;
            foreach (double d in D)
            {
                string ss = "".PadRight(max + 1, '_');
                s = d.ToString();
                s = s.Insert(0, ss.Remove(0, s.Length));
                R += s;
            }

            return R.Substring(0, R.Length - 1) + "}";
        }

        /// <summary>
        /// Writes matrices as console text: one "&lt;=" line per row of A and a "-&gt;min" line for
        /// C. Terms with 0 are left out and a leading '+' is dropped, so row [2, 0] with B 10 over
        /// x, y gives "2{x}&lt;=10".
        /// </summary>
        private string BuildFromMatrix(Matrixes m)
        {
            string R = "";
            string eq;

            for (int i = 0; i < m.A.Count; i++)
            {
                eq = "";

                for (int j = 0; j < m.A[i].Length; j++)
                    eq += BuildVariable(m.variables[j], m.A[i][j]);


                eq += ("<=" + m.B[i] + Environment.NewLine);
                if (eq[0] != '+') R += eq;
                else R += eq.Substring(1);

            }

            eq = "";

            for (int i = 0; i < m.C.Length; i++)
                eq += BuildVariable(m.variables[i], m.C[i]);


            eq += ("->min" + Environment.NewLine);

            if (eq[0] != '+') R += eq;
            else R += eq.Substring(1);

            return R;
        }

        private void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            splitContainer1.Invalidate();
        }

        private void toolStripComboBox1_Validated(object sender, EventArgs e)
        {
            // Example: "120%" becomes "120 ", parses to 120 and sets zoom 1.2.
            string s = toolStripComboBox1.Text.Replace('%', ' ');

            try
            {
                float val = float.Parse(s);
                text.ZoomFactor = val / 100;

                // The thrown exception sends every outcome through the catch, which rewrites the
                // combo from the zoom actually applied, "120%" here; unparsable text falls back to
                // the current zoom the same way.
                throw new Exception();
            }
            catch (Exception) { toolStripComboBox1.Text = string.Format("{0}%", text.ZoomFactor*100); }
            finally
            {
                // The line-number label is repainted after every attempt so it matches the new
                // zoom.
                numberLabel1.Invalidate();
            }


        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripComboBox1_Validated(null, null);
        }

        private void toolStripComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the current size; if the font cannot be created, the catch leaves the
                // previous font in place.
                text.Font = new Font(new FontFamily(toolStripComboBox2.Text), text.Font.Size);
            }
            catch (Exception) { }

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Matrixes m = BuildMatrixes();

            string s = "Macierz współczynników przy niewiadomych\n\n";

            // maxlen ends as the length of the longest formatted coefficient in A.
            int maxlen = int.MinValue;

            foreach (double[] doble in m.A)
            {
                foreach (double d in doble)
                {
                    if (d.ToString().Length > maxlen)
                        maxlen = d.ToString().Length;
                }
            }

            // One line per row of A, in the "{a; b;}" form of WriteMatrix.
            foreach (double[] doble in m.A)
            {
                s += WriteMatrix(doble) + Environment.NewLine;
            }

            OutputDlg outp = new OutputDlg(s);
            outp.ShowDialog();

        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Matrixes m = BuildMatrixes();

            string s = "Macierz stałych\n\n";

            // B as a single line, one entry per row of A.
            s += WriteMatrix(m.B) + Environment.NewLine;

            OutputDlg outp = new OutputDlg(s);
            outp.ShowDialog();

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Matrixes m = BuildMatrixes();

            string s = "Macierz funkcji celu\n\n";
            // C as a single line, already negated if the objective was max.
            s += WriteMatrix(m.C) + Environment.NewLine;

            OutputDlg outp = new OutputDlg(s);
            outp.ShowDialog();
        }

        /// <summary>
        /// Text of A, B and C in that order, shown after a solve by algFinished and on demand by
        /// toolStripButton4.
        /// </summary>
        private string prepareAllMatrixesText(Matrixes ms)
        {
            string s = "Macierz współczynników przy niewiadomych\n";

            int maxlen = int.MinValue;

            foreach (double[] doble in ms.A)
            {
                foreach (double d in doble)
                {
                    if (d.ToString().Length > maxlen)
                        maxlen = d.ToString().Length;
                }
            }

            foreach (double[] doble in ms.A)
            {
                s += WriteMatrix(doble) + Environment.NewLine;
            }

            s += "Macierz stałych\n";

            s += WriteMatrix(ms.B) + Environment.NewLine;

            s += "Macierz współczynników funckji celu\n";

            s += WriteMatrix(ms.C) + Environment.NewLine;

            return s;
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            Matrixes m = BuildMatrixes();

            string s = prepareAllMatrixesText(m);

            OutputDlg outp = new OutputDlg(s);
            outp.ShowDialog();

        }

        /// <summary>
        /// Inserts a constraint row chosen in AddBoundDlg, which gets the current row headers.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            List<string> l = new List<string>();

            for (int i = 0; i < tableControl1.RowsCount - 1; i++)
                l.Add(tableControl1.getRowValue(i));

            AddBoundDlg bound_dlg = new AddBoundDlg(l);

            // The dialog is placed so its bottom sits 5 pixels above the lower toolbar; the
            // difference between window and client height adds the frame, and PointToScreen turns
            // the point into screen coordinates.
            bound_dlg.Location = PointToScreen(new Point(toolStripButton10.Bounds.Left, toolStrip2.Location.Y - bound_dlg.Height +
                (this.Bounds.Height - this.ClientRectangle.Height) - 5));

            if (bound_dlg.ShowDialog() == DialogResult.OK)
            {
                // No chosen row means the new row goes just above the objective row.
                if (bound_dlg.Before == String.Empty)
                    tableControl1.addRowBef(tableControl1.RowsCount - 1);

                else
                {
                    // Finds the row with the chosen header; if none matches, row_ix stays 0 and
                    // the row goes at the top.
                    int row_ix=0;
                    for (int i = 0; i < tableControl1.RowsCount - 1; i++)
                    {
                        if (tableControl1.getRowValue(i) == bound_dlg.Before)
                        {
                            row_ix = i;
                            break;
                        }
                    }

                    tableControl1.addRowBef(row_ix);
                }

                // Renumbers headers and restyles, since every row below the insertion point has
                // moved.
                tableControl1_tableCreated(null, null);
            }
        }

        /// <summary>
        /// Parses the console and rebuilds the grid; any exception on the way shows one conversion
        /// message, while line errors were already reported by ParseAll.
        /// </summary>
        private void konsolaTabelaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Matrixes m = BuildMatrixes();
                buildTableFromMatrixes(m);
            }
            catch (Exception)
            {
                MessageBox.Show("Nastąpił błąd podczas konwersji Konsola -> Tabela", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes a variable column whose header equals the selected combo item.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < tableControl1.ColumnsCount - 2; i++)
            {
                if (tableControl1.getColValue(i) == toolStripComboBox3.SelectedItem.ToString())
                {
                    tableControl1.deleteColumn(i);
                }
            }

        }

        /// <summary>
        /// Column count changed, so the variable combo is rebuilt; the same holds for colDeleted
        /// below.
        /// </summary>
        private void tableControl1_colAdded(object sender, EventArgs e)
        {
            refresh_varscombo();
        }

        private void tableControl1_colDeleted(object sender, EventArgs e)
        {
            refresh_varscombo();
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
           

           // AddVariableDlg gets the current variable names.
           List<string> l = new List<string>();

           for (int i = 0; i < tableControl1.ColumnsCount - 2; i++)
               l.Add(tableControl1.getColValue(i));

           AddVariableDlg add_var_dlg = new AddVariableDlg(l);

           add_var_dlg.Location = PointToScreen(new Point(toolStripButton11.Bounds.Left, toolStrip2.Location.Y - add_var_dlg.Height +
           (this.Bounds.Height - this.ClientRectangle.Height) - 5));

           if (add_var_dlg.ShowDialog() == DialogResult.OK)
           {
               if (add_var_dlg.Before==string.Empty)
               {
                   // Inserting before the sign column appends a variable: with x, sign and [B] (3
                   // columns), insertion at 1 gives 4 columns and the new one at 4 - 3 = 1.
                   tableControl1.addColumnBef(tableControl1.ColumnsCount-2);
                   tableControl1.setColValue(tableControl1.ColumnsCount-3, add_var_dlg.Var);
               }
               else
               {
                   int col_ix = 0;
                   for (int i = 0; i < tableControl1.ColumnsCount - 2; i++)
                   {
                       if (tableControl1.getColValue(i) == add_var_dlg.Before)
                       {
                          col_ix=i;
                          break;
                       }
                   }

                   // Inserts before the chosen variable; if no header matches, col_ix stays 0 and
                   // the column goes first.
                   tableControl1.addColumnBef(col_ix);
                   tableControl1.setColValue(col_ix, add_var_dlg.Var);
               }

               // Restyles the grid, since the sign and [B] columns have moved right.
               tableControl1_tableCreated(null, null);

           }
        
        }

        private void tableControl1_rowAdded(object sender, EventArgs e)
        {
            refresh_boundscombo();
        }

        private void tableControl1_rowDeleted(object sender, EventArgs e)
        {
            refresh_boundscombo();
        }

        private void tableControl1_colValueChanged(object sender, EventArgs e)
        {
            refresh_varscombo();
        }

        /// <summary>
        /// Collapses the console panel when the table view is checked and unchecks the console
        /// button, so the two view buttons are never both on; toolStripButton9 mirrors this.
        /// </summary>
        private void toolStripButton8_CheckedChanged(object sender, EventArgs e)
        {
            splitContainer1.Panel2Collapsed = toolStripButton8.Checked;

            if (toolStripButton8.Checked)
                toolStripButton9.Checked = false;
        }

        private void toolStripButton9_CheckedChanged(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = toolStripButton9.Checked;

            if (toolStripButton9.Checked)
                toolStripButton8.Checked = false;
        }

        /// <summary>
        /// Replaces the console text with the grid contents; every constraint comes out in "&lt;="
        /// form and the objective as "-&gt;min".
        /// </summary>
        private void tabelaKonsolaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Matrixes m = buildMatrixesFromTable();
            text.Clear();
            
            text.Text = BuildFromMatrix(m);
        }

        /// <summary>
        /// Saves only the console text, one file line per editor line, after the user confirms.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Dane zapisywane są z postaci konsolowej.\nAby zapisać dane z tablei należy przeprowadzić wcześniej synchronizacje Tabela -> Konsola.\nCzy kontynuować ?"
                ,"", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            
            if ( saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(saveFileDialog1.OpenFile()))
                {
                    foreach (string s in text.Lines)
                        sw.WriteLine(s);
                }
            };
        }

        /// <summary>
        /// Replaces the console text with a file's lines after confirmation.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Po otworzeniu pliku z danymi bierzące informacje zostaną utracone.\nCzy kontynuować ?"
                , "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if ( openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                text.Clear();

                using (StreamReader sr = new StreamReader(openFileDialog1.OpenFile()))
                {
                    string l;
                    while ((l = sr.ReadLine()) != null)
                    {
                        // Each line is appended with "\n" to the editor text.
                        text.Text += l + "\n";
                    }
                }

                // Rerun so the name list and line highlighting reflect the loaded text.
                text_TextChanged(null, null);
            };

        }

        /// <summary>
        /// Hides the list when it loses focus.
        /// </summary>
        private void helpList_Leave(object sender, EventArgs e)
        {
            helpList.Visible = false;
        }

        private void całkowitoliczboweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runInteger();
        }

        /// <summary>
        /// Aborts the solver thread if one was ever started.
        /// </summary>
        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            if (thread != null)
                thread.Abort();

        }

        private void simplexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runSimplex();
        }

        /// <summary>
        /// Closing is cancelled while a solve runs; otherwise a helper executable is started before
        /// the window goes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (thread != null)
            {
                if (thread.IsAlive)
                    e.Cancel = true;
            }

            if (!e.Cancel)
            {
                try
                {
                    // Arguments: program name, version, the application directory without its
                    // trailing separator ("...\app\" becomes "...\app"), and the path of a second
                    // executable in that directory.
                    string param = "\"mSimplex\"  \"" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\"  \"" + AppDomain.CurrentDomain.BaseDirectory.Remove(AppDomain.CurrentDomain.BaseDirectory.Length - 1) + "\"  \"" + AppDomain.CurrentDomain.BaseDirectory + "fbzip.exe\"";
                    Process.Start(AppDomain.CurrentDomain.BaseDirectory + "VersionChecker.exe", param);
                }
                catch (Exception) { }

            }
        }

        /// <summary>
        /// Deletes the first constraint row whose header equals the selected combo item, then
        /// renumbers the rest so headers stay consecutive.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < tableControl1.RowsCount - 1; i++)
            {
                if (tableControl1.getRowValue(i) == toolStripComboBox4.SelectedItem.ToString())
                {
                    tableControl1.deleteRow(i);
                    break;
                }
            }

            tableControl1_tableCreated(null, null);
        }

        /// <summary>
        /// The split button's own click does nothing; solves start only from its drop-down items.
        /// </summary>
        private void toolStripButton14_ButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a web page with the system's default handler; toolStripButton17 and
        /// toolStripButton18 do the same for their pages.
        /// </summary>
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            Process.Start("http://ixsarex.example/");
        }

        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            Process.Start("http://ixsarex.example/index.php?go=produkt&id=15");
        }

        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            Process.Start("http://ixsarex.example/");
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the window from any focused control and opens help.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                pomocf1ToolStripMenuItem_Click(null, null);

        }

        /// <summary>
        /// Opens a registration web page with the system's default handler.
        /// </summary>
        private void uzyskajKodZeStronyWwwToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://ixsarex.example/index.php?go=rejestracja&program=mSimplex");
        }

        /// <summary>
        /// Shows the registration form modally.
        /// </summary>
        private void wprowadźDaneRejestracjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterForm frm = new RegisterForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens a help PDF from the application directory; a failure, such as the file being
        /// absent, shows a message instead.
        /// </summary>
        private void pomocf1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "help-mSimplex.pdf");
            }
            catch (Exception)
            {
                MessageBox.Show("Brak pliku pomocy !");
            }
        }

        /// <summary>
        /// Shows the about window modally.
        /// </summary>
        private void informacjeOProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutIxsaRex frm=new AboutIxsaRex();
            frm.ShowDialog();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components created by the designer; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's components when disposing, then lets the base form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid and its toolbar sit in the left panel, the console with line
        /// numbers and the pop-up name list in the right. Events are wired here, including
        /// Form1_Load on both the form and the grid. helpList starts with {x}, {y}, {z}, which
        /// text_TextChanged replaces.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox4 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.tableControl1 = new TableControl.TableControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.helpList = new System.Windows.Forms.ListBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripSplitButton();
            this.konsolaTabelaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabelaKonsolaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripSplitButton();
            this.simplexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.całkowitoliczboweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.uzyskajKodZeStronyWwwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wprowadźDaneRejestracjiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.informacjeOProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocf1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.numberLabel1 = new MyLabel();
            this.text = new CustomRichTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(0, 28);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel1.Controls.Add(this.tableControl1);
            this.splitContainer1.Panel1MinSize = 1;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2MinSize = 1;
            this.splitContainer1.Size = new System.Drawing.Size(1020, 511);
            this.splitContainer1.SplitterDistance = 529;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SizeChanged += new System.EventHandler(this.splitContainer1_SizeChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.LightBlue;
            this.toolStrip2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip2.BackgroundImage")));
            this.toolStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton10,
            this.toolStripComboBox4,
            this.toolStripButton13,
            this.toolStripSeparator1,
            this.toolStripButton11,
            this.toolStripComboBox3,
            this.toolStripButton12});
            this.toolStrip2.Location = new System.Drawing.Point(0, 482);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(525, 25);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(118, 22);
            this.toolStripButton10.Text = "Dodaj &ograniczenie";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripComboBox4
            // 
            this.toolStripComboBox4.AutoSize = false;
            this.toolStripComboBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toolStripComboBox4.Name = "toolStripComboBox4";
            this.toolStripComboBox4.Size = new System.Drawing.Size(50, 21);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton13.Text = "X";
            this.toolStripButton13.ToolTipText = "Usuwa wybrane w okienku obok ograniczenie";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(97, 22);
            this.toolStripButton11.Text = "Dodaj &zmienną";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripComboBox3
            // 
            this.toolStripComboBox3.AutoSize = false;
            this.toolStripComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox3.DropDownWidth = 60;
            this.toolStripComboBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toolStripComboBox3.Name = "toolStripComboBox3";
            this.toolStripComboBox3.Size = new System.Drawing.Size(70, 21);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton12.Text = "X";
            this.toolStripButton12.ToolTipText = "Usuwa wybraną w okienku obok zmienną";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // tableControl1
            // 
            this.tableControl1.AllowToAddColumns = false;
            this.tableControl1.AllowToAddRows = false;
            this.tableControl1.AllowToDeleteColumns = false;
            this.tableControl1.AllowToDeleteRows = false;
            this.tableControl1.AllowToEditCells = true;
            this.tableControl1.AllowToEditColDemand = true;
            this.tableControl1.AllowToEditColumns = true;
            this.tableControl1.AllowToEditRows = true;
            this.tableControl1.AllowToEditRowsSuplly = true;
            this.tableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.tableControl1.BackColor = System.Drawing.Color.White;
            this.tableControl1.CausesValidation = false;
            this.tableControl1.CellEnforceDigit = false;
            this.tableControl1.CellHeight = 22;
            this.tableControl1.CellWidth = 70;
            this.tableControl1.ColDemandHeight = 30;
            this.tableControl1.ColHeight = 70;
            this.tableControl1.ColorCellNoEdit = System.Drawing.Color.Transparent;
            this.tableControl1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tableControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tableControl1.Location = new System.Drawing.Point(1, 1);
            this.tableControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tableControl1.Name = "tableControl1";
            this.tableControl1.Refresh_ = false;
            this.tableControl1.RowSupplyWidth = 30;
            this.tableControl1.RowWidth = 35;
            this.tableControl1.ShowMenu = true;
            this.tableControl1.ShowToolTips = true;
            this.tableControl1.Size = new System.Drawing.Size(524, 481);
            this.tableControl1.TabIndex = 3;
            this.tableControl1.Load += new System.EventHandler(this.Form1_Load);
            this.tableControl1.rowAdded += new System.EventHandler(this.tableControl1_rowAdded);
            this.tableControl1.rowDeleted += new System.EventHandler(this.tableControl1_rowDeleted);
            this.tableControl1.colValueChanged += new System.EventHandler(this.tableControl1_colValueChanged);
            this.tableControl1.cellValueChanging += new TableControl.TableControl.CellEventIngHandler(this.tableControl1_cellValueChanging);
            this.tableControl1.tableCreated += new System.EventHandler(this.tableControl1_tableCreated);
            this.tableControl1.colAdded += new System.EventHandler(this.tableControl1_colAdded);
            this.tableControl1.cellValueChanged += new TableControl.TableControl.CellEventHandler(this.tableControl1_cellValueChanged);
            this.tableControl1.colDeleted += new System.EventHandler(this.tableControl1_colDeleted);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Green;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.numberLabel1);
            this.panel1.Controls.Add(this.helpList);
            this.panel1.Controls.Add(this.text);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 482);
            this.panel1.TabIndex = 11;
            // 
            // helpList
            // 
            this.helpList.BackColor = System.Drawing.SystemColors.Window;
            this.helpList.FormattingEnabled = true;
            this.helpList.HorizontalScrollbar = true;
            this.helpList.Items.AddRange(new object[] {
            "{x}",
            "{y}",
            "{z}"});
            this.helpList.Location = new System.Drawing.Point(125, 52);
            this.helpList.Name = "helpList";
            this.helpList.Size = new System.Drawing.Size(110, 95);
            this.helpList.TabIndex = 11;
            this.helpList.Visible = false;
            this.helpList.Leave += new System.EventHandler(this.helpList_Leave);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.LightBlue;
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox1,
            this.toolStripLabel2,
            this.toolStripComboBox2,
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripButton2,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 482);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(484, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "50%",
            "60%",
            "80%",
            "100%",
            "120%",
            "140%",
            "160%",
            "180%",
            "200%",
            "250%",
            "300%"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(75, 25);
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            this.toolStripComboBox1.Validated += new System.EventHandler(this.toolStripComboBox1_Validated);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripLabel2.BackgroundImage")));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel2.Text = "Czcionka :";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripComboBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBox2.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox2_SelectedIndexChanged);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Macierz wsp.";
            this.toolStripButton1.ToolTipText = "Tabela macierzy współczyników";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "Macierz st.";
            this.toolStripButton3.ToolTipText = "Wektor stałych";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "Macierz f. celu";
            this.toolStripButton2.ToolTipText = "Wektor rozwiązań";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "Wszystkie mac.";
            this.toolStripButton4.ToolTipText = "Wszystkie macierze";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.LightBlue;
            this.toolStrip3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip3.BackgroundImage")));
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton17,
            this.toolStripButton14,
            this.toolStripButton15,
            this.toolStripDropDownButton1,
            this.toolStripButton18,
            this.toolStripSplitButton1});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1020, 32);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(62, 29);
            this.toolStripButton5.Text = "&Otwórz";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(57, 29);
            this.toolStripButton6.Text = "&Zapisz";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.konsolaTabelaToolStripMenuItem,
            this.tabelaKonsolaToolStripMenuItem});
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(100, 29);
            this.toolStripButton7.Text = "&Synchronizuj";
            // 
            // konsolaTabelaToolStripMenuItem
            // 
            this.konsolaTabelaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("konsolaTabelaToolStripMenuItem.Image")));
            this.konsolaTabelaToolStripMenuItem.Name = "konsolaTabelaToolStripMenuItem";
            this.konsolaTabelaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.konsolaTabelaToolStripMenuItem.Text = "Konwertuj dane z konsoli do tabeli";
            this.konsolaTabelaToolStripMenuItem.Click += new System.EventHandler(this.konsolaTabelaToolStripMenuItem_Click);
            // 
            // tabelaKonsolaToolStripMenuItem
            // 
            this.tabelaKonsolaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tabelaKonsolaToolStripMenuItem.Image")));
            this.tabelaKonsolaToolStripMenuItem.Name = "tabelaKonsolaToolStripMenuItem";
            this.tabelaKonsolaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.tabelaKonsolaToolStripMenuItem.Text = "Konwertuj dane z tabeli do konsoli";
            this.tabelaKonsolaToolStripMenuItem.Click += new System.EventHandler(this.tabelaKonsolaToolStripMenuItem_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.CheckOnClick = true;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(59, 29);
            this.toolStripButton8.Text = "&Tabela";
            this.toolStripButton8.ToolTipText = "Powoduje zmiane widoku na tabelaryczny, \r\nlub wyłącza widok tabeli";
            this.toolStripButton8.CheckedChanged += new System.EventHandler(this.toolStripButton8_CheckedChanged);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.CheckOnClick = true;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(64, 29);
            this.toolStripButton9.Text = "&Konsola";
            this.toolStripButton9.ToolTipText = "Zmiana widoku na konsolowy, \r\nlub wyłączenie widoku konsoli";
            this.toolStripButton9.CheckedChanged += new System.EventHandler(this.toolStripButton9_CheckedChanged);
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
            this.toolStripButton17.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Size = new System.Drawing.Size(64, 29);
            this.toolStripButton17.Text = "toolStripButton17";
            this.toolStripButton17.ToolTipText = "Kliknij aby odwiedzić naszą stronę internetową :\r\nwww.ixsarex.example";
            this.toolStripButton17.Click += new System.EventHandler(this.toolStripButton17_Click);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simplexToolStripMenuItem,
            this.całkowitoliczboweToolStripMenuItem});
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripButton14.Size = new System.Drawing.Size(63, 29);
            this.toolStripButton14.Text = "Start";
            this.toolStripButton14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButton14.ButtonClick += new System.EventHandler(this.toolStripButton14_ButtonClick);
            // 
            // simplexToolStripMenuItem
            // 
            this.simplexToolStripMenuItem.Name = "simplexToolStripMenuItem";
            this.simplexToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.simplexToolStripMenuItem.Text = "Simplex";
            this.simplexToolStripMenuItem.Click += new System.EventHandler(this.simplexToolStripMenuItem_Click);
            // 
            // całkowitoliczboweToolStripMenuItem
            // 
            this.całkowitoliczboweToolStripMenuItem.Name = "całkowitoliczboweToolStripMenuItem";
            this.całkowitoliczboweToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.całkowitoliczboweToolStripMenuItem.Text = "Całkowitoliczbowe";
            this.całkowitoliczboweToolStripMenuItem.Click += new System.EventHandler(this.całkowitoliczboweToolStripMenuItem_Click);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton15.Enabled = false;
            this.toolStripButton15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton15.Image")));
            this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new System.Drawing.Size(65, 29);
            this.toolStripButton15.Text = "Przerwij";
            this.toolStripButton15.Click += new System.EventHandler(this.toolStripButton15_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uzyskajKodZeStronyWwwToolStripMenuItem,
            this.wprowadźDaneRejestracjiToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(169, 29);
            this.toolStripDropDownButton1.Text = "Darmowa rejestracja programu";
            // 
            // uzyskajKodZeStronyWwwToolStripMenuItem
            // 
            this.uzyskajKodZeStronyWwwToolStripMenuItem.Name = "uzyskajKodZeStronyWwwToolStripMenuItem";
            this.uzyskajKodZeStronyWwwToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.uzyskajKodZeStronyWwwToolStripMenuItem.Text = "1. Uzyskaj kod ze strony www";
            this.uzyskajKodZeStronyWwwToolStripMenuItem.Click += new System.EventHandler(this.uzyskajKodZeStronyWwwToolStripMenuItem_Click);
            // 
            // wprowadźDaneRejestracjiToolStripMenuItem
            // 
            this.wprowadźDaneRejestracjiToolStripMenuItem.Name = "wprowadźDaneRejestracjiToolStripMenuItem";
            this.wprowadźDaneRejestracjiToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.wprowadźDaneRejestracjiToolStripMenuItem.Text = "2. Wprowadź dane rejestracji";
            this.wprowadźDaneRejestracjiToolStripMenuItem.Click += new System.EventHandler(this.wprowadźDaneRejestracjiToolStripMenuItem_Click);
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton18.Image")));
            this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Size = new System.Drawing.Size(145, 29);
            this.toolStripButton18.Text = "Info o programie - online";
            this.toolStripButton18.Click += new System.EventHandler(this.toolStripButton18_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informacjeOProgramieToolStripMenuItem,
            this.pomocf1ToolStripMenuItem});
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(54, 29);
            this.toolStripSplitButton1.Text = "Pomoc";
            // 
            // informacjeOProgramieToolStripMenuItem
            // 
            this.informacjeOProgramieToolStripMenuItem.Name = "informacjeOProgramieToolStripMenuItem";
            this.informacjeOProgramieToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.informacjeOProgramieToolStripMenuItem.Text = "Informacje o programie";
            this.informacjeOProgramieToolStripMenuItem.Click += new System.EventHandler(this.informacjeOProgramieToolStripMenuItem_Click);
            // 
            // pomocf1ToolStripMenuItem
            // 
            this.pomocf1ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pomocf1ToolStripMenuItem.Image")));
            this.pomocf1ToolStripMenuItem.Name = "pomocf1ToolStripMenuItem";
            this.pomocf1ToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.pomocf1ToolStripMenuItem.Text = "Pomoc (f1)";
            this.pomocf1ToolStripMenuItem.Click += new System.EventHandler(this.pomocf1ToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "Dane.txt";
            this.saveFileDialog1.Filter = "Pliki tekstowe|*.txt|Wszystkie pliki|*.*";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Wszystkie pliki|*.*";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 32);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 529);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(3, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip1.Size = new System.Drawing.Size(1017, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(19, 17);
            this.toolStripStatusLabel1.Text = "...";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.SteelBlue;
            this.toolStripStatusLabel2.IsLink = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(511, 17);
            this.toolStripStatusLabel2.Text = "Program został napisany przez firmę IxsaRex. Zapraszamy na naszą stronę www.ixsarex.example";
            this.toolStripStatusLabel2.ToolTipText = "Kliknij aby odwiedzić stronę firmową i  zobaczyć inne produkty firmy IxsaRex";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // numberLabel1
            // 
            this.numberLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.numberLabel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numberLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.numberLabel1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numberLabel1.Location = new System.Drawing.Point(0, 0);
            this.numberLabel1.Name = "numberLabel1";
            this.numberLabel1.Size = new System.Drawing.Size(39, 482);
            this.numberLabel1.TabIndex = 12;
            this.numberLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // text
            // 
            this.text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text.BackColor = System.Drawing.Color.White;
            this.text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.text.Location = new System.Drawing.Point(40, 0);
            this.text.Name = "text";
            this.text.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.text.ShowSelectionMargin = true;
            this.text.Size = new System.Drawing.Size(443, 482);
            this.text.TabIndex = 10;
            this.text.Text = "";
            this.text.WordWrap = false;
            this.text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_KeyDown);
            this.text.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1020, 561);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "mSimplex";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls created in InitializeComponent and referenced by the handlers above.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private TableControl.TableControl tableControl1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.Panel panel1;
        private MyLabel numberLabel1;
        private System.Windows.Forms.ListBox helpList;
        private CustomRichTextBox text;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSplitButton toolStripButton7;
        private System.Windows.Forms.ToolStripMenuItem konsolaTabelaToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox3;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox4;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripMenuItem tabelaKonsolaToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripSplitButton toolStripButton14;
        private System.Windows.Forms.ToolStripMenuItem simplexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem całkowitoliczboweToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem uzyskajKodZeStronyWwwToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wprowadźDaneRejestracjiToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem informacjeOProgramieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocf1ToolStripMenuItem;

        #endregion

    }
}
