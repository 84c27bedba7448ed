// Stand-in for the DevExpress library: DevExpress.Utils.PointFloat, the float location of report controls.
using System.Drawing;

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        public PointF ToPointF() { return new PointF(X, Y); }
        public override string ToString() { return X + "; " + Y; }
    }
}
