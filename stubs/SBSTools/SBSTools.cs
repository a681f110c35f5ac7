// Stand-in for the vendor's SBSTools library, which is not here: only the members that Frm_Info calls.
// The database server is not here either: its version table (ks001.SVER) and staff table (ks001.ISN)
// are kept in memory and filled by the host program.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SBSTools
{
    // The host program's settings, set by the host.
    public static class SysVar
    {
        public static string G_SepDate;
        public static string G_SepTime;
        public static string G_DBServer;
        public static string Gs_SYSTEMPATH;
        public static string G_KUNDENKN;
        public static int G_LicMaxPers;
    }

    public static class to020
    {
        // The signed-in user (a plain stand-in for the sign-in) and the global values list.
        public static User G_User = new User();
        public static CLV GCLV_Global = new CLV();

        public class User
        {
            public int BenRecht;
        }

        public class CLV : Dictionary<string, object>
        {
            public object GetValue(string Name) => TryGetValue(Name, out object Value) ? Value : null;
        }
    }

    public static class to006
    {
        // Format 5: day, month, year, hours and minutes, the only format called.
        public static string GetDate(int Format, DateTime Date, string SepDate, string SepTime, bool Flag)
        {
            return string.Format("{0:dd}{1}{0:MM}{1}{0:yyyy} {0:HH}{2}{0:mm}", Date, SepDate, SepTime);
        }
    }

    public static class ks001
    {
        public static readonly List<(string Version, DateTime Date)> SVER = new List<(string Version, DateTime Date)>();
        public static readonly List<(DateTime Entry, DateTime? Left)> ISN = new List<(DateTime Entry, DateTime? Left)>();

        // The newest entry of the version table; an empty string when there is none.
        public static string SVER_GetVersion(ref DateTime Date)
        {
            if (SVER.Count == 0)
                return "";
            var Newest = SVER.OrderBy(v => v.Date).Last();
            Date = Newest.Date;
            return Newest.Version;
        }

        // The staff active on that date: entered on or before it and not left before it.
        public static int ISN_PersGet(string DateText)
        {
            DateTime Day = DateTime.Parse(DateText).Date;
            return ISN.Count(p => p.Entry.Date <= Day && (p.Left == null || p.Left.Value.Date >= Day));
        }
    }
}
