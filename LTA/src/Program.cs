using System;
using System.Windows.Forms;

namespace LTA
{
    static class Program
    {
        /// <summary>The trustees-report year whose life tables ship with the program.</summary>
        const int TR_Year = 2020;

        [STAThread]
        static void Main()
        {
            VALNODEX.Data.LoadData(TR_Year);
            Application.EnableVisualStyles();
            Application.Run(new frmMain());
        }
    }
}
