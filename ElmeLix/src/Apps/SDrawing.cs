/*
 * Draws the outline of a rounded rectangle on a print page by building a GraphicsPath of four
 * straight sides and four quarter arcs and stroking it with the caller's pen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 扩展图形绘制类
    /// </summary>
    public class SDrawing
    {
        #region 扩展画图
        /// <summary>
        /// 绘制圆角矩形
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        /// <param name="p">画笔</param>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="radius">圆角矩形的角度</param>
        public static void DrawRoundRect(PrintPageEventArgs e, Pen p, float X, float Y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            // Sides run clockwise, top, right, bottom, left, and each corner arc sits in a square
            // of side radius * 2 at its corner, sweeping 90 degrees from 270, 0, 90 and 180.
            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            // Joins the last arc back to the start of the top side so the outline is closed.
            gp.CloseFigure();
            e.Graphics.DrawPath(p, gp);
            // Only the path is disposed here; the pen and the Graphics stay with the caller.
            gp.Dispose();
        } 
        #endregion
    }
}
