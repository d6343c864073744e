/*
 * Send menu handlers that change the static DorraNo.DataCom settings from dialog answers.
 * EnableComs flips the enable flag and mirrors it on the menu item. SetComsOptions runs inside
 * Library.Call: it reads a host list and then asks three yes/no questions, each defaulting to the
 * current value.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MVDataServer
{
    // Functions of the Send menu
    internal class DataSend
    {
        // turn Data Communications on or off and check the menu item to match
        internal static void EnableComs(Main main, ToolStripMenuItem item)
        {
            // The chained assignment stores the flipped flag and also sets the check mark, so the
            // menu item shows the new state after each click.
            item.Checked = DorraNo.DataCom.ComsEnabled = !DorraNo.DataCom.ComsEnabled;
            main.setStatusBar("Data Communications " + (item.Checked ? "enabled" : "disabled"));
        }

        // set the hosts and connections that Data Communications allow
        internal static void SetComsOptions(Main main)
        {
            Library.Call(main, "Set Communications Options", () =>
            {
                string hosts = Interaction.InputBox("Known hosts, separated by commas", "Set Communications Options", string.Join(", ", DorraNo.DataCom.Hosts));
                // An empty answer, which InputBox also returns on Cancel, stops here and leaves
                // every option unchanged.
                if (hosts == "") return null;
                DorraNo.DataCom.AllowRemoteHosts = Ask("Allow connections to remote hosts?", DorraNo.DataCom.AllowRemoteHosts);
                DorraNo.DataCom.OnlyKnownHosts = Ask("Only allow communications with known hosts?", DorraNo.DataCom.OnlyKnownHosts);
                DorraNo.DataCom.AllowGenericConnections = Ask("Allow the use of generic connections?", DorraNo.DataCom.AllowGenericConnections);
                // Each piece is trimmed, so "a, b" gives the hosts "a" and "b".
                DorraNo.DataCom.Hosts = hosts.Split(',').Select(host => host.Trim()).ToList();
                return "Remote hosts allowed = " + DorraNo.DataCom.AllowRemoteHosts.ToString() + ", only known hosts = " + DorraNo.DataCom.OnlyKnownHosts.ToString() + ", generic connections allowed = " + DorraNo.DataCom.AllowGenericConnections.ToString() + ", known hosts = " + string.Join(", ", DorraNo.DataCom.Hosts);
            });
        }

        // ask a yes / no question whose default answer is the current setting
        private static bool Ask(string question, bool current)
        {
            // Button1 is Yes and Button2 is No, so pressing Enter keeps the current setting.
            return MessageBox.Show(question, "Set Communications Options", MessageBoxButtons.YesNo, MessageBoxIcon.Question, current ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
    }
}
