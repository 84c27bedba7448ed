// Stand-in for the DevExpress library: small shared data types (sort order, selection change, summary kinds) and the persistent-interface helpers.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Xpo.Helpers
{
    /// <summary>An object that keeps the data of a domain-component interface.</summary>
    public interface IPersistentInterface<T>
    {
        IPersistentInterfaceData<T> PersistentInterfaceData { get; }
    }
    public interface IPersistentInterfaceData<T>
    {
        T Instance { get; }
    }
}
