/*
 * Translates integer colour numbers from 1 to 56 into GDI+ drawing objects. One method returns a
 * predefined SolidBrush, and the other returns a Color for lines. The class keeps no state, so the
 * two methods are independent and can be called in any order. Both tables agree number for number
 * except at 12 and 14. Any number outside 1 to 56 falls through to a default that each method
 * chooses for itself.
 */
using System.Windows.Forms;
using System.Drawing;


namespace GdiPrt
{
    /// <summary>
    /// Has no fields, so one shared instance and a new instance per call give the same results.
    /// </summary>
    class PrtColor
    {
        /// <summary>
        /// picturecolour,solidcolour共通でつかえる色番号を,BrushColorとして返す
        /// typ=="AREA"でdefaultの色はLightGray,typ=="LINE"でdefaultはBlack
        /// </summary>
        public SolidBrush ExcelColorToBrushColor(int excelnum, string typ)
        {
            // Every branch of the switch, the default included, assigns this variable before the
            // return, which lets the compiler treat it as definitely assigned; any new case must
            // do the same.
            SolidBrush setcolor;

            // Several numbers share a brush: 5, 23, 32 and 55 all give Blue, and 9, 30 and 53 all
            // give Brown. So a brush cannot be mapped back to a single number.
            switch (excelnum)
            {
                // Each Brushes property is typed as Brush, so the cast to SolidBrush is needed to
                // match the return type. The cast succeeds because these predefined brushes are
                // solid brushes.
                case 1: { setcolor = (SolidBrush)Brushes.Black; break; }
                case 2: { setcolor = (SolidBrush)Brushes.White; break; }
                case 3: { setcolor = (SolidBrush)Brushes.Red; break; }
                case 4: { setcolor = (SolidBrush)Brushes.LawnGreen; break; }
                case 5: { setcolor = (SolidBrush)Brushes.Blue; break; }
                case 6: { setcolor = (SolidBrush)Brushes.Yellow; break; }
                case 7: { setcolor = (SolidBrush)Brushes.Magenta; break; }
                case 8: { setcolor = (SolidBrush)Brushes.Cyan; break; }
                case 9: { setcolor = (SolidBrush)Brushes.Brown; break; }
                case 10: { setcolor = (SolidBrush)Brushes.Green; break; }
                case 11: { setcolor = (SolidBrush)Brushes.DarkBlue; break; }
                // Number 12 gives OliveDrab here but Khaki in ExcelColorToLineColor, so the fill
                // and line colours for this number differ.
                case 12: { setcolor = (SolidBrush)Brushes.OliveDrab; break; }
                case 13: { setcolor = (SolidBrush)Brushes.Purple; break; }
                // Number 14 gives Teal here but DarkGreen in ExcelColorToLineColor.
                case 14: { setcolor = (SolidBrush)Brushes.Teal; break; }
                case 15: { setcolor = (SolidBrush)Brushes.LightGray; break; }
                case 16: { setcolor = (SolidBrush)Brushes.DarkGray; break; }
                case 17: { setcolor = (SolidBrush)Brushes.MediumPurple; break; }
                case 18: { setcolor = (SolidBrush)Brushes.MediumVioletRed; break; }
                case 19: { setcolor = (SolidBrush)Brushes.Ivory; break; }
                case 20: { setcolor = (SolidBrush)Brushes.AliceBlue; break; }
                case 21: { setcolor = (SolidBrush)Brushes.Purple; break; }
                case 22: { setcolor = (SolidBrush)Brushes.LightCoral; break; }
                case 23: { setcolor = (SolidBrush)Brushes.Blue; break; }
                case 24: { setcolor = (SolidBrush)Brushes.Gainsboro; break; }
                case 25: { setcolor = (SolidBrush)Brushes.Navy; break; }
                case 26: { setcolor = (SolidBrush)Brushes.Magenta; break; }
                case 27: { setcolor = (SolidBrush)Brushes.Yellow; break; }
                case 28: { setcolor = (SolidBrush)Brushes.Cyan; break; }
                case 29: { setcolor = (SolidBrush)Brushes.DarkMagenta; break; }
                case 30: { setcolor = (SolidBrush)Brushes.Brown; break; }
                case 31: { setcolor = (SolidBrush)Brushes.Teal; break; }
                case 32: { setcolor = (SolidBrush)Brushes.Blue; break; }
                case 33: { setcolor = (SolidBrush)Brushes.DarkTurquoise; break; }
                case 34: { setcolor = (SolidBrush)Brushes.AliceBlue; break; }
                case 35: { setcolor = (SolidBrush)Brushes.Azure; break; }
                case 36: { setcolor = (SolidBrush)Brushes.LightYellow; break; }
                case 37: { setcolor = (SolidBrush)Brushes.PaleTurquoise; break; }
                case 38: { setcolor = (SolidBrush)Brushes.Pink; break; }
                case 39: { setcolor = (SolidBrush)Brushes.Plum; break; }
                case 40: { setcolor = (SolidBrush)Brushes.NavajoWhite; break; }
                case 41: { setcolor = (SolidBrush)Brushes.CornflowerBlue; break; }
                case 42: { setcolor = (SolidBrush)Brushes.Aqua; break; }
                case 43: { setcolor = (SolidBrush)Brushes.Chartreuse; break; }
                case 44: { setcolor = (SolidBrush)Brushes.Gold; break; }
                case 45: { setcolor = (SolidBrush)Brushes.Orange; break; }
                case 46: { setcolor = (SolidBrush)Brushes.DarkOrange; break; }
                case 47: { setcolor = (SolidBrush)Brushes.SlateGray; break; }
                case 48: { setcolor = (SolidBrush)Brushes.Silver; break; }
                case 49: { setcolor = (SolidBrush)Brushes.DarkSlateBlue; break; }
                case 50: { setcolor = (SolidBrush)Brushes.SeaGreen; break; }
                case 51: { setcolor = (SolidBrush)Brushes.DarkGreen; break; }
                case 52: { setcolor = (SolidBrush)Brushes.Olive; break; }
                case 53: { setcolor = (SolidBrush)Brushes.Brown; break; }
                case 54: { setcolor = (SolidBrush)Brushes.MediumVioletRed; break; }
                case 55: { setcolor = (SolidBrush)Brushes.Blue; break; }
                case 56: { setcolor = (SolidBrush)Brushes.DarkSlateGray; break; }
                // Reached for 0, for negative numbers and for anything above 56.
                default:
                    // The comparison is exact and case-sensitive. Only "AREA" gives LightGray,
                    // while "area", "LINE", any other text or null all give Black. For example,
                    // ExcelColorToBrushColor(99, "AREA") returns LightGray, and
                    // ExcelColorToBrushColor(99, null) returns Black.
                    if (typ == "AREA")
                    {
                        setcolor = (SolidBrush)Brushes.LightGray;
                    }
                    else
                    {
                        setcolor = (SolidBrush)Brushes.Black;
                    }
                    break;
            }

            // The brush returned is one of the Brushes properties rather than a brush constructed
            // in this method.
            return setcolor;
        }

        /// <summary>
        /// Lineの場合の色番号をColorクラスに変換
        /// </summary>
        public Color ExcelColorToLineColor(int excelnum)
        {
            // Every branch, the default included, assigns this before it is returned.
            Color color;

            // Uses the same numbering as ExcelColorToBrushColor apart from 12 and 14, so a caller
            // can take a fill brush and a line colour from one number. For example, 3 gives Red
            // from both methods.
            switch (excelnum)
            {
                case 1: { color = Color.Black; break; }
                case 2: { color = Color.White; break; }
                case 3: { color = Color.Red; break; }
                case 4: { color = Color.LawnGreen; break; }
                case 5: { color = Color.Blue; break; }
                case 6: { color = Color.Yellow; break; }
                case 7: { color = Color.Magenta; break; }
                case 8: { color = Color.Cyan; break; }
                case 9: { color = Color.Brown; break; }
                case 10: { color = Color.Green; break; }
                case 11: { color = Color.DarkBlue; break; }
                // Khaki here differs from the OliveDrab brush that ExcelColorToBrushColor gives
                // for number 12.
                case 12: { color = Color.Khaki; break; }
                case 13: { color = Color.Purple; break; }
                // DarkGreen here differs from the Teal brush for number 14, and it matches what
                // number 51 gives in this table.
                case 14: { color = Color.DarkGreen; break; }
                case 15: { color = Color.LightGray; break; }
                case 16: { color = Color.DarkGray; break; }
                case 17: { color = Color.MediumPurple; break; }
                case 18: { color = Color.MediumVioletRed; break; }
                case 19: { color = Color.Ivory; break; }
                case 20: { color = Color.AliceBlue; break; }
                case 21: { color = Color.Purple; break; }
                case 22: { color = Color.LightCoral; break; }
                case 23: { color = Color.Blue; break; }
                case 24: { color = Color.Gainsboro; break; }
                case 25: { color = Color.Navy; break; }
                case 26: { color = Color.Magenta; break; }
                case 27: { color = Color.Yellow; break; }
                case 28: { color = Color.Cyan; break; }
                case 29: { color = Color.DarkMagenta; break; }
                case 30: { color = Color.Brown; break; }
                case 31: { color = Color.Teal; break; }
                case 32: { color = Color.Blue; break; }
                case 33: { color = Color.DarkTurquoise; break; }
                case 34: { color = Color.AliceBlue; break; }
                case 35: { color = Color.Azure; break; }
                case 36: { color = Color.LightYellow; break; }
                case 37: { color = Color.PaleTurquoise; break; }
                case 38: { color = Color.Pink; break; }
                case 39: { color = Color.Plum; break; }
                case 40: { color = Color.NavajoWhite; break; }
                case 41: { color = Color.CornflowerBlue; break; }
                case 42: { color = Color.Aqua; break; }
                case 43: { color = Color.Chartreuse; break; }
                case 44: { color = Color.Gold; break; }
                case 45: { color = Color.Orange; break; }
                case 46: { color = Color.DarkOrange; break; }
                case 47: { color = Color.SlateGray; break; }
                case 48: { color = Color.Silver; break; }
                case 49: { color = Color.DarkSlateBlue; break; }
                case 50: { color = Color.SeaGreen; break; }
                case 51: { color = Color.DarkGreen; break; }
                case 52: { color = Color.Olive; break; }
                case 53: { color = Color.Brown; break; }
                case 54: { color = Color.MediumVioletRed; break; }
                case 55: { color = Color.Blue; break; }
                case 56: { color = Color.DarkSlateGray; break; }
                // This method has no type argument, unlike the brush method, so every unknown
                // number, including 0 and negatives, gives Black.
                default:
                    color = Color.Black;
                    break;
            }
            // Color is a struct, so the caller receives the colour value itself and can store or
            // compare it directly.
            return color;
        }
    }
}
