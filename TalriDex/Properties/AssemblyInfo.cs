using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("TV Evroria Releasing Program")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyProduct("TalriDex")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// The assembly version has the format "{Major}.{Minor}.{Build}.{Revision}".

[assembly: AssemblyVersion("3.7.0.0")]

[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("")]
[assembly: AssemblyKeyName("")]
