/*
 * Defines a persisted note-like document business object with a required title, an attached file
 * and a numbered display identifier.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.Win.Design_Report.Controller
{
    [DefaultClassOptions()]
    [XafDefaultProperty("Title")]
    [ImageName("BO_Note")]
    [DomainComponent]
    public interface IDocument : ISupportSequentialNumber
    {
        /// <summary>
        /// Computed by the data layer rather than stored: SequentialNumber 42 yields "D42".
        /// </summary>
        [Calculated("concat('D', ToStr(SequentialNumber))")]
        string DocumentId { get; }

        /// <summary>
        /// A save fails validation if Title is empty. Its length is capped at 255.
        /// </summary>
        [RuleRequiredField("IDocument.Title.RuleRequiredField", DefaultContexts.Save)]
        [FieldSize(255)]
        string Title { get; set; }

        FileData DocumentFileName { get; set; }

        string Description { get; set; }
    }

}
