/*
 * Contracts for supplying hint text. IHintProvider gives a read-only hint. IHintProviderEx adds
 * the target view type and the name of the hint property. IHintTemplate holds a hint that can be
 * set.
 */
using System;

namespace DevExpress.ExpressApp.Demos {
    public interface IHintProvider {
        string Hint { get; }
    }
    public interface IHintProviderEx : IHintProvider {
        ViewType TargetViewType { get; }
        string HintPropertyName { get; }
    }
    public interface IHintTemplate {
        string Hint { get; set; }
    }
    [Flags]
    public enum HintTargets {
        DetailVew = 0,
        ListView = 1
    }
}
