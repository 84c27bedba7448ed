using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Updating;
using ZalroTor.Module.Win.Editors;

namespace ZalroTor.Module.Win
{
    /// <summary>
    /// The Windows Forms module: the Win controllers, dialogs and reports, on top of the core module.
    /// </summary>
    public sealed class ZalroTorWindowsFormsModule : ModuleBase
    {
        public ZalroTorWindowsFormsModule()
        {
            RequiredModuleTypes.Add(typeof(ZalroTor.Module.ZalroTorModule));
            RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.PivotChart.PivotChartModuleBase));
        }

        public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB)
        {
            return new ModuleUpdater[] { new ZalroTor.Module.Win.DatabaseUpdate.Updater(objectSpace, versionFromDB) };
        }

        public override void ExtendModelInterfaces(ModelInterfaceExtenders extenders)
        {
            base.ExtendModelInterfaces(extenders);
            extenders.Add<IModelCustomUserControlViewItem, IModelWinCustomUserControlViewItem>();
        }
    }
}
