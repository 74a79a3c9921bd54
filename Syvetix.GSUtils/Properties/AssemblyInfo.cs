using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("GSUtils.Tests")]
[assembly: InternalsVisibleTo("GSUpdate.Tests")]
