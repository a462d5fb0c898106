using System;
using System.Drawing;
using System.Drawing.Printing;
using ZXing;
using ZXing.Common;

namespace GdiPrt
{
    /// <summary>
    /// OBJECT 行のバーコード印刷。符号化は ZXing.Net で行い、バーは矩形で描く。
    /// </summary>
    class PrtBarcode
    {
        // PAGE 行の倍率と余白。PrtBlock も自分の PrtBarcode を作るので static で持つ
        static double unitsizeT = 0;
        static double unitsizeY = 0;
        static int LeftMargin = 0;
        static int TopMargin = 0;

        public void InformationToBarcode(double unitsizeT, double unitsizeY, int LeftMargin, int TopMargin)
        {
            PrtBarcode.unitsizeT = unitsizeT;
            PrtBarcode.unitsizeY = unitsizeY;
            PrtBarcode.LeftMargin = LeftMargin;
            PrtBarcode.TopMargin = TopMargin;
        }

        /// <summary>
        /// ss[1] はデータ項目番号、ss[2] は種類（2:JAN 3:CODE39 4:NW-7 5:CODE128）、
        /// ss[7]-ss[10] は位置と大きさ。それ以外の種類、符号化できない値は何も描かない。
        /// </summary>
        public void BarcodeProcess(PrintPageEventArgs e, string[] ss, string[] ssdat)
        {
            BarcodeFormat format;
            switch (ss[2])
            {
                case "2": format = BarcodeFormat.EAN_13; break;
                case "3": format = BarcodeFormat.CODE_39; break;
                case "4": format = BarcodeFormat.CODABAR; break;
                case "5": format = BarcodeFormat.CODE_128; break;
                default: return;
            }
            string val = ssdat[int.Parse(ss[1]) - 1].Trim();

            // 画像と同じ置き方: (座標 + 余白) × 倍率
            float px = (float)((int.Parse(ss[7]) + LeftMargin) * unitsizeY);
            float py = (float)((int.Parse(ss[8]) + TopMargin) * unitsizeT);
            float pw = (float)(int.Parse(ss[9]) * unitsizeY);
            float ph = (float)(int.Parse(ss[10]) * unitsizeT);

            BitMatrix bars;
            try
            {
                bars = new MultiFormatWriter().encode(val, format, 0, 0);
            }
            catch (Exception)
            {
                return;
            }

            // 1 モジュールの幅を枠の幅から決め、黒の連続を 1 本の矩形で描く
            float module = pw / bars.Width;
            for (int x = 0; x < bars.Width; x++)
            {
                if (!bars[x, 0])
                    continue;
                int start = x;
                while (x + 1 < bars.Width && bars[x + 1, 0])
                    x++;
                e.Graphics.FillRectangle(Brushes.Black, px + start * module, py, (x - start + 1) * module, ph);
            }
        }
    }
}
