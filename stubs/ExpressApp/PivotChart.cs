// Stand-in for the DevExpress library: pivot-chart analysis (the module with the analyses in the navigation, the control contract,
// stored pivot layouts, the data source of an analysis).
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraPivotGrid;

namespace DevExpress.ExpressApp.PivotChart
{
    /// <summary>The analyses: the Analysis class and its list in the navigation.</summary>
    public sealed class PivotChartModuleBase : ModuleBase
    {
        public PivotChartModuleBase()
        {
            AdditionalExportedTypes.Add(typeof(Analysis));
            AdditionalControllerTypes.Add(typeof(AnalysisNavigationController));
        }
    }

    /// <summary>Adds the Analysis list to the main window's navigation, in the Reports group.</summary>
    public class AnalysisNavigationController : WindowController
    {
        public AnalysisNavigationController() { TargetWindowType = WindowType.Main; }
        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
            var navigation = Frame.GetController<ShowNavigationItemController>();
            if (navigation == null) return;
            navigation.ItemsInitialized += (s, e) =>
            {
                var items = navigation.ShowNavigationItemAction.Items;
                var group = items["Reports"];
                if (group == null) items.Add(group = new ChoiceActionItem("Reports", "Reports", null));
                group.Items.Add(new ChoiceActionItem("Analysis_ListView", "Analysis", typeof(Analysis)));
            };
        }
    }

    /// <summary>A control that shows an analysis as a pivot grid and chart.</summary>
    public interface IAnalysisControl
    {
        object DataSource { get; set; }
        PivotGridFieldCollection Fields { get; }
    }

    /// <summary>Writes and reads a pivot grid's layout.</summary>
    public interface IPivotGridSettingsStore
    {
        void SaveLayoutToStream(Stream stream);
        void RestoreLayoutFromStream(Stream stream);
    }

    /// <summary>The pivot layout kept in an analysis (its PivotGridSettingsContent).</summary>
    public static class PivotGridSettingsHelper
    {
        public static bool HasPivotGridSettings(Analysis analysis) => analysis.PivotGridSettingsContent != null && analysis.PivotGridSettingsContent.Length > 0;
        public static void SavePivotGridSettings(IPivotGridSettingsStore store, Analysis analysis)
        {
            using (var stream = new MemoryStream())
            {
                store.SaveLayoutToStream(stream);
                analysis.PivotGridSettingsContent = stream.ToArray();
            }
        }
        public static void LoadPivotGridSettings(IPivotGridSettingsStore store, Analysis analysis)
        {
            if (!HasPivotGridSettings(analysis)) return;
            using (var stream = new MemoryStream(analysis.PivotGridSettingsContent)) store.RestoreLayoutFromStream(stream);
        }
    }

    /// <summary>The objects an analysis reads, as a bindable list.</summary>
    public class AnalysisDataSource : IList, ITypedList
    {
        readonly IList objects;
        public AnalysisDataSource(Analysis analysis, IList objects) { Analysis = analysis; this.objects = objects; }
        public Analysis Analysis { get; }
        public IList Objects => objects;
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
            => objects is ITypedList typed ? typed.GetItemProperties(listAccessors) : (Analysis.DataType != null ? TypeDescriptor.GetProperties(Analysis.DataType) : new PropertyDescriptorCollection(null));
        public string GetListName(PropertyDescriptor[] listAccessors) => Analysis.Name;
        public object this[int index] { get => objects[index]; set => objects[index] = value; }
        public bool IsReadOnly => true;
        public bool IsFixedSize => true;
        public int Count => objects.Count;
        public object SyncRoot => objects.SyncRoot;
        public bool IsSynchronized => false;
        public int Add(object value) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
        public bool Contains(object value) => objects.Contains(value);
        public int IndexOf(object value) => objects.IndexOf(value);
        public void Insert(int index, object value) => throw new NotSupportedException();
        public void Remove(object value) => throw new NotSupportedException();
        public void RemoveAt(int index) => throw new NotSupportedException();
        public void CopyTo(Array array, int index) => objects.CopyTo(array, index);
        public IEnumerator GetEnumerator() => objects.GetEnumerator();
    }
}
