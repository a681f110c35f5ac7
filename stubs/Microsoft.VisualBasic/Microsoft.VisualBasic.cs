// Stand-in for the Visual Basic runtime, which Mono here lacks: only what dg2k007_Info calls.
// The library compiles against the .NET Framework reference assembly; this one is only copied
// next to the example's and the tests' binaries, where Mono loads it.
using System;
using System.Reflection;

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }

    public sealed class Conversions
    {
        /// <summary>
        /// This stub always uses the "G" format, unlike the Visual Basic runtime, which gives only
        /// the date when the time of day is zero.
        /// </summary>
        public static string ToString(DateTime Value) => Value.ToString("G");
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class ApplicationBase
    {
        public AssemblyInfo Info => new AssemblyInfo(Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly());
    }

    // What the host program's assembly says of itself.
    public class AssemblyInfo
    {
        private readonly Assembly assembly;

        public AssemblyInfo(Assembly currentAssembly)
        {
            assembly = currentAssembly;
        }

        public Version Version => assembly.GetName().Version;
        public string AssemblyName => assembly.GetName().Name;
        public string ProductName => Attribute<AssemblyProductAttribute>()?.Product ?? "";
        public string Description => Attribute<AssemblyDescriptionAttribute>()?.Description ?? "";
        public string Copyright => Attribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";
        public string CompanyName => Attribute<AssemblyCompanyAttribute>()?.Company ?? "";

        private T Attribute<T>() where T : Attribute => (T)System.Attribute.GetCustomAttribute(assembly, typeof(T));
    }
}
