/*
 * Starts the Info box with the SBSTools values and tables filled in memory as a signed-in host
 * would have them, so the form needs no database.
 */
using System;
using System.Windows.Forms;
using SBSTools;

namespace dg2k007_Info.Example
{
    // A host program's part: sets the SBSTools values as a signed-in host does and shows the Info box.
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            SysVar.G_SepDate = ".";
            SysVar.G_SepTime = ":";
            SysVar.G_DBServer = "localhost";
            SysVar.Gs_SYSTEMPATH = Environment.CurrentDirectory;
            SysVar.G_KUNDENKN = "K4711";
            SysVar.G_LicMaxPers = 25;
            to020.GCLV_Global["DBNAME"] = "KSDATA";
            to020.G_User.BenRecht = 990;
            ks001.SVER.Add(("7.1", new DateTime(2025, 11, 3, 9, 15, 0)));
            ks001.SVER.Add(("7.2", new DateTime(2026, 6, 1, 17, 40, 0)));
            // Under ISN_PersGet's rule, the first two rows count as active and the third does not
            // once its leaving day is past. The last row enters a month from today, so it is not
            // yet active.
            ks001.ISN.Add((new DateTime(2019, 4, 1), null));
            ks001.ISN.Add((new DateTime(2021, 1, 15), null));
            ks001.ISN.Add((new DateTime(2020, 7, 1), new DateTime(2024, 12, 31)));
            ks001.ISN.Add((DateTime.Today.AddMonths(1), null));
            Application.Run(new Frm_Info());
        }
    }
}
