/*
 * Exposes one public constant string, read without an instance as clsGlobal.strCompanyName.
 */
using System.Windows.Forms;

namespace ZalroTor.Module.TT
{
    public class clsGlobal
    {
        public const string strCompanyName = "BRILARO TalviRio Time Table";

    }
}
