/*
 * Contract for controls that must be handed a new XAF object space or XPO session to rebind their
 * data.
 */
using DevExpress.ExpressApp;

namespace ZalroTor.Module.Editors
{
    public interface IXpoSessionAwareControl {
        void UpdateObjectSpace(IObjectSpace objectSpace);
        void UpdateDataSource(DevExpress.Xpo.Session session);
    }
}
