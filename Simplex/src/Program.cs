/*
 * Starts the application. It loads the stored registration name, email and code, then hands them
 * to EasyProtector.SetData with the program name "mSimplex". It calls ShowAdvert before running
 * Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace Simplex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            EasyProtection.EasyProtector.WWW = "http://www.vendor.example/Adds/mSimplexAddBig/mSimplexAdd.html";

            string name = "1";
            string email = "3";
            string code = "u";

            // If reading any setting throws, the remaining defaults above are passed on unchanged.
            try
            {
                name = Properties.Settings.Default.Reg_name;
                email = Properties.Settings.Default.Reg_email;
                code = Properties.Settings.Default.Reg_code;
            }
            catch (Exception) { }

            EasyProtection.EasyProtector.SetData("mSimplex", name, email, code);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            EasyProtection.EasyProtector.ShowAdvert();
            Application.Run(new Form1());
        }
    }
}
