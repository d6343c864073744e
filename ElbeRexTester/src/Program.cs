namespace ElbeRexTester
{
    using System;
    using System.Windows.Forms;

    /// <summary>This class is for running the main form for the MV Config File Tester
    /// 
    /// </summary>
    internal static class Program
    {
        /// <summary>The main entry point for setting up and running the MV Config File Tester
        /// 
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be made before any window is created, because
            // SetCompatibleTextRenderingDefault throws otherwise.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
