/*
 * Draws the pieces of a printed page onto the Graphics of a PrintPageEventArgs: an image scaled to
 * fit a box, a box filled with one colour or a two-colour gradient, text laid out in a box or
 * spread one character per equal cell, and lines styled from Excel border style and weight values.
 * Each method builds its drawing objects, draws once and disposes the font, format, pen or image
 * it created. The only state shared between calls is pcr, through which every method turns integer
 * colour codes into brushes or colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;

namespace GdiPrt
{
    class PrtDraw
    {
        /// <summary>
        /// Shared colour converter used by every method: box and text fills get a SolidBrush from
        /// it, and gradients and lines get a Color.
        /// </summary>
        PrtColor pcr = new PrtColor();

        /// <summary>
        /// Keeps the image's aspect ratio inside the box (x, y, wx, wy) and centres it along the
        /// axis left over.
        /// </summary>
        public void DrawPicture(PrintPageEventArgs e,string fn, int x, int y, int wx, int wy)
        {

            Image imgA = Image.FromFile(fn);

            double h_height = imgA.Size.Height;
            double h_width = imgA.Size.Width;
            double h_ratio = h_height / h_width;
            double w_ratio = (double)wy / (double)wx;

            int dx = x;
            int dy = y;
            int dwx = wx;
            int dwy = wy;

            // Whichever ratio is larger picks the axis that limits the fit. Example: a 100 wide by
            // 200 high image (ratio 2) in a 300 by 300 box (ratio 1) gets wx = 300 / 2 = 150 and
            // dx = x + 75, so it sits centred horizontally.
            if (h_ratio > w_ratio)
            {
                wx = (int)(wy / h_ratio);
                dx = x + (dwx - wx) / 2;
            }
            else
            {
                wy = (int)(wx * h_ratio);
                dy = y + (dwy - wy) / 2;
            }

            // Moves the picture 1 unit in from its top-left corner and shrinks both sides by 3, so
            // the image stays just inside the fitted area.
            Rectangle rect1 = new Rectangle(dx + 1, dy + 1, wx - 3, wy - 3);  //fianl Rectangle(x,y) Top left corner of rectangle.

            //Do the Image Drawing
            e.Graphics.DrawImage(imgA, rect1);
            // The file is read fresh on every call, so the Image is released right after drawing.
            imgA.Dispose();

        }

        public void DrawBox(PrintPageEventArgs e,int clr,int ptn,int ptnclr, float x, float y, float wx, float wy)
        {

            // The rectangle starts one unit above y and is one unit taller, so it covers y - 1
            // through y + wy.
            Rectangle rect = new System.Drawing.Rectangle((int)x, (int)y - 1, (int)wx, (int)wy+1);  //final Rectangle(x,y) Top left corner of rectangle.

            if (ptn == 0)
            {

                //Fill the Rectangle.
                SolidBrush brush = null;
                // A ptn of 0 means a plain fill, and the "AREA" argument is passed to the
                // converter for box fills, where the text methods pass "STRING".
                brush = pcr.ExcelColorToBrushColor(clr, "AREA");
                e.Graphics.FillRectangle(brush, rect);
            }
            else
            {
                //Fill the Rectangle
                System.Drawing.Color c1 = pcr.ExcelColorToLineColor(clr);
                System.Drawing.Color c2 = pcr.ExcelColorToLineColor(ptnclr);
                // A non-zero ptn blends from clr to ptnclr across the rectangle, and ptn only
                // chooses the direction of the blend.
                LinearGradientMode mode;
                if (ptn == 1)
                {
                    mode = LinearGradientMode.Horizontal;
                }
                else if (ptn == 2)
                {
                    mode = LinearGradientMode.Vertical;
                }
                else if (ptn == 3)
                {
                    mode = LinearGradientMode.ForwardDiagonal;
                }
                else if (ptn == 4)
                {
                    mode = LinearGradientMode.BackwardDiagonal;
                }
                else
                {
                    // Values of ptn other than 1 to 4 fall back to a horizontal blend, the same as
                    // 1.
                    mode = LinearGradientMode.Horizontal;
                }

                System.Drawing.Drawing2D.LinearGradientBrush lgbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, c1, c2, mode);

                e.Graphics.FillRectangle(lgbrush, rect);
                lgbrush.Dispose();

            }
        }


        /// <summary>
        /// Forces s to exactly mojisu characters, cutting extra ones or padding with spaces, and
        /// then draws each character centred in its own cell of equal width.
        /// </summary>
        public void DrawStringKintou(PrintPageEventArgs e, string fnt,int pnt,int color,int posh, int posv,float x,float y,float wx,float wy,string s,int mojisu)
        {

            Font font = new Font(fnt,(float)pnt);
            StringFormat sf = new StringFormat();
            string str = "";

            if (s.Length == mojisu)
            {
                str = s;
            }
            else if(s.Length > mojisu)
            {
                str = s.Substring(0, mojisu);
            }
            else
            {
                if (posh == 0)
                {
                    // Left and centre alignment, and any value outside 0 to 2, pad on the right
                    // with spaces; a padded string longer than this run of spaces would make
                    // Substring throw, since mojisu must not exceed s.Length plus the spaces.
                    String s2 = s + "                                                                          ";
                    str = s2.Substring(0, mojisu);
                }
                else if (posh != 2)
                {
                    String s2 = s + "                                                                          ";
                    str = s2.Substring(0, mojisu);
                }
                else if (posh == 2)
                {
                    // A posh of 2 pads on the left instead, which pushes the text to the
                    // right-hand cells: "AB" with mojisu 4 becomes "  AB".
                    String s2 = "";
                    for(int i=0;i < mojisu - s.Length; i++)
                    {
                        s2 += " ";
                    }
                    str = s2 + s;
                }

            }

            // Each cell centres its own character, so posh only affects the padding and not this
            // alignment.
            sf.Alignment = StringAlignment.Center;
            // A posv of 0 puts the text at the bottom of the box, 1 in the middle, and any other
            // value at the top.
            if (posv == 0)
            {
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (posv == 1)
            {
                sf.LineAlignment = StringAlignment.Center;
            }
            else
            {
                sf.LineAlignment = StringAlignment.Near;
            }

            // Example: with wx = 100 and mojisu = 4, wp is 25 and the cells start at x, x + 25, x
            // + 50 and x + 75.
            float wp = wx / mojisu;

            for (int i = 0; i < mojisu; i++)
            {
                // The left edge is worked out from the float product before truncating, so
                // rounding doesn't build up across the cells, but each width is cut down to an
                // int.
                Rectangle rectangle = new Rectangle((int)(x + wp * i), (int)y, (int)wp, (int)wy);  //final Rectangle(x,y) Top left corner of final rectangle.
                SolidBrush brush = pcr.ExcelColorToBrushColor(color, "STRING");
                e.Graphics.DrawString(str.Substring(i,1), font, brush, rectangle, sf);
            }
            font.Dispose();
            sf.Dispose();


        }


        /// <summary>
        /// Draws s inside the box. Without NoClip, text that runs past the rectangle is clipped,
        /// and long text wraps at the box width.
        /// </summary>
        public void DrawStringBox(PrintPageEventArgs e, string fnt, int pnt, int color, int posh, int posv, float x, float y, float wx, float wy, string s)
        {
            Font font = new Font(fnt, (float)pnt);
            StringFormat sf = new StringFormat();
            // A posh outside 0 to 2 leaves the StringFormat's default alignment, which is Near.
            if (posh == 0)
            {
                sf.Alignment = StringAlignment.Near;
            }
            else if (posh == 1)
            {
                sf.Alignment = StringAlignment.Center;
            }
            else if (posh == 2)
            {
                sf.Alignment = StringAlignment.Far;
            }

            if (posv == 0)
            {
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (posv == 1)
            {
                sf.LineAlignment = StringAlignment.Center;
            }
            else
            {
                sf.LineAlignment = StringAlignment.Near;
            }
            Rectangle rectangle = new Rectangle((int)x, (int)y, (int)wx, (int)wy);  //final Rectangle(x,y) Top left corner of final rectangle.  

            SolidBrush brush = pcr.ExcelColorToBrushColor(color, "STRING");

            e.Graphics.DrawString(s, font, brush, rectangle, sf);
            font.Dispose();
            sf.Dispose();


        } 


        /// <summary>
        /// Same as DrawStringBox except that NoClip lets the text run past the box, and any posh
        /// other than 0 or 1 right-aligns.
        /// </summary>
        public void DrawStringX(PrintPageEventArgs e, string fnt, int pnt, int color, int posh, int posv, float x, float y, float wx, float wy, string s)
        {
            //----------------------------------------------------
            //   文字
            //----------------------------------------------------
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoClip);
            if (posh == 0)
            {
                sf.Alignment = StringAlignment.Near;
                // For left-aligned text the layout width becomes 10000, so the text runs on to the
                // right on one line instead of wrapping at the box edge.
                wx = 10000;
            }
            else if (posh == 1)
            {
                sf.Alignment = StringAlignment.Center;
            }
            else
            {
                sf.Alignment = StringAlignment.Far;
            }

            if (posv == 0)
            {
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (posv == 1)
            {
                sf.LineAlignment = StringAlignment.Center;
            }
            else
            {
                sf.LineAlignment = StringAlignment.Near;
            }


            // With posh 1 or 2 the real wx is kept, because centring and right alignment are
            // measured against the box width.
            Rectangle rectangle = new Rectangle((int)x, (int)y, (int)wx, (int)wy);  //final Rectangle(x,y) Top left corner of final rectangle.

            Font font = new Font(fnt, (float)pnt);

            SolidBrush brush = pcr.ExcelColorToBrushColor(color, "STRING");

            e.Graphics.DrawString(s, font, brush, rectangle, sf);
            font.Dispose();
            sf.Dispose();


        }


        /// <summary>
        /// Draws one straight line from (sx, sy) to (ex, ey), taking its dash pattern from stl and
        /// its width from wd.
        /// </summary>
        public void DrawLinesX(PrintPageEventArgs e, int stl, int wd, int color, int sx, int sy, int ex, int ey)
        {
            Pen pen;
            HatchBrush hBrush = null;
            Color col = pcr.ExcelColorToLineColor(color);

            pen = new Pen(col);

            float b = (float)0.5;

            switch (stl)
            {
                case ((int)Excel.XlLineStyle.xlContinuous):    //continuous line 
                    // A continuous line with hairline weight is drawn dotted, so it looks lighter
                    // than a thin solid line.
                    if (wd == (int)Excel.XlBorderWeight.xlHairline)
                    {
                        pen.DashStyle = DashStyle.Dot;
                    }
                    else
                    {
                        pen.DashStyle = DashStyle.Solid;
                    }
                    break;
                case ((int)Excel.XlLineStyle.xlDashDot):    //dashes and dots 
                // GDI+ has no slanted dash-dot, so it shares the plain dash-dot pattern.
                case ((int)Excel.XlLineStyle.xlSlantDashDot):
                    pen.DashStyle = DashStyle.DashDot;
                    break;
                case ((int)Excel.XlLineStyle.xlDashDotDot):
                    pen.DashStyle = DashStyle.DashDotDot;
                    break;
                case ((int)Excel.XlLineStyle.xlDash):    //dashed line 
                    pen.DashStyle = DashStyle.Dash;
                    break;
                case ((int)Excel.XlLineStyle.xlDot):    //dotted line 
                    pen.DashStyle = DashStyle.Dot;
                    break;
                case ((int)Excel.XlLineStyle.xlDouble):    //斜線
                    // A double line gets a white diagonal-brick hatch brush, which replaces the
                    // colour from the color argument. Styles not listed keep the pen's default
                    // solid pattern.
                    hBrush = new HatchBrush(HatchStyle.DiagonalBrick, Color.White);
                    pen.Brush = hBrush;
                    break;
                default:
                    break;

            }


            // Every width is scaled by b = 0.5, giving hairline 0.5, thin 1, medium 1.5 and thick
            // 2. Unknown weights get 0.5.
            switch (wd)
            {
                case ((int)Excel.XlBorderWeight.xlHairline):   //細
                    pen.Width = (float)(1.0 * b);
                    break;
                case ((int)Excel.XlBorderWeight.xlMedium):    //中
                    pen.Width = (float)(3.0 * b);
                    break;
                case ((int)Excel.XlBorderWeight.xlThick):    //太い
                    pen.Width = (float)(4.0 * b);
                    break;
                case ((int)Excel.XlBorderWeight.xlThin):     //細い
                    pen.Width = (float)(2 * b);
                    break;
                default:
                    pen.Width = (float)(1.0 * b);
                    break;
            }

            e.Graphics.DrawLine(pen, sx, sy, ex, ey);
            pen.Dispose();
            // The hatch brush is only created for double lines and is disposed after the pen that
            // was using it.
            if (hBrush != null)
                hBrush.Dispose();


        }


    }
}
