/*
 * Builds a rounded-rectangle outline as a GraphicsPath. It adds four quarter-circle corner arcs of
 * the given diameter, clockwise from the top-left corner. GDI+ joins each arc to the one before it
 * with a straight edge. The caller owns and must dispose the returned path.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
namespace SolvoBex {
    class RoundedRectangle {
        public static GraphicsPath CreatePath(Rectangle rect, int diameter) {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
            path.AddArc(rect.X + rect.Width - diameter, rect.Y, diameter, diameter, 270, 90);
            path.AddArc(rect.X + rect.Width - diameter, rect.Y + rect.Height - diameter, diameter, diameter, 0, 90);
            path.AddArc(rect.X, rect.Y + rect.Height - diameter, diameter, diameter, 90, 90);
            // Closes the left edge by drawing a line up to the top-left arc's starting point at
            // rect.Y + diameter / 2.
            path.AddLine(rect.X, rect.Y + rect.Height - diameter, rect.X, rect.Y + diameter / 2);
            return path;
        }
    }
}
