// Stand-in for the DevExpress library: DevExpress.Data types that only the grid uses (unbound column type).
namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
