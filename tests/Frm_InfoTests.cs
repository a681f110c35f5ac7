/*
 * xUnit tests that build a Frm_Info over fixed SBSTools values and check the texts of its
 * controls. The constructor runs before every test and resets all the static values and both
 * tables. A test that clears SVER or lowers BenRecht therefore leaves nothing behind for the next
 * one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SBSTools;
using Xunit;

namespace dg2k007_Info.Tests
{
    // One class, so that the tests, which share the static SBSTools state, run one after another.
    public class Frm_InfoTests
    {
        public Frm_InfoTests()
        {
            SysVar.G_SepDate = ".";
            SysVar.G_SepTime = ":";
            SysVar.G_DBServer = "dbhost";
            // A new, not yet created folder per test, so kstermimp.exe exists only where
            // ShowsTheServiceDate writes it.
            SysVar.Gs_SYSTEMPATH = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            SysVar.G_KUNDENKN = "K4711";
            SysVar.G_LicMaxPers = 25;
            to020.GCLV_Global["DBNAME"] = "KSDATA";
            to020.G_User.BenRecht = 990;
            ks001.SVER.Clear();
            ks001.SVER.Add(("7.1", new DateTime(2025, 11, 3, 9, 15, 0)));
            ks001.SVER.Add(("7.2", new DateTime(2026, 6, 1, 17, 40, 0)));
            ks001.ISN.Clear();
            // Of these four rows, only the first two are active today: one entered and left today,
            // and ISN_PersGet's bounds are inclusive. One left yesterday and one enters tomorrow,
            // which gives the Aktiv: 2 below.
            ks001.ISN.Add((DateTime.Today.AddYears(-3), null));
            ks001.ISN.Add((DateTime.Today, DateTime.Today));
            ks001.ISN.Add((DateTime.Today.AddYears(-2), DateTime.Today.AddDays(-1)));
            ks001.ISN.Add((DateTime.Today.AddDays(1), null));
        }

        /// <summary>
        /// Only the Text of the form's direct controls; text inside nested controls is not
        /// collected.
        /// </summary>
        private static string[] Lines(Frm_Info Info) => Info.Controls.Cast<Control>().Select(c => c.Text).ToArray();

        [Fact]
        public void ShowsTheHostValues()
        {
            var Texts = Lines(new Frm_Info());
            Assert.Contains("DB-Server: dbhost", Texts);
            Assert.Contains("Database: KSDATA  KundenKn: K4711", Texts);
            // 7.2 wins because SVER_GetVersion takes the latest Date, not the last row added.
            // GetDate joins it with the "." and ":" separators set above.
            Assert.Contains("DB Version: 7.2 am: 01.06.2026 17:40", Texts);
            Assert.Contains("Lizensiert für Anzahl MA: 25 Aktiv: 2", Texts);
        }

        [Fact]
        public void LeavesOutTheDBVersionWithoutAVersionEntry()
        {
            // With no rows, SVER_GetVersion returns an empty string and leaves the date untouched.
            ks001.SVER.Clear();
            Assert.DoesNotContain(Lines(new Frm_Info()), l => l.StartsWith("DB Version"));
        }

        [Theory]
        [InlineData(989, false)]
        [InlineData(990, true)]
        public void ShowsTheLicenceFromRights990(int BenRecht, bool Shown)
        {
            // 989 and 990 bracket the rights value at which the licence line first appears.
            to020.G_User.BenRecht = BenRecht;
            Assert.Equal(Shown, Lines(new Frm_Info()).Any(l => l.StartsWith("Lizensiert")));
        }

        [Fact]
        public void ShowsTheServiceDate()
        {
            string Exe = Path.Combine(SysVar.Gs_SYSTEMPATH, "bin", "kstermimp.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(Exe));
            // The file's content is irrelevant; only its last-write time is read.
            File.WriteAllText(Exe, "");
            var Date = new DateTime(2026, 9, 14, 8, 30, 0);
            File.SetLastWriteTime(Exe, Date);
            // DateTime's default text is the "G" format, the same as the stub's
            // Conversions.ToString.
            Assert.Contains("Dienst vom: " + Date, Lines(new Frm_Info()));
            Directory.Delete(SysVar.Gs_SYSTEMPATH, true);
        }

        [Fact]
        public void LinksTheWebSiteAndTheMail()
        {
            var Url = new Frm_Info().LBL_Url;
            // Each link is flattened to start, length and link data: the first 30 characters open
            // the web site, and the 9 after them the mail.
            Assert.Equal(new object[] { 0, 30, "http://www.vendor.example", 30, 9, "mailto: support@vendor.example" },
                Url.Links.Cast<LinkLabel.Link>().SelectMany(k => new[] { k.Start, k.Length, k.LinkData }));
        }
    }
}
