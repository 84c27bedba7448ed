/*
 * Stores one scheduler option on a model node, RecurrentAppointmentEditAction, a
 * RecurrentAppointmentAction value read and written under its own name. DefaultValue marks Series
 * as its default, and ModelOptionsScheduler_CreateNode builds the node.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;

public class ModelOptionsScheduler : ModelNode, IModelOptionsScheduler {
    public ModelOptionsScheduler(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

    [Category("Behavior"), DefaultValue(RecurrentAppointmentAction.Series)]
    public RecurrentAppointmentAction RecurrentAppointmentEditAction {
        get { return GetValue<RecurrentAppointmentAction>("RecurrentAppointmentEditAction"); }
        set { SetValue<RecurrentAppointmentAction>("RecurrentAppointmentEditAction", value); }
    }

    public static ModelNode ModelOptionsScheduler_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelOptionsScheduler(nodeInfo, nodeId);
    }
}
