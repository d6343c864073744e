using System;
using System.Windows.Forms;

namespace MVDataServer
{
    // Running the library calls of the menu handlers
    internal class Library
    {
        /// <summary>
        /// Runs the library call of a menu item and reports its outcome. The call returns the text
        /// for the status bar when it succeeds and null when it does not; a failure that leaves
        /// Data.LastError empty was cancelled by the user (an empty prompt or a cancelled form).
        /// </summary>
        internal static bool Call(Main main, string title, Func<string> call)
        {
            try
            {
                // cleared so that only an error of this call is reported
                DorraNo.Data.LastError = null;
                string done = call();
                if (done != null)
                {
                    if (main.showNotifications)
                        MessageBox.Show(done, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    main.setStatusBar(done);
                    return true;
                }

                if (DorraNo.Data.LastError == null)
                {
                    main.setStatusBar(title + " cancelled");
                    return false;
                }

                // show the error the library returned
                MessageBox.Show(main.setStatusBar("Error in " + title + ": " + DorraNo.Data.LastError), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                // exception
                MessageBox.Show(main.setStatusBar("Error in " + title + ": " + ex.Message), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
