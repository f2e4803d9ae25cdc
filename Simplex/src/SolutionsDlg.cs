using System;
using System.Collections.Generic;

namespace Simplex
{
    /// <summary>
    /// The result window: the matrices, then the objective value, the variables X0, X1, ... (named
    /// as in solutions.xml) and each recorded step; with no solution, the error message.
    /// </summary>
    public class SolutionsDlg : OutputDlg
    {
        public SolutionsDlg(string matrixesText, double[] solution, List<double[]> steps, string errorMessage)
            : base(matrixesText + Environment.NewLine + Describe(solution, steps, errorMessage))
        {
            Text = "Rozwiązanie";
        }

        static string Describe(double[] solution, List<double[]> steps, string errorMessage)
        {
            if (solution == null)
                return errorMessage;

            string s = "Wartość funkcji celu: " + solution[0] + Environment.NewLine + Variables(solution, Environment.NewLine);

            if (steps != null)
            {
                s += Environment.NewLine + "Kroki:" + Environment.NewLine;
                for (int i = 0; i < steps.Count; i++)
                    s += (i + 1) + ": " + steps[i][0] + "; " + Variables(steps[i], "; ");
            }

            return s;
        }

        static string Variables(double[] v, string separator)
        {
            string s = "";
            for (int j = 1; j < v.Length; j++)
                s += "X" + (j - 1) + " = " + v[j] + (j < v.Length - 1 ? separator : Environment.NewLine);
            return s;
        }
    }
}
