/*
 * Builds an information dialog entirely in code. The constructor reads version, database, server,
 * customer and licence details from shared SBSTools state and from the running assembly, creates
 * one docked label for each item and fills in their texts. Two labels are created only under
 * conditions, so later code checks them for null before use. A caller may set VersionTxt after
 * construction, and the Load handler then rewrites the version line. The link label carries two
 * clickable regions, and the click handler opens the data of whichever one was clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace dg2k007_Info
{
    [DesignerGenerated()]
    public partial class Frm_Info : Form
    {
        private Label LBL_Server;
        private Label LBL_Version;
        private Label LBL_VersionDB;
        private Label LBL_VersionDienst;
        private Label LBL_Application;
        private Label LBL_Description;
        /// <summary>
        /// Stays null unless the user's BenRecht is at least 990, so every use is guarded by a null
        /// check.
        /// </summary>
        private Label LBL_Lic;
        private Label LBL_Copyright;
        private Label LBL_KundenKn;
        public PictureBox PB_Logo;
        public LinkLabel LBL_Url;
        /// <summary>
        /// Empty until a caller assigns it after construction. The constructor therefore always
        /// sees the empty string, and only Frm_Info_Load can apply a caller's value.
        /// </summary>
        public string VersionTxt = "";

        public Frm_Info()
        {
            DateTime Lw_DtVersion = default(DateTime);
            string Lw_Version;
            string LwS_VerDat = "";
            string LwS_AppName = "";
            FontFamily Lw_FontFamily = FontFamily.GenericSansSerif;
            System.IO.FileInfo Lw_FileInfo;

            InitializeComponent();
            Load += Frm_Info_Load;

            // Fills Lw_DtVersion through the ref argument. An empty result means there is no
            // database version, which skips the date formatting and the DB version label below.
            Lw_Version = SBSTools.ks001.SVER_GetVersion(ref Lw_DtVersion);
            if (Lw_Version.Length > 0)
            {
                LwS_VerDat = SBSTools.to006.GetDate(5, Lw_DtVersion, SBSTools.SysVar.G_SepDate, SBSTools.SysVar.G_SepTime, false);
            }

            // The executable's LastWriteTime is shown as the build stamp on the version line. The
            // variable is reused further down for the service executable.
            Lw_FileInfo = new System.IO.FileInfo(Application.ExecutablePath);

            // These settings replace the size set in InitializeComponent and keep the dialog
            // fixed: it cannot be resized, minimized or maximized.
            Width = 400;
            Height = 300;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            SizeGripStyle = SizeGripStyle.Hide;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MinimizeBox = false;
            MaximizeBox = false;

            // Create an URL link
            LBL_Url = new LinkLabel()
            {
                Parent = this,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter
            };
            LBL_Url.LinkClicked += LBL_Url_LinkClicked;

            // Create a copyright label
            LBL_Copyright = new Label()
            {
                Parent = this,
                Height = 30,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter
            };

            // WinForms docks the last-added Top control highest. The labels therefore appear in
            // reverse order of creation: the application name ends up near the top and the URL at
            // the bottom.
            if (SBSTools.to020.G_User.BenRecht >= 990)
            {
                // Create a LIC label
                LBL_Lic = new Label()
                {
                    Parent = this,
                    Height = 15,
                    Dock = DockStyle.Top,
                    TextAlign = ContentAlignment.MiddleCenter
                };
            }

            // Create a description label
            LBL_Description = new Label()
            {
                Parent = this,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Lw_FontFamily, 8f, FontStyle.Bold)
            };

            // Create a Version Service
            LBL_VersionDienst = new Label()
            {
                Parent = this,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter
            };

            // Skipped when SVER_GetVersion returned an empty string, so LBL_VersionDB can remain
            // null.
            if (Lw_Version.Length > 0)
            {
                // Create a DB Version
                LBL_VersionDB = new Label()
                {
                    Parent = this,
                    Dock = DockStyle.Top,
                    TextAlign = ContentAlignment.MiddleCenter
                };
            }

            // Create a version label
            LBL_Version = new Label()
            {
                Parent = this,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter
            };

            // Create a KundenName label
            LBL_KundenKn = new Label()
            {
                Parent = this,
                Height = 30,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Lw_FontFamily, 8f, FontStyle.Regular)
            };

            // Create a Server label
            LBL_Server = new Label()
            {
                Parent = this,
                Height = 30,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter
            };

            // Create a Application label
            LBL_Application = new Label()
            {
                Parent = this,
                Height = 30,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter
            };

            // Initialize the label texts
            if (VersionTxt.Length > 0)
                LBL_Version.Text = "Version: " + VersionTxt;
            else
                LBL_Version.Text = "Version: " + My.MyProject.Application.Info.Version.Major + "." + My.MyProject.Application.Info.Version.Minor + "." + My.MyProject.Application.Info.Version.Build + "." + My.MyProject.Application.Info.Version.Revision;
            LBL_Version.Text = LBL_Version.Text + " - " + Conversions.ToString(Lw_FileInfo.LastWriteTime);
            LBL_Server.Text = "DB-Server: " + SBSTools.SysVar.G_DBServer;
            if (LBL_VersionDB != null)
            {
                LBL_VersionDB.Text = "DB Version: " + Lw_Version + " am: " + LwS_VerDat;
            }

            if (LBL_VersionDienst != null)
            {
                // The path is built from the system path plus a fixed bin subfolder. If the file
                // is missing, the label keeps empty text but still takes its docked space.
                Lw_FileInfo = new System.IO.FileInfo(SBSTools.SysVar.Gs_SYSTEMPATH + "\\bin\\kstermimp.exe");

                if (Lw_FileInfo.Exists)
                {
                    LBL_VersionDienst.Text = "Dienst vom: " + Conversions.ToString(Lw_FileInfo.LastWriteTime);
                }
            }

            if (My.MyProject.Application.Info.AssemblyName.ToUpper() != "KSSYSTEM")
            {
                LwS_AppName = My.MyProject.Application.Info.AssemblyName;
            }
            else
            {
                LwS_AppName = "PKS-System";
            }

            // Combines the database name from the global value store with the customer key into
            // one line.
            LBL_KundenKn.Text = "Database: " + SBSTools.to020.GCLV_Global.GetValue("DBNAME") + "  KundenKn: " + SBSTools.SysVar.G_KUNDENKN;
            LBL_Application.Text = My.MyProject.Application.Info.ProductName;
            LBL_Description.Text = My.MyProject.Application.Info.Description;
            if (LBL_Lic != null)
            {
                // Shows the licensed maximum next to the active count that ISN_PersGet reports for
                // the current date and time, passed as a string.
                LBL_Lic.Text = "Lizensiert für Anzahl MA: " + SBSTools.SysVar.G_LicMaxPers + " Aktiv: " + SBSTools.ks001.ISN_PersGet(DateTime.Now.ToString()).ToString();
            }

            LBL_Copyright.Text = My.MyProject.Application.Info.Copyright;
            LBL_Url.Text = My.MyProject.Application.Info.CompanyName;
            // Setting LinkArea leaves a single link over characters 0 to 29 of the company name.
            // Links.Add then appends a second link over characters 30 to 38. Links[0] and Links[1]
            // below rely on this order.
            LBL_Url.LinkArea = new LinkArea(0, 30);
            LBL_Url.Links.Add(30, 9);
            LBL_Url.Links[0].LinkData = "http://www.vendor.example";
            LBL_Url.Links[1].LinkData = "mailto: support@vendor.example";

            // Create a KS-Logo
            PB_Logo = new PictureBox()
            {
                Parent = this,
                Padding = new Padding(15),
                Dock = DockStyle.Top,
                SizeMode = PictureBoxSizeMode.Zoom,
                ImageLocation = @"..\lib\pictures\logo_sbs.bmp",
                Visible = false
            };
        }

        // VersionTxt is set by the caller after the constructor has run
        private void Frm_Info_Load(object sender, EventArgs e)
        {
            // Load runs when the form is first shown, after the caller could set VersionTxt. If
            // VersionTxt is still empty, the assembly version text written by the constructor
            // stays.
            if (VersionTxt.Length > 0)
                LBL_Version.Text = "Version: " + VersionTxt + " - " + Conversions.ToString(new System.IO.FileInfo(Application.ExecutablePath).LastWriteTime);
        }

        private void LBL_Url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // e.Link is whichever of the two regions set up in the constructor was clicked, so its
            // LinkData decides the target passed to Process.Start.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }
    }
}
