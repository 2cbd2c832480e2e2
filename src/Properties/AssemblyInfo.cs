using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersionAttribute(Infragistics.WebUI.Shared.AssemblyVersion.Version)]
[assembly: InternalsVisibleTo("WebUI.Buttons.Tests")]
