using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("HomePatrol_Sentinel")]
[assembly: AssemblyProduct("HomePatrol_Sentinel")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("HomePatrol_Sentinel.Tests")]
