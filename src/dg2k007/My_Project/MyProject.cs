/*
 * Gives the library a My.Application whose Info describes the running program's assembly, through
 * one ApplicationBase that every caller shares.
 */
namespace dg2k007_Info.My
{
    // The VB "My" namespace: My.Application describes the host program's assembly.
    internal static class MyProject
    {
        private static readonly global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase application = new global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase();
        public static global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase Application => application;
    }
}
