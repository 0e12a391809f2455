using System;
using System.Windows.Forms;

namespace RenviLio
{
    /// <summary>
    /// Starts RenviLio: the command line goes to the main form, whose OnLoad reads its switches.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new FrmRenviLio(args));
        }
    }
}
