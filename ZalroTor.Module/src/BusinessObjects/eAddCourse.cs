/*
 * Course add-on choices, with None as the zero default.
 */
namespace ZalroTor.Module.BusinessObjects
{

    public enum eAddCourse
    {
        None,
        IIT,
        JEE,
        NEET
    }
}
