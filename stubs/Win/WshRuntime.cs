// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, a COM library): the shell's special folders.
using System;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public IWshCollection SpecialFolders { get; } = new IWshCollection();
    }

    /// <summary>The special folders by name (e.g. "Desktop"); an unknown name gives an empty path.</summary>
    public class IWshCollection
    {
        public object Item(ref object Index)
        {
            Environment.SpecialFolder folder;
            return Enum.TryParse(Convert.ToString(Index), true, out folder) ? Environment.GetFolderPath(folder) : "";
        }
    }
}
