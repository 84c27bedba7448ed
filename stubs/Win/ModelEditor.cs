// Stand-in for the DevExpress library: the model editor's property editors of the framework's WinForms layer.
// They name how a model property is edited in a property grid; here the grid edits the value as plain text.
using System.Drawing.Design;

namespace DevExpress.ExpressApp.Win.Core.ModelEditor
{
    /// <summary>Edits a criteria string of a model node.</summary>
    public class CriteriaModelEditorControl : UITypeEditor { }

    /// <summary>Picks an image name of a model node.</summary>
    public class ImageGalleryModelEditorControl : UITypeEditor { }
}
