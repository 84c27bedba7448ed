using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ZalroTor.Tests")]
