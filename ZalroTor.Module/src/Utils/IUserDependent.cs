/*
 * Contract for objects that store a UserAccess reference in UserInput.
 */
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Utils
{
    public interface IUserDependent
    {
        UserAccess UserInput{ get; set; }
    }
}
