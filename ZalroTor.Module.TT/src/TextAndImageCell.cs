using System.Drawing;
using System.Windows.Forms;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Text cell that also draws an image (the lock mark) at XPos, YPos inside the cell.
    /// </summary>
    public class TextAndImageCell : DataGridViewTextBoxCell
    {
        private Image imageValue;

        public Image Image
        {
            get { return this.imageValue; }
            set { this.imageValue = value; }
        }

        public int XPos { get; set; }

        public int YPos { get; set; }

        public override object Clone()
        {
            TextAndImageCell c = base.Clone() as TextAndImageCell;
            c.imageValue = this.imageValue;
            c.XPos = this.XPos;
            c.YPos = this.YPos;
            return c;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (this.Image != null)
            {
                System.Drawing.Drawing2D.GraphicsContainer container = graphics.BeginContainer();
                graphics.SetClip(cellBounds);
                graphics.DrawImageUnscaled(this.Image, cellBounds.X + this.XPos, cellBounds.Y + this.YPos);
                graphics.EndContainer(container);
            }
        }
    }
}
