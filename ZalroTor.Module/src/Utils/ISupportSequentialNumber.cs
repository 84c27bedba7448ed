/*
 * Contract for a long sequential number hidden from all views. ITravelAdvance shows it as SNo.
 */
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.Utils
{
    public interface ISupportSequentialNumber
    {
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
            long SequentialNumber { get; set; }
    }
}
