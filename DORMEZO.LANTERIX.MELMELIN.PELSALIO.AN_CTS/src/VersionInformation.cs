using System.Reflection;

[assembly: AssemblyVersion("1.1.6107.19923")]
