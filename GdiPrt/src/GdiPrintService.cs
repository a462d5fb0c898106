/*
 * Prints or previews a page layout described by a comma-separated form file, filled with rows from
 * a comma-separated data file, through a System.Drawing.Printing PrintDocument. printControl
 * checks the paths and resets the static state. It then parses the form into per-section line
 * arrays (header, default, first, second and last page, footer, trailer and a floating area),
 * checks the data's column counts and starts printing. On each page the print handlers assemble
 * that page's fixed and value lines, draw them and read the next page's rows, using a one-row
 * lookahead to detect key changes. Nearly all form and paging state is static, so every instance
 * shares one job.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;            // System.Drawing.Printingネームスペースをインポートする
using CalcLib;

namespace GdiPrt
{
    public class GdiPrintService
    {
        /// <summary>
        /// Drawing helpers. pbc draws barcodes and receives the page geometry from the PAGE line.
        /// pdw draws pictures, boxes, lines and text. pft turns a form's number or date format into
        /// the format string passed to ToString.
        /// </summary>
        PrtBarcode pbc = new PrtBarcode();
        PrtDraw pdw = new PrtDraw();
        PrtColor pcr = new PrtColor();
        PrtFormat pft = new PrtFormat();
        /// <summary>
        /// Holds the message of the last failure that sets one, from printControl, ReadData or
        /// SetData; getErrorMessage returns it. errorCode is only ever assigned an empty string.
        /// </summary>
        public string errorMessage = "";
        public string errorCode = "";
        /// <summary>
        /// Becomes BLOCKAREA when the form has a SEPARATOR,BLOCKAREA line. The page handler then
        /// prints the block described by the saved BLOCKAREA command on the pages its process type
        /// selects. initProgram clears it.
        /// </summary>
        public string blockareaflag = "";

        /// <summary>
        /// Recreated on every printControl call together with both preview dialogs. Both dialogs
        /// show this document; dialog 2 is the one used for func 2.
        /// </summary>
        PrintDocument printDocument1;
        PrintPreviewDialog printPreviewDialog1, printPreviewDialog2;

        /// <summary>
        /// Evaluates CALC expressions in SetData, each against the whole data row being drawn.
        /// </summary>
        static CalcLib.ElledorCalc scal = new CalcLib.ElledorCalc();
        /// <summary>
        /// The whole BLOCKAREA command line kept by ReadForm; the page handler splits it again on
        /// every page.
        /// </summary>
        static string blockareacmd = "";
        /// <summary>
        /// The last data row SetData drew. The block area takes its data column from this row, so
        /// it reflects the page's final row.
        /// </summary>
        static string subdatafn = "";
        /// <summary>
        /// Printer name and paper taken from the form's HEADER line by readYoshiki. An empty name
        /// or a null paper means the form leaves that choice to the caller and the system.
        /// </summary>
        static string yoshikiPrintername = "";
        static PaperSize yoshikiPapersize = new PaperSize();

        /// <summary>
        /// One subtotal definition per TOTAL or LINECOUNT line, filled by setTotalKeys. strDest
        /// joins field 11 with the raw field 15. strKoumokuNo is the first ;-separated piece of
        /// field 15 and keyNo holds the rest. goukeichi and kensuchi accumulate the sum and the
        /// count added by addValueToTotal, and getTotalChi reads and clears the sum.
        /// </summary>
        public struct Subtotal
        {
            public string strDest;
            public string strKoumokuNo;
            public int keyNumber;
            public string[] keyNo;
            public bool avail;
            public double goukeichi;
            public double kensuchi;
            public int startGyo;
            public int endGyo;
            public string[] prevKeyValue;
        };

        // 合計行についての情報　格納上限数は50
        static Subtotal[] arGoukei = new Subtotal[50];
        /// <summary>
        /// Number of arGoukei entries in use. setTotalKeys appends at this index, only entries
        /// below it are searched, and initProgram sets it back to 0 so a new form overwrites
        /// entries from slot 0.
        /// </summary>
        static int goukeiMax = 0;
        /// <summary>
        /// Set when the form contains any TOTAL or LINECOUNT line; initProgram clears it.
        /// </summary>
        static bool useTotalCommand = false;
        /// <summary>
        /// Page-break keys from the PAGEBREAK line. keynum counts them, keynumary holds their
        /// 1-based data column numbers and keystrary the values last recorded by breakcheck. With
        /// keynum 0, only the end of data ends a key.
        /// </summary>
        static int keynum = 0;
        static int[] keynumary = new int[5];
        static string[] keystrary = new string[5];
        static int formtype = 0;     // 0... default 1...float
        static int formmode = 0;     // 0... normal mode 1...header 2...footer 3...float 4...trailer 5...first page 6...last page 7...second page 8...block area
        static int mkeynum = 0;      // 明細キー数
        /// <summary>
        /// 1-based data columns of the detail keys, from FLOAT fields 5 onward, and their last
        /// values recorded by mbreakcheck. A change in these values starts a new
        /// header-detail-footer group in the floating area.
        /// </summary>
        static int[] mkeynumary = new int[5];
        static string[] mkeystrary = new string[5];
        /// <summary>
        /// Paths from the last printControl call: picture folder (tb3), form file, data file and
        /// the application folder. getCommonInfo and getCommonInfoX pass them back.
        /// </summary>
        static string picturepath = "";
        static string formpath = "";
        static string datapath = "";
        static string exepath = "";
        /// <summary>
        /// Stays CLOSE until openSesami receives its expected keyword, and printControl refuses to
        /// run while it is CLOSE. Being static, one opening holds for every instance until a later
        /// openSesami call with another word closes it.
        /// </summary>
        static string gate = "CLOSE";

        /// <summary>
        /// Hands callers the current scales, margins and paths, with the per-key page counter saved
        /// after the last page that had a following page. EndPrint sets that counter back to 1, so
        /// after a finished run this reports 1.
        /// </summary>
        public void getCommonInfo(out double unitsizeTx, out double unitsizeYx, out int LeftMarginx, out int TopMarginx,
            out string picturepathx, out string formpathx, out string datapathx, out string cpathx, out string exepathx,out int pagenumx)
        {
            unitsizeTx = unitsizeT;
            unitsizeYx = unitsizeY;
            LeftMarginx = LeftMargin;
            TopMarginx = TopMargin;
            picturepathx = picturepath;
            formpathx = formpath;
            datapathx = datapath;
            cpathx = cpath;
            exepathx = exepath;
            pagenumx = prevpagecounterK;
        }

        /// <summary>
        /// Same as getCommonInfo, except that the page number returned is previousbreakcounter: the
        /// count of pages since the last held-over row, as it stood before the latest page updated
        /// it.
        /// </summary>
        public void getCommonInfoX(out double unitsizeTx, out double unitsizeYx, out int LeftMarginx, out int TopMarginx,
            out string picturepathx, out string formpathx, out string datapathx, out string cpathx, out string exepathx, out int pagenumx)
        {
            unitsizeTx = unitsizeT;
            unitsizeYx = unitsizeY;
            LeftMarginx = LeftMargin;
            TopMarginx = TopMargin;
            picturepathx = picturepath;
            formpathx = formpath;
            datapathx = datapath;
            cpathx = cpath;
            exepathx = exepath;
            pagenumx = previousbreakcounter;
        }



        /// <summary>
        /// Registers one TOTAL or LINECOUNT line as the next arGoukei entry. Field 15 holds the
        /// item number followed by ;-separated key numbers. For field 11 = H and field 15 = 7;2;3
        /// the entry gets strDest H7;2;3, strKoumokuNo 7, keyNumber 2 and keyNo {2, 3}. Sums and
        /// counts start at 0, line ranges at -1 and key values empty. The return value is always an
        /// empty string.
        /// </summary>
        private string setTotalKeys(string command)
        {
            // コマンドから該当する項目を探し、合計対象キーを特定してみます。

            arGoukei[goukeiMax].keyNo = new string[5];
            // keyNo and prevKeyValue have five slots each, so at most five key numbers may follow
            // the item number; arGoukei itself holds 50 entries.
            arGoukei[goukeiMax].prevKeyValue = new string[5];

            // 合計、行数に対するデータの持ち方は以下の通り
            // cmd[11] --> 合計算出対象フォームを示す'H'or'F'
            // cmd[15] --> '処理対象キー'の'項目番号'とのセミコロン区切りの文字列

            // 対象キーを引き渡すための変数を用意する
            char[] bunkatu = { ',' };
            string[] cmd = command.Split(bunkatu);                      // commandはカンマ区切りで配列に入っている。
            string[] wk;
            char[] bunkaru = { ';' };                          // 更に次の区切りの為のセミコロンを用意
            wk = cmd[15].Split(bunkaru);                       // ここで';'区切りとする

            // strDest is field 11 joined directly with field 15. getTotalChi rebuilds the same
            // text from its own command, so both commands must carry identical fields 11 and 15 to
            // meet.
            arGoukei[goukeiMax].strDest = cmd[11] + cmd[15];
            arGoukei[goukeiMax].strKoumokuNo = wk[0];
            // keyNumber is the piece count minus the leading item number. With field 15 = 7 alone
            // it is 0 and the loop below stores no keys.
            arGoukei[goukeiMax].keyNumber = wk.Length - 1;           // 集計キーの総数を追加する

            for (int i = 0; i < wk.Length - 1; i++)                  // keyNoをセットする
            {
                arGoukei[goukeiMax].keyNo[i] = wk[i + 1];
            }

            // 初期化
            arGoukei[goukeiMax].avail = false;
            arGoukei[goukeiMax].goukeichi = 0;
            arGoukei[goukeiMax].kensuchi = 0;
            arGoukei[goukeiMax].startGyo = -1;
            arGoukei[goukeiMax].endGyo = -1;
            for (int i = 0; i < 5; i++)
                arGoukei[goukeiMax].prevKeyValue[i] = "";
            // Advancing goukeiMax makes the entry visible to getTotalChi and addValueToTotal.
            goukeiMax++;                     // 格納対象にする
            return "";
        }


        /// <summary>
        /// Finds the entry whose item number and strDest both match this command's fields 11 and
        /// 15, returns its running sum and resets that sum to 0, so the next group starts fresh;
        /// kensuchi is left untouched. With no matching entry it returns 0 instead of failing.
        /// </summary>
        private double getTotalChi(string command)
        {
            char[] bunkatu = { ',' };
            string[] cmd = command.Split(bunkatu);
            char[] bunkaru1 = { ';' };
            string[] wk;
            wk = cmd[15].Split(bunkaru1);

            for (int i = 0; i < goukeiMax; i++)
            {
                if (arGoukei[i].strKoumokuNo == wk[0] && arGoukei[i].strDest == cmd[11] + cmd[15])
                {             // 項目番号、対象フォーム
                    double ret = arGoukei[i].goukeichi;
                    arGoukei[i].goukeichi = 0;

                    return ret;                                             // 合計値を返す
                }
            }

            return 0;
        }



        /// <summary>
        /// Adds a numeric value to every entry whose item number matches, so two entries for the
        /// same item (for example one per section) both accumulate it, and kensuchi counts it. A
        /// value that parses as neither int nor double, such as empty text, is skipped silently.
        /// The result is always true.
        /// </summary>
        bool addValueToTotal(string koumokuNo, string value)
        {
            int ix;
            double dx;
            if (int.TryParse(value, out ix) || double.TryParse(value, out dx))
            {
                double data = double.Parse(value);

                for (int i = 0; i < goukeiMax; i++)
                {
                    if (arGoukei[i].strKoumokuNo == koumokuNo)
                    {
                        arGoukei[i].goukeichi += data;
                        arGoukei[i].kensuchi += 1;
                    }
                }
            }
            return true;
        }




        /// <summary>
        /// Heights of the distinct rows in the floating area's header (pmhs), detail (pmsi) and
        /// footer (pmft) parts, in form order, with their counts below. makeDotTable refills them
        /// at the start of every print run. Each array holds 20 rows.
        /// </summary>
        static int[] pmhs = new int[20];            // 作り直しのときはとりあえずサイズは適当だ
        static int[] pmsi = new int[20];            // 作り直しのときはとりあえずサイズは適当だ
        static int[] pmft = new int[20];            // 作り直しのときはとりあえずサイズは適当だ


        static int pmhscnt = 0;
        static int pmsicnt = 0;
        static int pmftcnt = 0;

        /// <summary>
        /// Total height of one floating part. H sums the header rows, F or E the footer rows, and
        /// any other code the detail rows. With pmhs = {30, 20} and pmhscnt 2, H gives 50; a part
        /// with no rows gives 0.
        /// </summary>
        int getTateDot(string kubun)
        {
            int tval = 0;

            if (kubun == "H")
            {
                for (int i = 0; i < pmhscnt; i++)
                {
                    tval += pmhs[i];
                }
            }
            else
            if (kubun == "F" || kubun == "E")
            {
                for (int i = 0; i < pmftcnt; i++)
                {
                    tval += pmft[i];
                }
            }
            else
            {
                for (int i = 0; i < pmsicnt; i++)
                {
                    tval += pmsi[i];
                }
            }

            return tval;
        }



        /// <summary>
        /// Vertical offset, below the current group top Pmstart, at which one floating item lands.
        /// excelgyo is the item's form row key and starty its top as written in the form. The
        /// result adds up three things: the heights of parts above the item's part, detail rows
        /// already placed in the group, and rows of the item's own part that come before it. All
        /// heights come from the fc records.
        /// </summary>
        int getLineDot(string kubun, string hfgyo, string mgyo, string excelgyo, string starty)
        {
            int pval = 0;
            int tval1 = 0;
            int tval2 = 0;
            int alreadyy = 0;
            int me;
            if (kubun == "M")
                me = int.Parse(mgyo) - 1;
            else
                me = int.Parse(hfgyo) - 1;

            if (kubun == "F" || kubun == "E")
            {                                               // hとfの現在所
                // The header total and the detail spacing are only counted when the floating area
                // has header rows (pmhscnt nonzero). gyocounter - 1 is the number of detail rows
                // of this group already placed above.
                if (pmhscnt != 0)
                {
                    for (int ix = 0; ix < fccnt; ix++)
                    {
                        if (fc[ix].id == "H")
                        {
                            tval2 += fc[ix].hdot;
                        }
                    }
                    for (int ix = 0; ix < fccnt; ix++)
                    {
                        if (fc[ix].id == "M")
                        {
                            tval1 += fc[ix].hdot;
                        }
                    }
                    tval1 = tval1 * (gyocounter - 1);
                }
                else
                    tval1 = 0;

                if (kubun == "F")
                {                                           // fの座標調整
                    for (int ix = 0; ix < fccnt; ix++)
                    {
                        // An item adds the heights of its part's earlier rows (smaller row key).
                        // An item on its own row but at a top other than the row's recorded
                        // startdot also adds that row's height. As a result, only items aligned
                        // with the row's first registered item sit at the row's top.
                        if (fc[ix].id == "F" && fc[ix].excelgyo < int.Parse(excelgyo))
                        {
                            alreadyy += fc[ix].hdot;
                        }
                        if (fc[ix].id == "F" && fc[ix].excelgyo == int.Parse(excelgyo) &&
                            fc[ix].startdot != int.Parse(starty))
                        {
                            alreadyy += fc[ix].hdot;
                        }

                    }

                    pval = pval + tval2 + tval1 + alreadyy;
                }
                else
                {                                           // eの座標調整
                    // E counts footer rows up to and including its own row key (<=), so an E item
                    // lands below its footer row rather than on it.
                    for (int ix = 0; ix < fccnt; ix++)
                    {
                        if (fc[ix].id == "F" && fc[ix].excelgyo <= int.Parse(excelgyo))
                        {
                            alreadyy += fc[ix].hdot;
                        }
                    }
                    pval = pval + tval2 + tval1 + alreadyy;
                }
            }
            else if (kubun == "H")
            {                                               // hの座標調整
                // Header items are measured from the group top alone: only earlier header rows,
                // plus the same-row rule, shift them.
                for (int ix = 0; ix < fccnt; ix++)
                {
                    if (fc[ix].id == "H" && fc[ix].excelgyo < int.Parse(excelgyo))
                    {
                        alreadyy += fc[ix].hdot;
                    }
                    if (fc[ix].id == "H" && fc[ix].excelgyo == int.Parse(excelgyo) &&
                        fc[ix].startdot != int.Parse(starty))
                    {
                        alreadyy += fc[ix].hdot;
                    }
                }
                pval += alreadyy;
            }
            else if (kubun == "M")                          // mの座標調整
            {
                // Detail items sit below the whole header and below every detail row already
                // placed in the group.
                if (pmhscnt != 0)
                {
                    for (int ix = 0; ix < fccnt; ix++)
                    {
                        if (fc[ix].id == "H")
                        {
                            tval2 += fc[ix].hdot;
                        }
                    }
                    for (int ix = 0; ix < fccnt; ix++)
                    {
                        if (fc[ix].id == "M")
                        {
                            tval1 += fc[ix].hdot;
                        }
                    }
                    tval1 = tval1 * (gyocounter - 1);
                }
                else
                    tval1 = 0;
                for (int ix = 0; ix < fccnt; ix++)
                {                                           // mの座標調整
                    if (fc[ix].id == "M" && fc[ix].excelgyo < int.Parse(excelgyo))
                    {
                        alreadyy += fc[ix].hdot;
                    }
                    if (fc[ix].id == "M" && fc[ix].excelgyo == int.Parse(excelgyo) &&
                        fc[ix].startdot != int.Parse(starty))
                    {
                        alreadyy += fc[ix].hdot;
                    }
                }
                // With header rows totalling 40, detail rows of 20, gyocounter 3 and an item on
                // the first detail row at its row's top, pval is 40 + 20 * 2 + 0 = 80.
                pval = pval + tval2 + tval1 + alreadyy;
            }
            return pval;
        }


        /// <summary>
        /// One-row lookahead over the data reader. INIT loads the first row into IObuf1 and returns
        /// empty. PRE returns the buffered row without consuming it, and empty at the end of data.
        /// Any other code returns the buffered row and reads the next. After the last row the
        /// buffer holds null, so the next read returns null, which the readers treat as end of
        /// data; a blank line ends the data the same way.
        /// </summary>
        string getIOData(string kubun)
        {
            string ret = "";


            if (kubun == "PRE")
            {
                if (IObuf1 == null || IObuf1 == "")
                    ret = "";
                else
                    ret = IObuf1;

            }
            else if (kubun == "INIT")
            {

                IObuf1 = srx.ReadLine();
            }
            else
            {
                ret = IObuf1;
                IObuf1 = srx.ReadLine();
            }


            return ret;
        }


        /// <summary>
        /// Row keys already counted by makeDotTable for the part being measured. It has 50 slots,
        /// and setting prevnumcounter to 0 restarts the list.
        /// </summary>
        static int prevnumcounter = 0;
        static string[] prevnumarry = new string[50];
        /// <summary>
        /// Returns true when gyo is already in the list. Otherwise it appends gyo and returns
        /// false, so only the first item seen on each form row contributes that row's height.
        /// </summary>
        bool prevnumcheck(string gyo)
        {
            int ix = 0;

            for (ix = 0; ix < prevnumcounter; ix++)
            {
                if (gyo == prevnumarry[ix])
                {
                    return true;
                }

            }


            prevnumarry[ix] = gyo;
            prevnumcounter++;


            return false;
        }



        /// <summary>
        /// Builds pmhs, pmsi and pmft from the floating area's header, footer and detail lines.
        /// Each line yields a height and a row key from fields that depend on its command. The
        /// height is added only for the first line carrying each row key: two STRING items on row
        /// key 5 with height 20 add 20 once. The distinct-key list restarts for each part.
        /// </summary>
        void makeDotTable()
        {
            pmhscnt = 0;
            pmsicnt = 0;
            pmftcnt = 0;

            string wky = "";
            int wdot = 0;
            prevnumcounter = 0;

            int ix = 0;
            while (ix < mhcnt)
            {

                char[] taka3 = { ',' };

                string[] wk9 = mheader[ix].Split(taka3);

                // Header LNFLX lines carry no height here and are skipped. In the footer and
                // detail loops such a line matches no branch and keeps the previous line's key,
                // which prevnumcheck has already seen, so it adds nothing.
                if (wk9[0].ToString() != "LNFLX")
                {
                    // Field layout by command: text and value items carry the height in field 14,
                    // the part letter in 16 and the row key in 19. LNFLY uses fields 6, 7 and 10,
                    // BCOLOR 7, 8 and 11, and OBJECT 10, 11 and 14.
                    if ((wk9[0].ToString() == "VALUE" ||
                      wk9[0].ToString() == "CALC" ||
                      wk9[0].ToString() == "TOTAL" ||
                      wk9[0].ToString() == "LINECOUNT") &&
                      wk9[16].ToString() == "H")
                    {
                        wdot = int.Parse(wk9[14].ToString());
                        wky = wk9[19].ToString();
                    }
                    else if (wk9[0].ToString() == "STRING" &&
                     wk9[16].ToString() == "H")
                    {
                        wdot = int.Parse(wk9[14].ToString());
                        wky = wk9[19].ToString();
                    }
                    else if (wk9[0].ToString() == "LNFLY" &&
                      wk9[7].ToString() == "H")
                    {
                        wdot = int.Parse(wk9[6].ToString());
                        wky = wk9[10].ToString();
                    }
                    else if (wk9[0].ToString() == "BCOLOR" &&
                      wk9[8].ToString() == "H")
                    {
                        wdot = int.Parse(wk9[7].ToString());
                        wky = wk9[11].ToString();
                    }
                    else if (wk9[0].ToString() == "OBJECT" &&
                     wk9[11].ToString() == "H")
                    {
                        wdot = int.Parse(wk9[10].ToString());
                        wky = wk9[14].ToString();
                    }

                    // An empty key, left when the first line of a part matches no branch, adds
                    // nothing.
                    if (wky != "" && !prevnumcheck(wky))
                    {
                        pmhs[pmhscnt] = wdot;
                        pmhscnt++;
                    }
                }

                ix++;
            }

            // The key list and wky restart for the footer part; wdot is only read together with a
            // freshly set wky.
            prevnumcounter = 0;
            wky = "";
            ix = 0;
            while (ix < mfcnt)
            {

                char[] taka3 = { ',' };

                string[] wk9 = mfooter[ix].Split(taka3);

                if ((wk9[0].ToString() == "VALUE" ||
                  wk9[0].ToString() == "CALC" ||
                  wk9[0].ToString() == "TOTAL" ||
                  wk9[0].ToString() == "LINECOUNT") &&
                  wk9[16].ToString() == "F")
                {
                    wdot = int.Parse(wk9[14].ToString());
                    wky = wk9[19].ToString();
                }
                else if (wk9[0].ToString() == "STRING" &&
                 wk9[16].ToString() == "F")
                {
                    wdot = int.Parse(wk9[14].ToString());
                    wky = wk9[19].ToString();
                }
                else if (wk9[0].ToString() == "LNFLY" &&
                  wk9[7].ToString() == "F")
                {
                    wdot = int.Parse(wk9[6].ToString());
                    wky = wk9[10].ToString();
                }
                else if (wk9[0].ToString() == "BCOLOR" &&
                  wk9[8].ToString() == "F")
                {
                    wdot = int.Parse(wk9[7].ToString());
                    wky = wk9[11].ToString();
                }
                else if (wk9[0].ToString() == "OBJECT" &&
                 wk9[11].ToString() == "F")
                {
                    wdot = int.Parse(wk9[10].ToString());
                    wky = wk9[14].ToString();
                }

                if (wky != "" && !prevnumcheck(wky))
                {
                    pmft[pmftcnt] = wdot;
                    pmftcnt++;
                }

                ix++;
            }

            prevnumcounter = 0;

            wky = "";
            ix = 0;
            while (ix < mmcnt)
            {

                char[] taka3 = { ',' };

                string[] wk9 = mmeisai[ix].Split(taka3);

                // Detail lines count only when their letter is exactly M. ReadForm places any
                // letter other than H or F in the detail part, so lines with another letter add no
                // height here.
                if ((wk9[0].ToString() == "VALUE" ||
                  wk9[0].ToString() == "CALC" ||
                  wk9[0].ToString() == "TOTAL" ||
                  wk9[0].ToString() == "LINECOUNT") &&
                  wk9[16].ToString() == "M")
                {
                    wdot = int.Parse(wk9[14].ToString());
                    wky = wk9[19].ToString();
                }
                else if (wk9[0].ToString() == "STRING" &&
                 wk9[16].ToString() == "M")
                {
                    wdot = int.Parse(wk9[14].ToString());
                    wky = wk9[19].ToString();
                }
                else if (wk9[0].ToString() == "LNFLY" &&
                  wk9[7].ToString() == "M")
                {
                    wdot = int.Parse(wk9[6].ToString());
                    wky = wk9[10].ToString();
                }
                else if (wk9[0].ToString() == "BCOLOR" &&
                  wk9[8].ToString() == "M")
                {
                    wdot = int.Parse(wk9[7].ToString());
                    wky = wk9[11].ToString();
                }
                else if (wk9[0].ToString() == "OBJECT" &&
                 wk9[11].ToString() == "M")
                {
                    wdot = int.Parse(wk9[10].ToString());
                    wky = wk9[14].ToString();
                }

                if (wky != "" && !prevnumcheck(wky))
                {
                    pmsi[pmsicnt] = wdot;
                    pmsicnt++;
                }

                ix++;
            }


        }




        // 行ピッチ定義用制御データ
        public struct floatcontrol
        {
            /// <summary>
            /// One record per form row of the floating area, created by makeFloatControl. id is the
            /// part letter, excelgyo the row key, hdot the row height and startdot the top of the
            /// first item registered on the row. strgyo and valgyo flag whether text or value items
            /// sit on it. getLineDot sums these heights to place items.
            /// </summary>
            public string id;
            public int excelgyo;
            public int strgyo;
            public int valgyo;
            public int hdot;
            public int startdot;
        }
        static int dynamicheadercounter = 0;
        /// <summary>
        /// Detail rows placed so far in the current group of the floating area. BuildForm advances
        /// and resets it per data row; getLineDot and setFloatAddress with ADD multiply the detail
        /// height by it.
        /// </summary>
        static int gyocounter = 0;

        /// <summary>
        /// Row records for the floating area, with 100 slots and fccnt in use; ReadForm resets the
        /// count before rebuilding them.
        /// </summary>
        static floatcontrol[] fc = new floatcontrol[100];

        /// <summary>
        /// Reads the next page's rows into datstr for a floating-area form, stopping when the rows'
        /// heights would not fit. Returns -1 when the data was already exhausted or no row
        /// remained. Returns -2 when the data ended after some rows: one more page is printed, then
        /// -1 follows. Returns 0 when the page filled or a page key changed; the row that did not
        /// go in is kept in breaksavestr with breakhappen = 1 and starts the next call.
        /// </summary>
        int ReadData2()
        {
            int m1, m2;

            int dm, xm2, xm1, ym, dot1, dot2, d1;

            // The D flags were set while reading the previous page and describe how this page
            // begins. Copying them here makes them the flags BuildForm uses when it lays out the
            // rows read now.
            if (LastPage)
                return -1;
            else
                Pbreak = PbreakD;
            Mbreak = MbreakD;
            InitData = InitDataD;

            string fstcmd;

            fstcmd = floatcmd;

            char[] taka1 = { ',' };
            string[] wk1;
            wk1 = fstcmd.Split(taka1);

            // FLOAT field pairs 15/17 and 19/21 are the floating area's top and bottom on a first
            // page and on following pages. With 15 = 100 and 17 = 900, m1 is 800.
            m1 = int.Parse(wk1[17].ToString()) - int.Parse(wk1[15].ToString());
            m2 = int.Parse(wk1[21].ToString()) - int.Parse(wk1[19].ToString());
            Pm1start = int.Parse(wk1[15].ToString());
            Pm2start = int.Parse(wk1[19].ToString());

            // A first page of the job or of a new key uses the first-page area, clears KeyLastPage
            // and restarts the per-key page counter. Any other page uses the following-page area.
            if (InitDataD || PbreakD)
            {
                Pm = m1;                // PmはPage Meisai
                Pmstart = Pm1start;
                KeyLastPage = false;
                pagecounterK = 1;
            }
            else
            {
                Pm = m2;
                Pmstart = Pm2start;
            }
            // Pmbase records this page's area top; BuildForm starts its layout from it.
            Pmbase = Pmstart;

            ym = -1;
            cnt = 0;
            PmGyo = 0;

            PbreakD = false;
            MbreakD = false;
            dot1 = 0;
            dot2 = 0;
            dm = 0;
            datstr.Initialize();
            bool breakgyocheck = false;
            int datindex = 0;

            // str starts as the non-empty marker INT set in BeginPrint, so the loop is entered.
            // The inner loop then runs until one of its returns ends the call.
            while (str != null && str != "")
            {
                datmax = gyomax;
                ym = 0;

                while (!breakgyocheck)
                {

                    // A row held over by the previous call is taken first instead of reading a new
                    // one.
                    if (breakhappen == 1 || PbreakD)
                    {

                        str = breaksavestr;
                        breakhappen = 0;
                        PbreakD = false;
                    }
                    else
                    {
                        str = getIOData("");            // データを1行読み込む
                        InitDataD = false;

                    }



                    // With no row gathered the result is -1 (nothing to print); otherwise the rows
                    // already gathered form the last page and the result is -2.
                    if (str == null || str == "")
                    {
                        if (datindex == 0)
                        {
                            PbreakD = false;
                            MbreakD = false;
                            datmax = 0;
                            LastPage = true;
                            return -1;
                        }

                        datmax = datindex;
                        PbreakD = false;
                        LastPage = true;
                        return -2;
                    }

                    ym = 0;

                    // breakcheck with datindex 0 records the page key from the page's first row,
                    // and later rows compare against it. A mismatch ends the page before the row
                    // is stored.
                    if (keynum == 0 || breakcheck(datindex, str) == 0)
                    {               // 通常処理

                        // Height the row needs. A row continuing the current detail group takes
                        // the detail height. A row starting a group reserves header + detail +
                        // footer, and with detail keys that includes the first row of every page.
                        // With header 40, detail 20 and footer 30 that is 90 for a group start and
                        // 20 for each following row. With no detail keys every row takes 20.
                        dm = 0;

                        //明細行判定
                        if (mbreakcheck(datindex, str) == 0)
                        {           //明細行

                            MbreakD = false;
                            d1 = getTateDot("M");
                            dm = d1;
                        }
                        else
                        {                                       //明細終了

                            xm2 = 0;
                            xm1 = 0;
                            dm = 0;

                            MbreakD = true;
                            d1 = getTateDot("H");
                            dm = d1;
                            d1 = getTateDot("M");
                            xm2 = d1;
                            d1 = getTateDot("F");
                            xm1 = d1;
                            dm = dm + xm2 + xm1;
                        }

                        // trailHeight is reserved for the last row of the data or of its key, seen
                        // by looking at the next row, so the trailer fits below it on the page.
                        if (breakcheck(-1, getIOData("PRE")) != 0) dot1 = trailHeight; else dot1 = 0;

                        // dot2 is the running height of the page's rows, dot1 the trailer reserve
                        // for this row only.
                        dot2 += dm;

                        // A row that would reach the area's height, trailer reserve included, is
                        // held over. With Pm 800, dot2 790 after adding the row and a reserve of
                        // 30, 820 >= 800, so the row starts the next page. dot2 already includes
                        // that row, but the count restarts on the next call.
                        if (dot2 + dot1 >= Pm)
                        {
                            breaksavestr = str;
                            breakhappen = 1;
                            datmax = datindex;
                            return 0;
                        }

                        // PmGyo counts the stored rows; BuildForm lays out exactly this many.
                        cnt++;
                        PmGyo++;
                        datstr[datindex] = str;
                        datindex += 1;
                        LastPage = false;

                    }
                    else
                    {                                       // Key Break 処理

                        // Key break: the page being filled ends its key, so it gets the last-page
                        // section and the trailer. PbreakD makes the next page restart as a first
                        // page.
                        KeyLastPage = true;
                        PbreakD = true;
                        MbreakD = true;
                        breaksavestr = str;
                        breakhappen = 1;

                        datmax = datindex;

                        return 0;                           // ここがキーブレークのとき
                    }
                }
                datmax = datindex;
                LastPage = true;
                return 0;
            }

            LastPage = true;
            return ym;

        }




        /// <summary>
        /// Measures the trailer's vertical extent and where it should follow the floating area.
        /// mintop and maxbot are the smallest top and the largest bottom over all trailer lines.
        /// trailHeight, their difference, is what ReadData2 reserves before a key's last row.
        /// trailBase is mintop minus the footer height, or minus the detail height when there is no
        /// footer. Returns the trailAdjust left from the previous page.
        /// </summary>
        int setTrailerBase()
        {
            int mintop = 10000;
            int maxbot = 0;
            int ik;
            int top = 0, bottom = 0;
            int fx;

            for (ik = 0; ik < tfcnt; ik++)
            {                                    // for trailer
                char[] taka3 = { ',' };
                string[] wk1 = tfixstr[ik].Split(taka3);
                string wks = wk1[0].ToString();

                // Top and extent fields by command: STRING uses 12 and 14, LINEX only its y in 5,
                // LINEY 5 and length 6, BCOLOR 5 and 7, OBJECT 8 and 10. Other fixed commands such
                // as PICT play no part in the measurement.
                switch (wks)
                {
                    case "STRING":
                        if (int.Parse(wk1[12]) < mintop)
                            mintop = int.Parse(wk1[12]);
                        if (int.Parse(wk1[12]) + int.Parse(wk1[14]) > maxbot)
                            maxbot = int.Parse(wk1[12]) + int.Parse(wk1[14]);
                        break;
                    case "LINEX":
                        if (int.Parse(wk1[5]) < mintop)
                            mintop = int.Parse(wk1[5]);
                        if (int.Parse(wk1[5]) > maxbot)
                            maxbot = int.Parse(wk1[5]);
                        break;
                    case "LINEY":
                        if (int.Parse(wk1[5]) < mintop)
                            mintop = int.Parse(wk1[5]);
                        if (int.Parse(wk1[5]) + int.Parse(wk1[6]) > maxbot)
                            maxbot = int.Parse(wk1[5]) + int.Parse(wk1[6]);
                        break;
                    case "BCOLOR":
                        if (int.Parse(wk1[5]) < mintop)
                            mintop = int.Parse(wk1[5]);
                        if (int.Parse(wk1[5]) + int.Parse(wk1[7]) > maxbot)
                            maxbot = int.Parse(wk1[5]) + int.Parse(wk1[7]);
                        break;
                    case "OBJECT":
                        if (int.Parse(wk1[8]) < mintop)
                            mintop = int.Parse(wk1[8]);
                        if (int.Parse(wk1[8]) + int.Parse(wk1[10]) > maxbot)
                            maxbot = int.Parse(wk1[8]) + int.Parse(wk1[10]);
                        break;
                }

            }
            for (ik = 0; ik < tvcnt; ik++)
            {                                    // for trailer
                char[] taka3 = { ',' };
                string[] wk1 = tvalstr[ik].Split(taka3);
                string wks = wk1[0].ToString();
                // Every value command other than BCOLOR and OBJECT is measured from fields 12 and
                // 14.
                switch (wks)
                {
                    case "BCOLOR":
                        if (int.Parse(wk1[5]) < mintop)
                            mintop = int.Parse(wk1[5]);
                        if (int.Parse(wk1[5]) + int.Parse(wk1[7]) > maxbot)
                            maxbot = int.Parse(wk1[5]) + int.Parse(wk1[7]);
                        break;
                    case "OBJECT":
                        if (int.Parse(wk1[8]) < mintop)
                            mintop = int.Parse(wk1[8]);
                        if (int.Parse(wk1[8]) + int.Parse(wk1[10]) > maxbot)
                            maxbot = int.Parse(wk1[8]) + int.Parse(wk1[10]);
                        break;
                    default:
                        if (int.Parse(wk1[12]) < mintop)
                            mintop = int.Parse(wk1[12]);
                        if (int.Parse(wk1[12]) + int.Parse(wk1[14]) > maxbot)
                            maxbot = int.Parse(wk1[12]) + int.Parse(wk1[14]);
                        break;
                }

            }
            // Trailer items at top 900 with height 30 and at top 940 with height 20 give mintop
            // 900, maxbot 960 and trailHeight 60. With a footer of 30, trailBase becomes 870.
            trailHeight = maxbot - mintop;
            for (fx = 0; fx < pmsicnt; fx++)
                bottom += pmsi[fx];
            for (fx = 0; fx < pmftcnt; fx++)
                top += pmft[fx];
            // Despite their names, bottom sums the detail heights and top the footer heights; the
            // footer total is used whenever any footer row exists.
            if (top != 0)
                trailBase = mintop - top;
            else
                trailBase = mintop - bottom;

            trailBottom = maxbot;

            return trailAdjust;

        }




        /// <summary>
        /// Scratch field array shared by setTrailerAddress and setFloatAddress, with 30 slots.
        /// Fields left over from an earlier, longer line remain, but they lie past the count each
        /// method joins back.
        /// </summary>
        static string[] wrkss = new string[30];    // ワークエリア
        /// <summary>
        /// Moves one trailer line up by trailAdjust and rejoins its leading fields. Text and value
        /// items adjust field 12 and keep 16 fields. LINEX and LINEY adjust field 5 and keep 7,
        /// BCOLOR field 5 and keep 8, OBJECT field 8 and keep 11. With trailAdjust 370, a STRING at
        /// y 900 comes back at 530.
        /// </summary>
        string setTrailerAddress(string[] ss)
        {
            string ret = "";
            string sep = "";
            string rb = "";
            int zeroost = 0;            // Zero out Location

            int hlast = 0;


            for (int ix = 0; ix < ss.Length; ix++)
            {
                wrkss[ix] = ss[ix];
            }

            switch (ss[0].ToString())
                {
                    case "STRING":
                        zeroost = int.Parse(wrkss[12]) - trailAdjust;
                        wrkss[12] = zeroost.ToString();
                        hlast = 16;
                        break;
                    case "VALUE":
                    case "CALC":
                    case "TOTAL":
                    case "LINECOUNT":
                        zeroost = int.Parse(wrkss[12]) - trailAdjust;
                        wrkss[12] = zeroost.ToString();
                        hlast = 16;
                        break;
                    case "LINEX":
                        zeroost = int.Parse(wrkss[5]) - trailAdjust;
                        wrkss[5] = zeroost.ToString();
                        hlast = 7;
                        break;
                    case "LINEY":
                        zeroost = int.Parse(wrkss[5]) - trailAdjust;
                        wrkss[5] = zeroost.ToString();
                        hlast = 7;
                        break;
                    case "BCOLOR":
                        zeroost = int.Parse(wrkss[5]) - trailAdjust;
                        wrkss[5] = zeroost.ToString();
                        hlast = 8;
                        break;
                    case "OBJECT":
                        zeroost = int.Parse(wrkss[8]) - trailAdjust;
                        wrkss[8] = zeroost.ToString();
                        hlast = 11;
                        break;
                }


            // Any other command, PICT for one, leaves hlast at 0 and returns an empty string, for
            // which SetForm and SetData draw nothing.
            for (int i = 0; i < hlast; i++)
            {
                rb = wrkss[i];
                ret = ret + sep + rb;
                sep = ",";
            }

            return ret;

        }




        /// <summary>
        /// Turns one floating-area line into a drawable line positioned on the page. With kubun ADD
        /// it only moves Pmstart past the finished group by header + detail * gyocounter + footer,
        /// so 40 + 20 * 2 + 30 = 110 for two detail rows. Otherwise the line's y becomes Pmstart
        /// plus getLineDot's offset. Its leading fields are then joined back, and Pmcurrent records
        /// the y just assigned.
        /// </summary>
        string setFloatAddress(string kubun, string[] ss)
        {
            string ret = "";
            string sep = "";
            string rb = "";
            int ox = 0;
            int oy = 0;
            int lasty = Pmstart;

            if (kubun == "ADD")
            {
                int tate1 = 0;
                int tate2 = 0;
                int tate3 = 0;
                int ix4 = 0;

                for (ix4 = 0; ix4 < pmhscnt; ix4++)
                    tate1 += pmhs[ix4];
                for (ix4 = 0; ix4 < pmsicnt; ix4++)
                    tate2 += pmsi[ix4];
                for (ix4 = 0; ix4 < pmftcnt; ix4++)
                    tate3 += pmft[ix4];
                Pmstart = Pmstart + tate1 + (tate2 * gyocounter) + tate3;

                return "";
            }


            for (int ix3 = 0; ix3 < ss.Length; ix3++)
            {
                wrkss[ix3] = ss[ix3];
            }

            // LNFLX and LNFLY are renamed LINEX and LINEY so that SetForm, which knows only those
            // names, draws them. Each case passes getLineDot the fields holding the row key and
            // the item's top.
            switch (ss[0].ToString())
            {
                case "BCOLOR":
                    oy = lasty + getLineDot(kubun, wrkss[9], wrkss[10], wrkss[11], wrkss[5]);
                    wrkss[5] = oy.ToString();
                    ox = 8;
                    break;
                case "OBJECT":
                    oy = lasty + getLineDot(kubun, wrkss[12], wrkss[13], wrkss[14], wrkss[8]);
                    wrkss[8] = oy.ToString();
                    // Value and object lines get the 1-based data row in field 6, so SetData draws
                    // this copy only with row PmGyoNum.
                    wrkss[6] = PmGyoNum.ToString();
                    ox = 11;
                    break;
                case "STRING":
                    // STRING and LNFLY lines measure E items as footer items.
                    if (kubun == "E") kubun = "F";
                    oy = lasty + getLineDot(kubun, wrkss[17], wrkss[18], wrkss[19], wrkss[12]);
                    wrkss[12] = oy.ToString();
                    ox = 16;
                    break;
                case "VALUE":
                case "CALC":
                case "TOTAL":
                case "LINECOUNT":
                    oy = lasty + getLineDot(kubun, wrkss[17], wrkss[18], wrkss[19], wrkss[12]);
                    wrkss[12] = oy.ToString();
                    wrkss[6] = PmGyoNum.ToString();
                    ox = 16;
                    break;
                case "LNFLX":
                    wrkss[0] = "LINEX";
                    if (kubun == "E")
                        oy = lasty + getLineDot(kubun, wrkss[8], wrkss[9], wrkss[10], wrkss[5]);
                    else
                        oy = lasty + getLineDot(kubun, wrkss[8], wrkss[9], wrkss[10], wrkss[5]);
                    wrkss[5] = oy.ToString();
                    ox = 7;
                    break;
                case "LNFLY":
                    if (kubun == "E") kubun = "F";
                    wrkss[0] = "LINEY";
                    oy = lasty + getLineDot(kubun, wrkss[8], wrkss[9], wrkss[10], wrkss[5]);
                    wrkss[5] = oy.ToString();
                    ox = 7;
                    break;

            }


            // An unlisted command keeps ox at 0, so the result is empty and Pmcurrent becomes 0.
            for (int i = 0; i < ox; i++)
            {
                rb = wrkss[i];
                ret = ret + sep + rb;
                sep = ",";
            }

            Pmcurrent = oy;
            return ret;

        }




        int searchANDmakeFC(string id, string sv, int excelgyo, int dot)
        {
            return 0;
        }


        /// <summary>
        /// Registers the row (id, excelgyo) in fc. The first item on a row fixes its height and
        /// startdot; later items on that row only set the text (S) or value flag. fc has 100 slots.
        /// </summary>
        void makeFloatControl(string id, string sv, int excelgyo, int dot,int startdot)
        {

            for (int ix = 0; ix < fccnt; ix++)
            {
                if (fc[ix].id == id && fc[ix].excelgyo == excelgyo &&
                    fc[ix].excelgyo == excelgyo)
                {
                    if (sv == "S")
                        fc[ix].strgyo = 1;
                    else
                        fc[ix].valgyo = 1;

                    return;
                }
            }
            fc[fccnt].id = id;
            fc[fccnt].excelgyo = excelgyo;
            fc[fccnt].startdot = startdot;
            fc[fccnt].hdot = dot;
            if (sv == "S")
            {
                fc[fccnt].strgyo = 1;
                fc[fccnt].valgyo = 0;
            }
            else
            {
                fc[fccnt].strgyo = 0;
                fc[fccnt].valgyo = 1;
            }
            fccnt++;
        }




        /// <summary>
        /// Assembles the plain-form page. The header is always included. The default and first-page
        /// sections apply unless this is a continued page of the same key (KeyMidPage), in which
        /// case the second-page section replaces them when it exists. The last-page section is
        /// added on the last page of the data or of a key, then the footer, then the trailer.
        /// </summary>
        int BuildForm2()
        {
            // MbreakCounter is reset per page and is only advanced by BuildForm. Entries beyond
            // the counts built below may remain in fixstr and valstr from an earlier page, but
            // SetForm and SetData read only up to fixmax and valmax.
            MbreakCounter = 0;
            int ix;
            int aftercnt = 0;
            fixstr.Initialize();
            for (ix = 0; ix < hfcnt; ix++)
            {

                fixstr[ix + aftercnt] = hfixstr[ix];
            }
            aftercnt += hfcnt;
            if (!KeyMidPage)
            {
                for (ix = 0; ix < stdfixmax; ix++)
                {
                    fixstr[ix + aftercnt] = fwrkstr[ix];
                }
                aftercnt += stdfixmax;
            }
            else
            {
                // On a continued key page, the default and first-page sections drop out only when
                // a second-page fixed section exists.
                if (f2fcnt == 0)
                {
                    for (ix = 0; ix < stdfixmax; ix++)
                    {
                        fixstr[ix + aftercnt] = fwrkstr[ix];
                    }
                    aftercnt += stdfixmax;
                }
            }

            if (!KeyMidPage)
            {
                for (ix = 0; ix < fstfcnt; ix++)
                {
                    fixstr[ix + aftercnt] = fstfixstr[ix];
                }
                aftercnt += fstfcnt;
            }
            else
            {
                if (f2fcnt == 0)
                {
                    for (ix = 0; ix < fstfcnt; ix++)
                    {
                        fixstr[ix + aftercnt] = fstfixstr[ix];
                    }
                    aftercnt += fstfcnt;
                }
                else
                {
                    for (ix = 0; ix < f2fcnt; ix++)
                    {
                        fixstr[ix + aftercnt] = f2fixstr[ix];
                    }
                    aftercnt += f2fcnt;
                }
            }
            if (LastPage || KeyLastPage)
            {
                for (ix = 0; ix < lstfcnt; ix++)
                {

                    fixstr[ix + aftercnt] = lstfixstr[ix];
                }
                aftercnt += lstfcnt;
            }
            for (ix = 0; ix < ffcnt; ix++)
            {
                fixstr[ix + aftercnt] = ffixstr[ix];
            }
            aftercnt += ffcnt;
            fixmax = aftercnt;
            Pmstart = Pmbase;



            int iy = 0;
            int wf = aftercnt;
            string wvel = "";
            string wfel = "";
            aftercnt = 0;
            valstr.Initialize();
            for (ix = 0; ix < hvcnt; ix++)
            {

                valstr[ix + aftercnt] = hvalstr[ix];

            }
            aftercnt += hvcnt;
            int olds = gyomax;
            if (!KeyMidPage)
            {
                for (ix = 0; ix < stdvalmax; ix++)
                {
                    valstr[ix + aftercnt] = vwrkstr[ix];
                }
                gyomax = olds;
                aftercnt += stdvalmax;

                for (ix = 0; ix < fstvcnt; ix++)
                {
                    valstr[ix + aftercnt] = fstvalstr[ix];
                }
                aftercnt += fstvcnt;
            }
            else
            {
                if (f2vcnt == 0)
                {
                    for (ix = 0; ix < stdvalmax; ix++)
                    {
                        valstr[ix + aftercnt] = vwrkstr[ix];
                    }
                    aftercnt += stdvalmax;
                    for (ix = 0; ix < fstvcnt; ix++)
                    {
                        valstr[ix + aftercnt] = fstvalstr[ix];

                    }
                    aftercnt += fstvcnt;
                }
                else
                {
                    for (ix = 0; ix < f2vcnt; ix++)
                    {
                        valstr[ix + aftercnt] = f2valstr[ix];
                    }
                    aftercnt += f2vcnt;
                }
            }
            // Rows per page for the read that follows. BuildForm2 runs before ReadData3, so gyomax
            // is chosen here from KeyMidPageD, the flag describing the next page. A continued key
            // page uses the second-page row count gyomax2 when it is nonzero; any other page uses
            // gyomax1.
            if (!KeyMidPageD || gyomax2 == 0) gyomax = gyomax1;else gyomax = gyomax2;




            if (LastPage || KeyLastPage)
            {
                for (ix = 0; ix < lstvcnt; ix++)
                {

                    valstr[ix + aftercnt] = lstvalstr[ix];
                }
                aftercnt += lstvcnt;
            }

            for (ix = 0; ix < fvcnt; ix++)
            {
                valstr[ix + aftercnt] = fvalstr[ix];
            }
            aftercnt += fvcnt;

            int wv = aftercnt;


            // Trailer
            if (LastPage || KeyLastPage)
            {
                    // Plain pages have no floating rows, so the trailer stays where the form puts it.
                    trailAdjust = 0;
                    // Trailer lines are appended after every other fixed line (wf) and value line
                    // (wv), trimmed to their drawable fields and left at the form's positions.
                    for (iy = 0; iy < tfcnt; iy++)
                    {
                        char[] taka3 = { ',' };
                        string[] wk9 = tfixstr[iy].Split(taka3);
                        wfel = setTrailerAddress(wk9);
                        fixstr[wf + iy] = wfel;
                    }
                    wf += iy;
                    for (iy = 0; iy < tvcnt; iy++)
                    {
                        char[] taka3 = { ',' };
                        string[] wk9 = tvalstr[iy].Split(taka3);
                        wvel = setTrailerAddress(wk9);
                        valstr[wv + iy] = wvel;
                    }
                    wv += iy;
            }


            // These counts bound the loops in SetForm and SetData.
            valmax = wv;
            fixmax = wf;

            return 0;
        }




        /// <summary>
        /// Assembles a floating-area page. Fixed and value sections are stacked as in BuildForm2,
        /// except that the default and first-page sections appear only on the first page of the job
        /// or of a key; every other page takes the second-page section. Each data row is then
        /// expanded into positioned copies of the floating header, detail and footer lines. On a
        /// key's or the data's last page, the trailer is moved to follow the last placed item.
        /// </summary>
        int BuildForm(PrintPageEventArgs e)
        {
            MbreakCounter = 0;
            int ix;
            int aftercnt = 0;
            fixstr.Initialize();
            for (ix = 0; ix < hfcnt; ix++)
            {

                fixstr[ix + aftercnt] = hfixstr[ix];
            }
            aftercnt += hfcnt;
            if (InitData || Pbreak)
            {
                for (ix = 0; ix < floatfixmax; ix++)
                {
                    fixstr[ix + aftercnt] = fwrkstr[ix];
                }
                aftercnt += floatfixmax;
            }
            if (InitData || Pbreak)
            {
                for (ix = 0; ix < fstfcnt; ix++)
                {
                    fixstr[ix + aftercnt] = fstfixstr[ix];
                }
                aftercnt += fstfcnt;
            }
            else
            {
                for (ix = 0; ix < f2fcnt; ix++)
                {

                    fixstr[ix + aftercnt] = f2fixstr[ix];
                }
                aftercnt += f2fcnt;
            }

            if (LastPage || KeyLastPage)
            {
                for (ix = 0; ix < lstfcnt; ix++)
                {

                    fixstr[ix + aftercnt] = lstfixstr[ix];
                }
                aftercnt += lstfcnt;
            }
            for (ix = 0; ix < ffcnt; ix++)
            {
                fixstr[ix + aftercnt] = ffixstr[ix];
            }
            aftercnt += ffcnt;
            fixmax = aftercnt;
            Pmstart = Pmbase;


            int iy = 0;
            int ieee = 0;
            int wf = aftercnt;
            string wvel = "";
            string wfel = "";
            string whp = "";
            aftercnt = 0;
            valstr.Initialize();
            for (ix = 0; ix < hvcnt; ix++)
            {

                valstr[ix + aftercnt] = hvalstr[ix];

            }
            aftercnt += hvcnt;
            if (InitData || Pbreak)
            {
                for (ix = 0; ix < floatvalmax; ix++)
                {
                    valstr[ix + aftercnt] = vwrkstr[ix];
                }
                aftercnt += floatvalmax;

                for (ix = 0; ix < fstvcnt; ix++)
                {
                    valstr[ix + aftercnt] = fstvalstr[ix];
                }
                aftercnt += fstvcnt;
            }
            else
            {
                for (ix = 0; ix < f2vcnt; ix++)
                {
                    valstr[ix + aftercnt] = f2valstr[ix];
                }
                aftercnt += f2vcnt;
            }
            if (LastPage || KeyLastPage)
            {
                for (ix = 0; ix < lstvcnt; ix++)
                {

                    valstr[ix + aftercnt] = lstvalstr[ix];
                }
                aftercnt += lstvcnt;
            }

            for (ix = 0; ix < fvcnt; ix++)
            {
                valstr[ix + aftercnt] = fvalstr[ix];
            }
            aftercnt += fvcnt;

            int wv = aftercnt;

            // FLOAT領域　TABLE変更
            Pmstart = Pmbase;
            iy = 0;
            ieee = 0;
            wvel = "";
            whp = "";
            // Layout restarts at the page's area top, with gyocounter and PmGyoNum counting rows
            // from 0.
            gyocounter = 0;
            PmGyoNum = 0;

            // Real-time TABLE BUILD
            for (ix = 0; ix < PmGyo; ix++)
            {
                // whp lists the parts laid out for this row, in order. A leading F closes the
                // previous detail group, H opens a new one, M is the row's own detail lines and a
                // trailing F closes the row's group. ALLM, used when the form has no detail keys,
                // places the detail lines and steps past a whole group for every row.
                PmGyoNum++;
                gyocounter++;
                MbreakCounter++;
                wvel = datstr[ix];

                if (mkeynum == 0)
                {
                    whp = "ALLM";
                }
                else if (ix == 0)
                {
                    // For the first row, a new group (H) opens on a first page of the job or of a
                    // key, or when Mbreak is set. A single row on the last page also closes its
                    // group. mbreakcheck with 0 records this row's detail keys for the comparisons
                    // that follow.
                    if (InitData || Pbreak)
                    {
                        whp = "HM";
                    }
                    else if (LastPage && PmGyo == 1)
                    {
                        if (Mbreak)
                            whp = "HMF";
                        else
                            whp = "MF";
                    }
                    else
                    {
                        if (Mbreak) whp = "HM"; else whp = "M";


                    }
                    mbreakcheck(0, wvel);
                }
                else if (ix == PmGyo - 1)
                {
                    // On the page's final row, a trailing footer is added on the data's last page.
                    // On other pages it is added when MbreakD, the detail-key result ReadData2
                    // left for the last row it examined, is set. A changed key also closes the
                    // previous group first.
                    if (LastPage)
                    {
                        if (MbreakD)
                            whp = "FHMF";
                        else
                            whp = "MF";
                    }
                    else
                    {
                        if (mbreakcheck(ix, wvel) == 0)
                        {
                            if (MbreakD)
                                whp = "MF";
                            else
                                whp = "M";
                        }
                        else
                        {
                            if (MbreakD)
                                whp = "FHMF";
                            else
                                whp = "FHM";
                        }
                    }
                }
                else
                {
                    // For middle rows, a changed detail key closes the previous group and opens a
                    // new one before the row.
                    if (mbreakcheck(ix, wvel) == 0)
                    {
                        whp = "M";
                    }
                    else
                    {
                        whp = "FHM";
                    }
                }


                // Without detail keys, each row's detail lines are placed. gyocounter 1 then makes
                // ADD move Pmstart down by one whole group: header + one detail row + footer.
                if (whp == "ALLM")
                {

                    for (ieee = 0; ieee < fmvcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fmvalstr[ieee].Split(comtate);
                        wvel = setFloatAddress("M", wk1);
                        valstr[wv + ieee] = wvel;

                    }
                    wv += ieee;



                    for (ieee = 0; ieee < fmfcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fmfixstr[ieee].Split(comtate);
                        wvel = setFloatAddress("M", wk1);
                        fixstr[wf + ieee] = wvel;

                    }
                    gyocounter = 1;
                    setFloatAddress("ADD", null);
                    wf += ieee;
                }



                // Closing footer of the previous group. PmGyoNum is lowered by one while the
                // footer lines are placed, so their values bind to the previous data row. Example
                // with header 40, detail 20, footer 30, Pmstart 100 and rows A, A, B: A's header
                // sits at 100 and its details at 140 and 160. B's closing footer lands at 180, and
                // ADD, with gyocounter lowered to 2, moves Pmstart to 210 for B's header, with B's
                // detail at 250.
                if (whp == "FHMF" || whp == "FHM")
                {
                    PmGyoNum--;
                    for (ieee = 0; ieee < ffvcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = ffvalstr[ieee].Split(comtate);
                        wvel = setFloatAddress("F", wk1);
                        valstr[wv + ieee] = wvel;
                    }
                    wv += ieee;
                    for (ieee = 0; ieee < fffcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fffixstr[ieee].Split(comtate);
                        wvel = setFloatAddress("F", wk1);
                        fixstr[wf + ieee] = wvel;
                    }
                    PmGyoNum++;
                    gyocounter--;
                    setFloatAddress("ADD", null);
                    gyocounter = 0;
                    wf += ieee;
                }



                // Header lines are placed with gyocounter 0, which getLineDot does not use for H.
                // gyocounter 1 then makes the next detail row the group's first.
                if (whp == "FHMF" || whp == "FHM" || whp == "HM" || whp == "HMF")
                {
                    gyocounter = 0;
                    for (ieee = 0; ieee < fhvcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fhvalstr[ieee].Split(comtate);
                        wvel = setFloatAddress("H", wk1);
                        valstr[wv + ieee] = wvel;
                    }
                    wv += ieee;
                    for (ieee = 0; ieee < fhfcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fhfixstr[ieee].Split(comtate);
                        wvel = setFloatAddress("H", wk1);
                        fixstr[wf + ieee] = wvel;
                    }
                    wf += ieee;
                    gyocounter = 1;
                }



                // Every code except ALLM places the row's detail lines here.
                if (whp == "FHMF" || whp == "FHM" || whp == "HM" || whp == "HMF" || whp == "MF" || whp == "M")
                {

                    for (ieee = 0; ieee < fmvcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fmvalstr[ieee].Split(comtate);
                        wvel = setFloatAddress("M", wk1);
                        valstr[wv + ieee] = wvel;
                    }
                    wv += ieee;
                    for (ieee = 0; ieee < fmfcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fmfixstr[ieee].Split(comtate);
                        wvel = setFloatAddress("M", wk1);
                        fixstr[wf + ieee] = wvel;
                    }
                    wf += ieee;
                }



                // Trailing footer: gyocounter is raised so getLineDot puts the footer below this
                // row, then ADD closes the group at that height.
                if (whp == "FHMF" || whp == "HMF" || whp == "MF")
                {
                    gyocounter++;
                    for (ieee = 0; ieee < ffvcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = ffvalstr[ieee].Split(comtate);
                        wvel = setFloatAddress("F", wk1);
                        valstr[wv + ieee] = wvel;
                    }
                    wv += ieee;
                    for (ieee = 0; ieee < fffcnt; ieee++)
                    {
                        char[] comtate = { ',' };
                        string[] wk1 = fffixstr[ieee].Split(comtate);
                        wvel = setFloatAddress("F", wk1);
                        fixstr[wf + ieee] = wvel;
                    }
                    gyocounter--;
                    setFloatAddress("ADD", null);
                    gyocounter = 0;
                    wf += ieee;
                }



            }


            // Trailer 印刷のための移動量計算
            if (LastPage || KeyLastPage)
            {
                // With trailBase 870 and the last placed item at 500, trailAdjust is 370, and
                // setTrailerAddress moves each trailer line up by 370.
                trailAdjust = trailBase - Pmcurrent;
                for (iy = 0; iy < tfcnt; iy++)
                {
                    char[] taka3 = { ',' };
                    string[] wk9 = tfixstr[iy].Split(taka3);
                    wfel = setTrailerAddress(wk9);
                    fixstr[wf + iy] = wfel;
                }
                wf += iy;
                for (iy = 0; iy < tvcnt; iy++)
                {
                    char[] taka3 = { ',' };
                    string[] wk9 = tvalstr[iy].Split(taka3);
                    wvel = setTrailerAddress(wk9);
                    valstr[wv + iy] = wvel;
                }
                wv += iy;
            }
            valmax = wv;
            fixmax = wf;
            return 0;
        }



        int SetForm2(PrintPageEventArgs e)
        {
            return 0;
        }


        /// <summary>
        /// Joins the entries with commas and no quoting; an empty array gives an empty string.
        /// </summary>
        public string ArrayToCsv(string[] ar)
        {
            string ret = "";
            string sep = "";
            for (int i = 0; i < ar.Length; i++)
            {
                ret = ret + sep + ar[i];
                sep = ",";
            }
            return ret;
        }


        // キーブレーク判定
        int breakcheck(int checkon, string str)
        {
            // Compares the page-break keys of row str with the recorded ones. checkon 0 records
            // them and returns 0. -1 only peeks: it returns -1 for an empty row (end of data) or
            // any changed key, without recording. Any other value compares, returns -1 on a change
            // and records the new values. With PAGEBREAK,2,1,3 the keys are columns 1 and 3.
            char[] taka1 = { ',' };
            string[] wk = str.Split(taka1);
            int ret = 0;
            string keyval;

            // キーがなければ空の行（データの終わり）だけを区切りとする
            if (keynum == 0)
            {
                if (checkon == -1 && str == "")
                    return -1;
                else
                    return 0;
            }

            if (checkon == 0)
            {
                for (int i = 0; i < keynum; i++)
                {
                    keyval = wk[keynumary[i] - 1];
                    keystrary[i] = keyval;
                }
            }
            else if (checkon == -1)
            {
                if (str == "")
                {
                    ret = -1;
                }
                else
                {
                    for (int i = 0; i < keynum; i++)
                    {
                        keyval = wk[keynumary[i] - 1];
                        if (keyval != keystrary[i])
                            ret = -1;
                    }
                }
            }
            else
            {
                for (int i = 0; i < keynum; i++)
                {
                    keyval = wk[keynumary[i] - 1];
                    if (keyval != keystrary[i])
                        ret = -1;
                    keystrary[i] = keyval;
                }
            }
            return ret;
        }


        // 明細キーブレーク判定
        int mbreakcheck(int checkon, string str)
        {
            // Same scheme for the detail keys, with three differences. An empty row returns -1
            // first, no detail keys returns 0, and checkon 0 records the keys and returns -1, so a
            // recorded first row counts as a group start.
            if (str == "")
                return -1;

            char[] taka1 = { ',' };
            string[] wk = str.Split(taka1);
            int ret = 0;
            string keyval;

            if (mkeynum == 0)
                return 0;

            if (checkon == 0)
            {
                for (int i = 0; i < mkeynum; i++)
                {
                    keyval = wk[mkeynumary[i] - 1];
                    mkeystrary[i] = keyval;
                }
                return -1;
            }

            if (checkon == -1)
            {
                for (int i = 0; i < mkeynum; i++)
                {
                    keyval = wk[mkeynumary[i] - 1];
                    if (keyval != mkeystrary[i])
                        ret = -1;
                }
            }
            else
            {
                for (int i = 0; i < mkeynum; i++)
                {
                    keyval = wk[mkeynumary[i] - 1];
                    if (keyval != mkeystrary[i])
                        ret = -1;
                    mkeystrary[i] = keyval;
                }
            }
            return ret;
        }



        // 印刷様式ファイルの読み込み
        int ReadForm()
        {
            // Reads the form through sr line by line. SEPARATOR lines switch formmode, and each
            // following line is stored in that section's fixed or value array according to its
            // command. PAGE, FLOAT, BLOCKAREA and PAGEBREAK lines set layout and key settings
            // instead. The first, last and second-page counters are not reset here, so initProgram
            // must run before each read.
            int fixcount = 0;
            int valcount = 0;
            int mfixcount = 0;
            int mvalcount = 0;

            floatfixmax = 0;
            hfcnt = 0;
            hvcnt = 0;
            ffcnt = 0;
            fvcnt = 0;
            tfcnt = 0;
            tvcnt = 0;
            keynum = 0;
            mkeynum = 0;
            formtype = 0;
            formmode = 0;
            fccnt = 0;
            fc.Initialize();

            char[] taka1 = { ',' };
            string line = sr.ReadLine();
            while (line != null)
            {
                string[] wk = line.Split(taka1);
                string cmd = wk[0];

                // TOTAL and LINECOUNT lines are registered for subtotals here and are then also
                // stored as value lines below.
                if (cmd == "TOTAL" || cmd == "LINECOUNT")
                {
                    useTotalCommand = true;
                    setTotalKeys(line);
                }

                // After SEPARATOR,BLOCKAREA (formmode 8), lines match no case in the storing
                // switches and are not kept.
                if (cmd == "SEPARATOR")
                {
                    switch (wk[1])
                    {
                        case "DEFAULT":
                            formmode = 0;
                            break;
                        case "HEADER":
                            formmode = 1;
                            break;
                        case "FOOTER":
                            formmode = 2;
                            break;
                        case "FLOAT":
                            formmode = 3;
                            break;
                        case "TRAILER":
                            formmode = 4;
                            break;
                        case "FIRSTPAGE":
                            formmode = 5;
                            break;
                        case "LASTPAGE":
                            formmode = 6;
                            break;
                        case "FRM2PAGE":
                            formmode = 7;
                            break;
                        case "BLOCKAREA":
                            formmode = 8;
                            blockareaflag = "BLOCKAREA";
                            break;
                    }
                }
                else if (cmd == "VALUE" || cmd == "OBJECT" || cmd == "CALC" || cmd == "TOTAL" || cmd == "LINECOUNT")
                {
                    // Default-section values go both to valstr and to vwrkstr, the copy that
                    // BuildForm and BuildForm2 rebuild each page from. The floating section's
                    // lines wait in mvalstr until they are split by part below.
                    switch (formmode)
                    {
                        case 0:
                            valstr[valcount] = line;
                            vwrkstr[valcount] = line;
                            valcount++;
                            break;
                        case 1:
                            hvalstr[hvcnt++] = line;
                            break;
                        case 2:
                            fvalstr[fvcnt++] = line;
                            break;
                        case 3:
                            mvalstr[mvalcount] = line;
                            mvalcount++;
                            break;
                        case 4:
                            tvalstr[tvcnt++] = line;
                            break;
                        case 5:
                            fstvalstr[fstvcnt++] = line;
                            break;
                        case 6:
                            lstvalstr[lstvcnt++] = line;
                            break;
                        case 7:
                            f2valstr[f2vcnt++] = line;
                            break;
                    }
                }
                else if (cmd == "PAGE")
                {
                    // PAGE fields: 2 is the orientation (0 portrait, anything else landscape), 3
                    // and 4 the left and top margins, 6 the horizontal and 7 the vertical scale
                    // from form units to page units.
                    LeftMargin = int.Parse(wk[3]);
                    TopMargin = int.Parse(wk[4]);
                    unitsizeY = float.Parse(wk[6]);
                    unitsizeT = float.Parse(wk[7]);
                    if (wk[2] == "0")
                        printDocument1.DefaultPageSettings.Landscape = false;
                    else
                        printDocument1.DefaultPageSettings.Landscape = true;
                    pbc.InformationToBarcode(unitsizeT, unitsizeY, LeftMargin, TopMargin);
                }
                else if (cmd == "FLOAT")
                {
                    // FLOAT fields: 1 is the total height, 2 and 3 the header and footer heights
                    // (the detail height is the rest), 4 the detail key count with the key columns
                    // from field 5. Fields 15/17 and 19/21 are the area bounds. The line switches
                    // to the floating section and marks the form as floating (formtype 1).
                    floatheader = int.Parse(wk[2]);
                    floatfooter = int.Parse(wk[3]);
                    floatmeisai = int.Parse(wk[1]) - floatheader - floatfooter;
                    Pm1start = int.Parse(wk[15]);
                    Pm1end = int.Parse(wk[17]);
                    Pm2start = int.Parse(wk[19]);
                    Pm2end = int.Parse(wk[21]);
                    mkeynum = int.Parse(wk[4]);
                    for (int i = 0; i < mkeynum; i++)
                    {
                        mkeynumary[i] = int.Parse(wk[i + 5]);
                    }
                    formmode = 3;
                    formtype = 1;
                    floatcmd = line;
                }
                else if (cmd == "BLOCKAREA")
                {
                    blockareacmd = line;
                }
                else if (cmd == "PAGEBREAK")
                {
                    // PAGEBREAK: field 1 is the key count, and fields from 2 on are the keys'
                    // 1-based data columns; up to five keys fit.
                    keynum = int.Parse(wk[1]);
                    for (int i = 0; i < keynum; i++)
                    {
                        keynumary[i] = int.Parse(wk[i + 2]);
                    }
                }
                else
                {
                    // Any other command, including the HEADER line read by readYoshiki, is stored
                    // as a fixed line of the current section; SetForm draws only the commands it
                    // knows.
                    switch (formmode)
                    {
                        case 0:
                            fixstr[fixcount] = line;
                            fwrkstr[fixcount] = line;
                            fixcount++;
                            break;
                        case 1:
                            hfixstr[hfcnt++] = line;
                            break;
                        case 2:
                            ffixstr[ffcnt++] = line;
                            break;
                        case 3:
                            mfixstr[mfixcount] = line;
                            mfixcount++;
                            break;
                        case 4:
                            tfixstr[tfcnt++] = line;
                            break;
                        case 5:
                            fstfixstr[fstfcnt++] = line;
                            break;
                        case 6:
                            lstfixstr[lstfcnt++] = line;
                            break;
                        case 7:
                            f2fixstr[f2fcnt++] = line;
                            break;
                    }
                }
                line = sr.ReadLine();
            }

            // The default section's counts set the plain-form totals and the floating form's base
            // counts alike.
            headmax = 0;
            footmax = 0;
            fixmax = fixcount;
            floatfixmax = fixcount;
            stdfixmax = fixcount;
            valmax = valcount;
            floatvalmax = valcount;
            stdvalmax = valcount;
            gyomax1 = 0;
            gyomax2 = 0;
            AvailableDataMaxNo = 0;

            // 標準ページの行数と使用データ項目番号の最大値
            for (int i = 0; i < stdvalmax; i++)
            {
                // gyomax1 is the largest row number (field 6) among default VALUE and OBJECT
                // lines, so it is the number of data rows a plain page holds. AvailableDataMaxNo
                // is the largest data column they use: a field 15 of 3{...} gives 3, 5;2;4 gives 5
                // and 7 gives 7. An OBJECT uses its field 1.
                string[] wk = vwrkstr[i].Split(taka1);
                if (wk[0] == "VALUE" || wk[0] == "OBJECT")
                {
                    if (int.Parse(wk[6]) > gyomax1) gyomax1 = int.Parse(wk[6]);
                }
                if (wk[0] == "VALUE")
                {
                    string[] wk2;
                    if (wk[15].Contains("{"))
                    {
                        char[] taka2 = { '{' };
                        wk2 = wk[15].Split(taka2);
                        if (int.Parse(wk2[0]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk2[0]);
                    }
                    else if (wk[15].Contains(";"))
                    {
                        char[] taka2 = { ';' };
                        wk2 = wk[15].Split(taka2);
                        if (int.Parse(wk2[0]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk2[0]);
                    }
                    else
                    {
                        if (int.Parse(wk[15]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk[15]);
                    }
                }
                if (wk[0] == "OBJECT")
                {
                    if (int.Parse(wk[1]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk[1]);
                }
            }

            // 2ページ目以降の行数と使用データ項目番号の最大値
            for (int i = 0; i < f2vcnt; i++)
            {
                string[] wk = f2valstr[i].Split(taka1);
                if (wk[0] == "VALUE" || wk[0] == "OBJECT")
                {
                    if (int.Parse(wk[6]) > gyomax2) gyomax2 = int.Parse(wk[6]);
                }
                if (wk[0] == "VALUE")
                {
                    string[] wk2;
                    if (wk[15].Contains("{"))
                    {
                        char[] taka2 = { '{' };
                        wk2 = wk[15].Split(taka2);
                        if (int.Parse(wk2[0]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk2[0]);
                    }
                    else if (wk[15].Contains(";"))
                    {
                        char[] taka2 = { ';' };
                        wk2 = wk[15].Split(taka2);
                        if (int.Parse(wk2[0]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk2[0]);
                    }
                    else
                    {
                        if (int.Parse(wk[15]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk[15]);
                    }
                }
                if (wk[0] == "OBJECT")
                {
                    if (int.Parse(wk[1]) > AvailableDataMaxNo) AvailableDataMaxNo = int.Parse(wk[1]);
                }
            }

            // FLOAT領域をヘッダ・明細・フッタに振り分ける
            if (mvalstr.Length != 0)
            {
                // The floating section is split by each line's part letter: H to the header, F to
                // the footer, anything else to the detail part. Each line goes both to mheader,
                // mmeisai or mfooter, which makeDotTable measures, and to the fixed or value array
                // BuildForm places from. Fixed commands other than LNFLX, LNFLY, STRING and BCOLOR
                // are dropped here.
                mhcnt = 0;
                mmcnt = 0;
                mfcnt = 0;
                fhfcnt = 0;
                fmfcnt = 0;
                fffcnt = 0;
                fhvcnt = 0;
                fmvcnt = 0;
                ffvcnt = 0;

                for (int i = 0; i < mfixcount; i++)
                {
                    string fline = mfixstr[i];
                    string[] wk = fline.Split(taka1);
                    switch (wk[0])
                    {
                        case "LNFLX":
                            if (wk[7] == "H")
                            {
                                mheader[mhcnt++] = fline;
                                fhfixstr[fhfcnt++] = fline;
                            }
                            else if (wk[7] == "F")
                            {
                                mfooter[mfcnt++] = fline;
                                fffixstr[fffcnt++] = fline;
                            }
                            else
                            {
                                mmeisai[mmcnt++] = fline;
                                fmfixstr[fmfcnt++] = fline;
                            }
                            break;
                        case "LNFLY":
                            if (wk[7] == "H")
                            {
                                mheader[mhcnt++] = fline;
                                fhfixstr[fhfcnt++] = fline;
                            }
                            else if (wk[7] == "F")
                            {
                                mfooter[mfcnt++] = fline;
                                fffixstr[fffcnt++] = fline;
                            }
                            else
                            {
                                mmeisai[mmcnt++] = fline;
                                fmfixstr[fmfcnt++] = fline;
                            }
                            // Arguments to makeFloatControl: part letter, S for text, row key
                            // (field 10), height (field 6) and top (field 5).
                            makeFloatControl(wk[7], "S", int.Parse(wk[10]), int.Parse(wk[6]), int.Parse(wk[5]));
                            break;
                        case "STRING":
                            if (wk[16] == "H")
                            {
                                mheader[mhcnt++] = fline;
                                fhfixstr[fhfcnt++] = fline;
                            }
                            else if (wk[16] == "F")
                            {
                                mfooter[mfcnt++] = fline;
                                fffixstr[fffcnt++] = fline;
                            }
                            else
                            {
                                mmeisai[mmcnt++] = fline;
                                fmfixstr[fmfcnt++] = fline;
                            }
                            makeFloatControl(wk[16], "S", int.Parse(wk[19]), int.Parse(wk[14]), int.Parse(wk[12]));
                            break;
                        case "BCOLOR":
                            if (wk[8] == "H")
                            {
                                mheader[mhcnt++] = fline;
                                fhfixstr[fhfcnt++] = fline;
                            }
                            else if (wk[8] == "F")
                            {
                                mfooter[mfcnt++] = fline;
                                fffixstr[fffcnt++] = fline;
                            }
                            else
                            {
                                mmeisai[mmcnt++] = fline;
                                fmfixstr[fmfcnt++] = fline;
                            }
                            makeFloatControl(wk[8], "S", int.Parse(wk[11]), int.Parse(wk[7]), int.Parse(wk[5]));
                            break;
                    }
                }

                for (int i = 0; i < mvalcount; i++)
                {
                    string vline = mvalstr[i];
                    string[] wk = vline.Split(taka1);
                    switch (wk[0])
                    {
                        case "VALUE":
                        case "CALC":
                        case "TOTAL":
                        case "LINECOUNT":
                            if (wk[16] == "H")
                            {
                                mheader[mhcnt++] = vline;
                                fhvalstr[fhvcnt++] = vline;
                            }
                            else if (wk[16] == "F")
                            {
                                mfooter[mfcnt++] = vline;
                                ffvalstr[ffvcnt++] = vline;
                            }
                            else
                            {
                                mmeisai[mmcnt++] = vline;
                                fmvalstr[fmvcnt++] = vline;
                            }
                            makeFloatControl(wk[16], "V", int.Parse(wk[19]), int.Parse(wk[14]), int.Parse(wk[12]));
                            break;
                        case "OBJECT":
                            if (wk[11] == "H")
                            {
                                mheader[mhcnt++] = vline;
                                fhvalstr[fhvcnt++] = vline;
                            }
                            else if (wk[11] == "F")
                            {
                                mfooter[mfcnt++] = vline;
                                ffvalstr[ffvcnt++] = vline;
                            }
                            else
                            {
                                mmeisai[mmcnt++] = vline;
                                fmvalstr[fmvcnt++] = vline;
                            }
                            break;
                    }
                }
            }
            return 0;
        }



        /// <summary>
        /// Concatenates the first row entries, each followed by a newline: {a, b} with row 2 gives
        /// a\nb\n, and row 0 gives an empty string.
        /// </summary>
        string makeCSVdata(string[] arry, int row)
        {
            string ret = "";
            for (int i = 0; i < row; i++)
            {
                ret += arry[i];
                ret += "\n";
            }
            return ret;
        }


        /// <summary>
        /// Reads the whole file with Encoding.Default; a missing file gives an empty string.
        /// </summary>
        string readRawTextLocal(string fn)
        {
            if (!System.IO.File.Exists(fn))
                return "";

            string ret;
            System.IO.StreamReader rsr = new System.IO.StreamReader(fn, System.Text.Encoding.Default);
            ret = rsr.ReadToEnd();
            rsr.Close();
            return ret;
        }


        /// <summary>
        /// Writes s to fn with Encoding.Default, replacing any existing content (append is false).
        /// </summary>
        void writeRawTextLocal(string fn, string s)
        {
            System.IO.StreamWriter wsw = new System.IO.StreamWriter(fn, false, System.Text.Encoding.Default);
            wsw.Write(s);
            wsw.Close();
        }



        // 標準帳票用のデータ読み込み
        int ReadData3()
        {
            // Fills datstr with up to gyomax rows for a plain form and decides how the next page
            // begins. Returns -1 when nothing is left, and -2 when the data ends partway, so these
            // rows make the last page. Returns 0 for a full page or a page key change; a row
            // belonging to the next page is kept in breaksavestr with breakhappen = 1.
            if (LastPage)
                return -1;

            // Flags set by the previous read describe the page read now. KeyMidPage is the one
            // BuildForm2 uses to choose the second-page section.
            Pbreak = PbreakD;
            InitData = InitDataD;
            KeyMidPage = KeyMidPageD;
            Pmbase = Pmstart;
            int ret = -1;
            cnt = 0;
            PbreakD = false;
            datstr.Initialize();
            InitStringArray(datstr);

            while (str != null && str != "")
            {
                datmax = gyomax;
                ret = 0;
                // A form with no row-numbered values reads one row per page.
                if (datmax == 0)
                {
                    gyomax = 1;
                    datmax = 1;
                }

                for (int gyo = 0; gyo < gyomax; gyo++)
                {
                    if (breakhappen == 1 || PbreakD)
                    {
                        str = breaksavestr;
                        breakhappen = 0;
                        PbreakD = false;
                    }
                    else
                    {
                        str = getIOData("");
                        InitDataD = false;
                    }

                    if (str == null || str == "")
                    {
                        if (gyo == 0)
                        {
                            PbreakD = false;
                            datmax = 0;
                            LastPage = true;
                            return -1;
                        }
                        datmax = gyo;
                        PbreakD = false;
                        LastPage = true;
                        return -2;
                    }

                    ret = 0;
                    if (keynum == 0)
                    {
                        if (breakcheck(-1, str) != 0)
                            pagecounterK = 1;
                        datstr[gyo] = str;
                    }
                    else
                    {
                        // On the first row, a key that differs from the values recorded on the
                        // previous page restarts the per-key page counter.
                        if (gyo == 0)
                        {
                            if (breakcheck(-1, str) != 0)
                                pagecounterK = 1;
                        }
                        // breakcheck with gyo 0 records this page's keys; later rows return -1
                        // when a key changes, and that row is held over for the next page.
                        if (breakcheck(gyo, str) == 0)
                        {
                            datstr[gyo] = str;
                        }
                        else
                        {                                   // Key Break 処理
                            KeyLastPage = true;
                            PbreakD = true;
                            KeyMidPageD = false;
                            breaksavestr = str;
                            breakhappen = 1;
                            datmax = gyo;
                            pagecounterK = 1;
                            return 0;
                        }
                    }
                }

                string nextstr = getIOData("PRE");          // 次の行を先読みしてキーを確認
                // A full page followed by the end of data or by a new key ends its key, so it gets
                // the last-page section. Otherwise the next page continues the key (KeyMidPageD)
                // and uses the second-page section.
                if (breakcheck(-1, nextstr) != 0)
                {
                    PbreakD = false;
                    KeyLastPage = true;
                    KeyMidPageD = false;
                }
                else
                {
                    PbreakD = true;
                    KeyLastPage = false;
                    KeyMidPageD = true;
                }
                datmax = gyomax;
                return 0;
            }

            LastPage = true;
            return ret;
        }



        // データファイルの項目数チェック
        int ReadData()
        {
            // Check pass run by printControl before printing. The first row must have at least
            // AvailableDataMaxNo columns, and every later row up to the first empty row must have
            // as many columns as the first. With a form using column 12 and a 10-column first row,
            // the result is -2 with the message set. An empty file gives -1.
            str = srx.ReadLine();
            if (srx.EndOfStream && str == null)
                return -1;

            char[] taka1 = { ',' };
            string[] wk = str.Split(taka1);
            if (AvailableDataMaxNo > wk.Length)
            {
                errorMessage = "データは " + wk.Length.ToString() + "項目しかありませんが印刷様式には項目番号：" + AvailableDataMaxNo.ToString() + "\u3000の指定があります。";
                return -2;
            }

            int colcount = wk.Length;
            // lineno is the row number named in the message, starting at the second row.
            int lineno = 2;
            while (str != null && str != "")
            {
                str = srx.ReadLine();
                if (str == null || str == "")
                    return 0;

                wk = str.Split(taka1);
                if (colcount != wk.Length)
                {
                    errorMessage = "データの " + lineno.ToString() + "行目の項目数が誤っています。データ中に予期せぬカンマや改行がないか確認ください。";
                    return -2;
                }
                lineno++;
            }
            return 0;
        }



        // 固定部分の印刷
        int SetForm(PrintPageEventArgs e)
        {
            for (int ix = 0; ix < fixmax; ix++)
            {
                char[] taka1 = { ',' };
                string[] wk = fixstr[ix].Split(taka1);
                string cmd = wk[0];
                string picfn = "";
                int px, py, pw, ph;
                int lp1, lp2, lp3;

                if (cmd == "PICT")
                {
                    // Picture names are relative to the form file's folder; with an empty cpath
                    // the name is used as given.
                    if (cpath == "")
                        picfn = wk[5];
                    else
                        picfn = cpath + "\\" + wk[5];
                    px = (int)((double.Parse(wk[1]) + LeftMargin) * unitsizeY);
                    py = (int)((double.Parse(wk[2]) + TopMargin) * unitsizeT);
                    pw = (int)(double.Parse(wk[3]) * unitsizeY);
                    ph = (int)(double.Parse(wk[4]) * unitsizeT);
                    pdw.DrawPicture(e, picfn, px, py, pw, ph);
                }

                if (cmd == "BCOLOR")
                {
                    // BCOLOR fields: 1 is the color, 2 the style (blank means 0), 3 the size
                    // (blank or 0 means 2), then x, y, width and height.
                    int colorno = int.Parse(wk[1]);
                    int styleno = 0;
                    int sizeno = 2;
                    if (wk[2] != "")
                        styleno = int.Parse(wk[2]);
                    if (wk[3] != "" && wk[3] != "0")
                        sizeno = int.Parse(wk[3]);
                    px = (int)((double.Parse(wk[4]) + LeftMargin) * unitsizeY);
                    py = (int)((double.Parse(wk[5]) + TopMargin) * unitsizeT);
                    pw = (int)(double.Parse(wk[6]) * unitsizeY);
                    ph = (int)(double.Parse(wk[7]) * unitsizeT);
                    pdw.DrawBox(e, colorno, styleno, sizeno, px, py, pw, ph);
                }

                // LINEX and LINEY both go through DrawLinesX: a horizontal line of width field 6
                // or a vertical line of length field 6, with fields 1 to 3 passed through.
                if (cmd == "LINEX")
                {
                    lp1 = int.Parse(wk[1]);
                    lp2 = int.Parse(wk[2]);
                    lp3 = int.Parse(wk[3]);
                    px = (int)((int.Parse(wk[4]) + LeftMargin) * unitsizeY);
                    py = (int)((int.Parse(wk[5]) + TopMargin) * unitsizeT);
                    pw = (int)(int.Parse(wk[6]) * unitsizeY);
                    pdw.DrawLinesX(e, lp1, lp2, lp3, px, py, px + pw, py);
                }

                if (cmd == "LINEY")
                {
                    lp1 = int.Parse(wk[1]);
                    lp2 = int.Parse(wk[2]);
                    lp3 = int.Parse(wk[3]);
                    px = (int)((int.Parse(wk[4]) + LeftMargin) * unitsizeY);
                    py = (int)((int.Parse(wk[5]) + TopMargin) * unitsizeT);
                    ph = (int)(int.Parse(wk[6]) * unitsizeT);
                    pdw.DrawLinesX(e, lp1, lp2, lp3, px, py, px, py + ph);
                }

                if (cmd == "STRING" || cmd == "COMMAND" || cmd == "COUNT")
                {
                    string fontname = wk[1];
                    int fontsize = int.Parse(wk[2]);
                    lp3 = int.Parse(wk[4]);
                    int opt9 = int.Parse(wk[9]);
                    int opt10 = int.Parse(wk[10]);
                    px = (int)((int.Parse(wk[11]) + LeftMargin) * unitsizeY);
                    py = (int)((int.Parse(wk[12]) + TopMargin) * unitsizeT);
                    pw = (int)(int.Parse(wk[13]) * unitsizeY);
                    ph = (int)(int.Parse(wk[14]) * unitsizeT);
                    string fmt = wk[5];
                    string val = wk[15];

                    // COMMAND with &now(fmt) prints the current time formatted with the text
                    // between the parentheses. Without a closing parenthesis after the opening
                    // one, the text is used as is.
                    if (cmd == "COMMAND")
                    {
                        if (val.StartsWith("&now"))
                        {
                            int lpos = val.IndexOf('(');
                            int rpos = val.IndexOf(')');
                            if (lpos >= 0 && rpos > lpos)
                            {
                                string dfmt = val.Substring(lpos + 1, rpos - lpos - 1);
                                val = DateTime.Now.ToString(dfmt);
                            }
                        }
                    }

                    // COUNT prints the job's page number for A and the page number within the
                    // current key for K; any other value prints field 15 itself.
                    if (cmd == "COUNT")
                    {
                        if (wk[15] == "A")
                            val = pagecounterA.ToString();
                        if (wk[15] == "K")
                            val = pagecounterK.ToString();
                    }

                    // ^$^% is turned back into a comma inside the format, since the form itself is
                    // comma-separated, and underscores are dropped. G/標準 prints the text
                    // unformatted. Otherwise the value is tried as int, then double, then date,
                    // and printed raw if none of these parses.
                    fmt = fmt.Replace("^$^%", ",");
                    fmt = fmt.Replace("_", "");
                    if (fmt == "G/標準")
                    {
                        stx = val;
                    }
                    else
                    {
                        int ival;
                        double dval;
                        DateTime tval;
                        if (int.TryParse(val, out ival))
                            stx = ival.ToString(pft.ExcelFormatToFormat(fmt, "VALUE"));
                        else if (double.TryParse(val, out dval))
                            stx = dval.ToString(pft.ExcelFormatToFormat(fmt, "VALUE"));
                        else if (DateTime.TryParse(val, out tval))
                            stx = tval.ToString(pft.ExcelFormatToFormat(fmt, "DATE"));
                        else
                            stx = val;
                    }

                    // Escapes in the result: $nl$ becomes a line break, $cm$ a comma, $dq$ and
                    // $sq$ double and single quotes, and $sp$ is removed.
                    stx = stx.Replace("$nl$", "\r\n");
                    stx = stx.Replace("$cm$", ",");
                    stx = stx.Replace("$dq$", "\"");
                    stx = stx.Replace("$sq$", "'");
                    stx = stx.Replace("$sp$", "");

                    // A nonzero field 9 selects DrawStringBox, otherwise DrawStringX; both receive
                    // the same arguments.
                    if (opt9 != 0)
                        pdw.DrawStringBox(e, fontname, fontsize, lp3, opt9, opt10, px, py, pw, ph, stx);
                    else
                        pdw.DrawStringX(e, fontname, fontsize, lp3, opt9, opt10, px, py, pw, ph, stx);
                }
            }
            // pagecounterA counts every page of the job. pagecounterK counts pages within a key
            // and is reset to 1 by the data readers at a key break.
            pagecounterA++;
            pagecounterK++;
            return 0;
        }



        // 画像またはバーコードの印刷
        void ObjectProcess(PrintPageEventArgs e, string[] ss, string[] ssdat)
        {
            // Draws an OBJECT line for one data row. Type 1 in field 2 is a picture whose file
            // name comes from the data column given in field 1 (1-based), under the picture
            // folder; it is drawn only if the file exists. Any other type goes to the barcode
            // drawer with the whole line and row.
            if (ss[2] == "1")
            {
                int datano = int.Parse(ss[1]);
                string picfn = ssdat[datano - 1];
                picfn = picturepath + "\\" + picfn;
                if (System.IO.File.Exists(picfn))
                {
                    int px = (int)((int.Parse(ss[7]) + LeftMargin) * unitsizeY);
                    int py = (int)((int.Parse(ss[8]) + TopMargin) * unitsizeT);
                    int pw = (int)(int.Parse(ss[9]) * unitsizeY);
                    int ph = (int)(int.Parse(ss[10]) * unitsizeT);
                    pdw.DrawPicture(e, picfn, px, py, pw, ph);
                }
            }
            else
            {
                pbc.BarcodeProcess(e, ss, ssdat);
            }
        }


        /// <summary>
        /// Returns num spaces; 0 or less gives an empty string. Padding a value with it before
        /// Substring lets a range past its end yield spaces instead of failing.
        /// </summary>
        string genSpaceData(int num)
        {
            string ret = "";
            for (int i = 0; i < num; i++)
            {
                ret += " ";
            }
            return ret;
        }



        // 可変部分の印刷
        int SetData(PrintPageEventArgs e)
        {
            // Draws the page's value lines for each of the datmax rows in datstr. A line is drawn
            // with row gyo only when its row field 6 equals gyo + 1, so a line numbered 3 takes
            // the page's third row. Field 15 picks the data column and how to cut it. The first
            // bad field-15 spec stops the page with -1 and errorMessage set.
            for (int gyo = 0; gyo < datmax; gyo++)
            {
                string line = datstr[gyo];
                // The last row drawn stays in subdatafn for the block area.
                subdatafn = line;
                char[] taka1 = { ',' };
                string[] dat = line.Split(taka1);

                for (int iv = 0; iv < valmax; iv++)
                {
                    string blockfmt = "";
                    string[] wk = valstr[iv].Split(taka1);
                    int rowno;
                    string fontname;
                    int fontsize, opt4, opt9, opt10, px, py, pw, ph;
                    string fmt;
                    string val;
                    int iwk;
                    double dwk;
                    DateTime twk;

                    if (wk[0] == "VALUE")
                    {
                        rowno = int.Parse(wk[6]);
                        if (rowno == gyo + 1)
                        {
                            fontname = wk[1];
                            fontsize = int.Parse(wk[2]);
                            opt4 = int.Parse(wk[4]);
                            fmt = wk[5];
                            // BLOCK(inner) keeps inner as the format: BLOCK(0.00) gives fmt BLOCK
                            // and blockfmt 0.00.
                            if (fmt.Contains("BLOCK("))
                            {
                                blockfmt = fmt.Substring(6, fmt.Length - 7);
                                fmt = "BLOCK";
                            }
                            else
                            {
                                blockfmt = "";
                            }
                            opt9 = int.Parse(wk[9]);
                            opt10 = int.Parse(wk[10]);
                            px = (int)((int.Parse(wk[11]) + LeftMargin) * unitsizeY);
                            py = (int)((int.Parse(wk[12]) + TopMargin) * unitsizeT);
                            pw = (int)(int.Parse(wk[13]) * unitsizeY);
                            ph = (int)(int.Parse(wk[14]) * unitsizeT);

                            int datano = 0;
                            int startpos = 0;
                            int length = 0;
                            int kintou = 0;
                            int affix = 0;
                            string suffix = "";
                            string prefix = "";

                            // n{...} builds text from column n. The text between the first { and
                            // the first } is split on +. Each [a;b] part takes b characters from
                            // position a (1-based) of the column, and other parts are literal text
                            // with $dq$ removed. With column 2 = ABCDEFG, 2{[1;3]+$dq$-$dq$+[5;2]}
                            // gives ABC-EF.
                            if (wk[15].Contains("{"))
                            {
                                if (wk[15].Contains("}"))
                                {
                                    char[] taka2 = { '{' };
                                    string[] parts = wk[15].Split(taka2);
                                    datano = int.Parse(parts[0]);

                                    string inner = "";
                                    bool inside = false;
                                    for (int ic = 0; ic < wk[15].Length; ic++)
                                    {
                                        if (wk[15][ic] == '{')
                                        {
                                            inside = true;
                                        }
                                        else
                                        {
                                            if (wk[15][ic] == '}')
                                                break;
                                            if (inside)
                                                inner += wk[15][ic];
                                        }
                                    }

                                    char[] taka3 = { '+' };
                                    parts = inner.Split(taka3);
                                    inner = "";
                                    for (int ic = 0; ic < parts.Length; ic++)
                                    {
                                        if (parts[ic].Contains("["))
                                        {
                                            parts[ic] = parts[ic].Replace('[', ' ');
                                            parts[ic] = parts[ic].Replace(']', ' ');
                                            char[] taka4 = { ';' };
                                            string[] range = parts[ic].Split(taka4);
                                            if (!(int.TryParse(range[0], out iwk) && int.TryParse(range[1], out iwk)))
                                            {
                                                errorCode = "";
                                                errorMessage = "&&data(n{...})の[n;m]データが数字ではありません。";
                                                return -1;
                                            }
                                            int from = int.Parse(range[0].Trim()) - 1;
                                            int len = int.Parse(range[1].Trim());
                                            stx = dat[datano - 1];
                                            // A blank column stops the assembly: the remaining
                                            // parts are dropped and the text built so far is kept.
                                            if (stx.Trim().Length == 0)
                                                break;
                                            // Fifty spaces of padding let a range run past the end
                                            // of a short value.
                                            stx += "                                                  ";
                                            inner += stx.Substring(from, len);
                                        }
                                        else
                                        {
                                            parts[ic] = parts[ic].Replace("$dq$", "");
                                            inner += parts[ic];
                                        }
                                    }
                                    stx = inner;
                                }
                            }
                            else if (wk[15].Contains(";"))
                            {
                                // Field 15 with semicolons has three shapes. n;k with a BLOCK
                                // format takes column n and passes k to DrawStringKintou as
                                // kintou. n;s;l takes l characters from position s of column n.
                                // n;prefix;suffix wraps column n in the two texts. Any other shape
                                // sets errorMessage and returns -1.
                                char[] taka2 = { ';' };
                                string[] parts = wk[15].Split(taka2);
                                if (fmt == "BLOCK" && parts.Length == 2)
                                {
                                    if (!(int.TryParse(parts[0], out iwk) && int.TryParse(parts[1], out iwk)))
                                    {
                                        errorCode = "";
                                        errorMessage = "&textboxaの均等割付データが数字ではありません。";
                                        return -1;
                                    }
                                    datano = int.Parse(parts[0]);
                                    kintou = int.Parse(parts[1]);
                                }
                                else if (parts.Length == 3)
                                {
                                    if (int.TryParse(parts[0], out iwk) && int.TryParse(parts[1], out iwk) && int.TryParse(parts[2], out iwk))
                                    {
                                        datano = int.Parse(parts[0]);
                                        startpos = int.Parse(parts[1]);
                                        length = int.Parse(parts[2]);
                                    }
                                    else if (int.TryParse(parts[0], out iwk) && !int.TryParse(parts[1], out iwk) && !int.TryParse(parts[2], out iwk))
                                    {
                                        affix = 1;
                                        suffix = parts[2];
                                        prefix = parts[1];
                                        datano = int.Parse(parts[0]);
                                    }
                                    else
                                    {
                                        errorCode = "";
                                        errorMessage = "&dataの抜き出し指定データが数字ではありません。";
                                        return -1;
                                    }
                                }
                                else
                                {
                                    errorMessage = "&dataまたは&textboxのデータ番号が数字ではありません。";
                                    return -1;
                                }
                            }
                            else
                            {
                                datano = int.Parse(wk[15]);
                            }

                            // Every spec except n{...} is resolved here; n{...} has already left
                            // its text in stx.
                            if (!wk[15].Contains("{"))
                            {
                                if (affix == 1)
                                {
                                    suffix = suffix.Replace("$dq$", "");
                                    suffix = suffix.Replace("$sq$", "");
                                    prefix = prefix.Replace("$dq$", "");
                                    prefix = prefix.Replace("$sq$", "");
                                    // An empty column prints nothing, rather than the bare prefix
                                    // and suffix.
                                    if (dat[datano - 1].Length == 0)
                                        stx = "";
                                    else
                                        stx = prefix + dat[datano - 1] + suffix;
                                }
                                else if (fmt == "G/標準" || fmt == "BLOCK" && blockfmt == "")
                                {
                                    stx = dat[datano - 1];
                                    // Cutting with s;l: column AB with s 2 and l 3 is padded to AB
                                    // plus five spaces, cut to B plus two spaces, then trimmed to
                                    // B.
                                    if (startpos != 0)
                                    {
                                        stx += genSpaceData(startpos + length);
                                        stx = stx.Substring(startpos - 1, length);
                                        stx = stx.Trim();
                                    }
                                }
                                else
                                {
                                    // A BLOCK with an inner format is formatted with that inner
                                    // format.
                                    if (fmt == "BLOCK" && blockfmt != "")
                                        fmt = blockfmt;
                                    fmt = fmt.Replace("^$^%", ",");
                                    fmt = fmt.Replace("_", "");
                                    val = dat[datano - 1];
                                    if (startpos != 0)
                                    {
                                        val += genSpaceData(startpos + length);
                                        val = val.Substring(startpos - 1, length);
                                        val = val.Trim();
                                    }
                                    if (int.TryParse(val, out iwk))
                                        stx = iwk.ToString(pft.ExcelFormatToFormat(fmt, "VALUE"));
                                    else if (double.TryParse(val, out dwk))
                                        stx = dwk.ToString(pft.ExcelFormatToFormat(fmt, "VALUE"));
                                    else if (DateTime.TryParse(val, out twk))
                                        stx = twk.ToString(pft.ExcelFormatToFormat(fmt, "DATE"));
                                    else
                                        stx = val;
                                }
                            }

                            // Same escapes as in SetForm.
                            stx = stx.Replace("$nl$", "\r\n");
                            stx = stx.Replace("$cm$", ",");
                            stx = stx.Replace("$dq$", "\"");
                            stx = stx.Replace("$sq$", "'");
                            stx = stx.Replace("$sp$", "");

                            // fmt holds the inner format after BLOCK(fmt); blockfmt tells that it was a BLOCK.
                            if (kintou != 0 && (fmt == "BLOCK" || blockfmt != ""))
                                pdw.DrawStringKintou(e, fontname, fontsize, opt4, opt9, opt10, px, py, pw, ph, stx, kintou);
                            else if (opt9 != 0)
                                pdw.DrawStringBox(e, fontname, fontsize, opt4, opt9, opt10, px, py, pw, ph, stx);
                            else if (fmt == "BLOCK" || blockfmt != "")
                                pdw.DrawStringBox(e, fontname, fontsize, opt4, opt9, opt10, px, py, pw, ph, stx);
                            else
                                pdw.DrawStringX(e, fontname, fontsize, opt4, opt9, opt10, px, py, pw, ph, stx);
                        }
                    }
                    else if (wk[0] == "CALC" || wk[0] == "TOTAL" || wk[0] == "LINECOUNT")
                    {
                        // Only CALC produces a value, by evaluating the expression in field 15
                        // against the whole data row. G/標準 or BLOCK prints the value unformatted;
                        // otherwise it is tried as int and then double.
                        rowno = int.Parse(wk[6]);
                        if (rowno == gyo + 1)
                        {
                            fontname = wk[1];
                            fontsize = int.Parse(wk[2]);
                            opt4 = int.Parse(wk[4]);
                            fmt = wk[5];
                            opt9 = int.Parse(wk[9]);
                            opt10 = int.Parse(wk[10]);
                            px = (int)((int.Parse(wk[11]) + LeftMargin) * unitsizeY);
                            py = (int)((int.Parse(wk[12]) + TopMargin) * unitsizeT);
                            pw = (int)(int.Parse(wk[13]) * unitsizeY);
                            ph = (int)(int.Parse(wk[14]) * unitsizeT);

                            val = "";
                            if (wk[0] == "CALC")
                                val = scal.calcRetStr(wk[15], line);

                            if (fmt == "G/標準" || fmt == "BLOCK")
                            {
                                stx = val;
                            }
                            else
                            {
                                fmt = fmt.Replace("^$^%", ",");
                                fmt = fmt.Replace("_", "");
                                if (int.TryParse(val, out iwk))
                                    stx = iwk.ToString(pft.ExcelFormatToFormat(fmt, "VALUE"));
                                else if (double.TryParse(val, out dwk))
                                    stx = dwk.ToString(pft.ExcelFormatToFormat(fmt, "VALUE"));
                                else
                                    stx = val;
                            }

                            if (opt9 != 0)
                                pdw.DrawStringBox(e, fontname, fontsize, opt4, opt9, opt10, px, py, pw, ph, stx);
                            else if (fmt == "BLOCK")
                                pdw.DrawStringBox(e, fontname, fontsize, opt4, opt9, opt10, px, py, pw, ph, stx);
                            else
                                pdw.DrawStringX(e, fontname, fontsize, opt4, opt9, opt10, px, py, pw, ph, stx);
                        }
                    }
                    else if (wk[0] == "OBJECT")
                    {
                        // Row 0 matches every row, so such an object is drawn once for each data
                        // row on the page, each time with that row's data.
                        rowno = int.Parse(wk[6]);
                        if (rowno == gyo + 1 || rowno == 0)
                        {
                            ObjectProcess(e, wk, dat);
                        }
                    }
                }
            }
            return 0;
        }



        /// <summary>
        /// Starts a print or preview run: reopens the data file, measures the floating parts and
        /// the trailer from the form already read, resets the paging flags, primes the lookahead
        /// and reads the first page's rows. With no rows, DataExist becomes false and the reader is
        /// closed; the page handler then draws nothing and ends the job.
        /// </summary>
        private void printDocument1_BeginPrint(Object sender, PrintEventArgs e)
        {

            // A non-empty marker, so the readers' loops start.
            str = "INT";
            srx = new StreamReader(strTb2, System.Text.Encoding.Default);         // データ用StreamReader
            DataExist = true;

            // makeDotTable must come before setTrailerBase, which sums the part heights
            // makeDotTable fills.
            makeDotTable();

            setTrailerBase();

            datstr.Initialize();
            InitStringArray(datstr);
            InitStringArray(prevnumarry);
            IObuf1 = null;
            IOpointer = 0;
            LastPage = false;
            Pbreak = false;
            Mbreak = false;
            InitData = true;
            PbreakD = false;
            KeyMidPage = false;
            KeyMidPageD = false;
            MbreakD = false;
            InitDataD = true;
            breakhappen = 0;

            getIOData("INIT");

            if (formtype == 0)          // Default
            {
                // BuildForm2 runs first so that gyomax is set for the first read.
                BuildForm2();
                if (-1 == ReadData3())             // Read to datstr Not Str!!
                {
                    DataExist = false;
                    srx.Close();
                    return;
                }
            }
            else
            {
                if (-1 == ReadData2())             // Read to datstr Not Str!!
                {
                    DataExist = false;
                    srx.Close();
                    return;
                }
            }

            // breakcounter starts at 0 when the first page ended on a held-over row, otherwise at
            // 1.
            if (breakhappen == 1)
                breakcounter = 0;
            else
                breakcounter = 1;

            previousbreakcounter = 0;

            pagecounterA = 1;
            pagecounterK = 1;

            DataExist = true;
        }


        /// <summary>
        /// Closes the data reader and resets the page counters, so getCommonInfo reports 1 after a
        /// run.
        /// </summary>
        private void printDocument1_EndPrint(Object sender, PrintEventArgs e)
        {
            srx.Close();

            prevpagecounterK = 1;
            pagecounterA = 1;
            pagecounterK = 1;
        }




        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each call draws the rows read by the previous read and then reads the next page.
            // BuildForm assembles the page's lines, SetForm draws the fixed ones and SetData the
            // values. The reader's result EndCode then decides whether another page follows: -1
            // none, 0 yes, -2 yes and it is the last one.
            System.Console.WriteLine("Gdi Running PrintPage handler");
            // Mono の実プリンタでは文字が PageUnit を無視するので、ポイント単位にして 0.72 倍し、
            // 1/100 インチの座標をプレビューと同じ位置に置く（Graphics は前のページの変換を持ち越すので、毎ページ戻してから）
            if (!printDocument1.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
                e.Graphics.ResetTransform();
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            if (DataExist == false)
            {
                e.HasMorePages = false;
            }
            else
            {
                if (formtype == 0)
                {

                    BuildForm2();
                    SetForm(e);
                    SetData(e);
                    EndCode = ReadData3();

                }
                else
                {
                    IOpointer = 0;
                    LogicalLineCounter = 0;
                    PhysicalLineCounter = 0;
                    PhysicalDotCounter = 0;

                    BuildForm(e);
                    SetForm(e);
                    SetData(e);
                    EndCode = ReadData2();

                }
                if (blockareaflag == "BLOCKAREA")
                {
                    // processtypeが3または4の場合は毎ページ、1または2の場合は先頭ページと最終ページにブロックを印刷する。
                    string[] pc, data2;
                    // BLOCKAREA fields: 2 is the process type. 3 is a value passed for types 2 and
                    // 3, while types 1 and 4 pass the form path instead. 4 is the 1-based data
                    // column taken from subdatafn, the page's last drawn row. Fields 5 to 11 are
                    // passed through.
                    char[] taka3 = { ',' };
                    pc = blockareacmd.Split(taka3);
                    string s1 = subdatafn;                      // subdata fns

                    char[] taka4 = { ',' };
                    data2 = s1.Split(taka4);

                    if (pc[2] == "3")
                    {
                        PrtBlock pcpt3 = new PrtBlock();
                        pcpt3.InitBlock(pc[2], pc[3], data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                        pcpt3.PrintBlock(e, pc[2], pc[3], data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                        pcpt3.CloseBlock(pc[2]);
                    }
                    else if (pc[2] == "4")
                    {
                        PrtBlock pcpt3 = new PrtBlock();
                        pcpt3.InitBlock(pc[2], formpath, data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                        pcpt3.PrintBlock(e, pc[2], formpath, data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                        pcpt3.CloseBlock(pc[2]);
                    }
                    else
                    {
                        // Types 1 and 2 print only when the per-key page counter saved after the
                        // previous page is 1, or when this page is the last (EndCode -1). The
                        // counter is 1 on the job's first page and on the first page after a key
                        // break.
                        if (prevpagecounterK == 1 || EndCode == -1)
                        {
                            if (pc[2] == "1")
                            {
                                PrtBlock pcpt3 = new PrtBlock();
                                pcpt3.InitBlock(pc[2], formpath, data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                                pcpt3.PrintBlock(e, pc[2], formpath, data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                                pcpt3.CloseBlock(pc[2]);
                            }
                            else if (pc[2] == "2")
                            {
                                PrtBlock pcpt3 = new PrtBlock();
                                pcpt3.InitBlock(pc[2], pc[3], data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                                pcpt3.PrintBlock(e, pc[2], pc[3], data2[int.Parse(pc[4]) - 1], int.Parse(pc[5]), int.Parse(pc[6]), pc[7], int.Parse(pc[8]), int.Parse(pc[9]), int.Parse(pc[10]), int.Parse(pc[11]));
                                pcpt3.CloseBlock(pc[2]);
                            }
                        }
                    }
                }

                // -2 also sets breakhappen, so breakcounter restarts at 0 below.
                if (EndCode == -1)
                {

                    e.HasMorePages = false;
                }
                else
                {
                    if (EndCode == 0)
                    { e.HasMorePages = true; }
                    else if (EndCode == -2)
                    {
                        e.HasMorePages = true;
                        breakhappen = 1;
                    }


                    // previousbreakcounter keeps the value from before this page's update for
                    // getCommonInfoX. breakcounter counts pages since the last page that ended
                    // with a held-over row.
                    previousbreakcounter = breakcounter;

                    if (breakhappen == 1)
                    {
                        breakcounter = 0;
                    }
                    else
                        breakcounter++;

                    // Saved for the block-area test on the next page and for getCommonInfo.
                    prevpagecounterK = pagecounterK;

                }


            }



        }




        //ユーティリティルーチン
        public void initProgram()
        {
            // Clears the page, section and floating arrays and all counters and flags so a new
            // form can be read; printControl calls it before ReadForm. Subtotal entries are reused
            // from slot 0 because goukeiMax returns to 0.
            datstr.Initialize();
            fixstr.Initialize();
            valstr.Initialize();
            fwrkstr.Initialize();
            vwrkstr.Initialize();
            InitStringArray(datstr);
            InitStringArray(fixstr);
            InitStringArray(valstr);
            InitStringArray(fwrkstr);
            InitStringArray(vwrkstr);
            fixmax = 0;
            valmax = 0;
            gyomax = 0;
            datmax = 0;

            IOpointer = 0;
            LogicalLineCounter = 0;
            PhysicalLineCounter = 0;
            PhysicalDotCounter = 0;

            hfixstr.Initialize();
            hvalstr.Initialize();
            ffixstr.Initialize();
            fvalstr.Initialize();
            tfixstr.Initialize();
            tvalstr.Initialize();
            fstfixstr.Initialize();
            fstvalstr.Initialize();
            lstfixstr.Initialize();
            lstvalstr.Initialize();
            f2fixstr.Initialize();
            f2valstr.Initialize();
            InitStringArray(hfixstr);
            InitStringArray(hvalstr);
            InitStringArray(ffixstr);
            InitStringArray(fvalstr);
            InitStringArray(tfixstr);
            InitStringArray(tvalstr);
            InitStringArray(fstfixstr);
            InitStringArray(fstvalstr);
            InitStringArray(lstfixstr);
            InitStringArray(lstvalstr);
            InitStringArray(f2fixstr);
            InitStringArray(f2valstr);


            hfcnt = 0;
            hvcnt = 0;
            ffcnt = 0;
            fvcnt = 0;
            tfcnt = 0;
            tvcnt = 0;
            fstfcnt = 0;
            fstvcnt = 0;
            lstfcnt = 0;
            lstvcnt = 0;
            f2fcnt = 0;
            f2vcnt = 0;



            floatheader = 0;
            floatmeisai = 0;
            floatfooter = 0;
            floatcmd = "";

            fc.Initialize();

            mvalstr.Initialize();
            mfixstr.Initialize();
            mheader.Initialize();
            mmeisai.Initialize();
            mfooter.Initialize();
            fhfixstr.Initialize();
            fmfixstr.Initialize();
            fffixstr.Initialize();
            fhvalstr.Initialize();
            fmvalstr.Initialize();
            ffvalstr.Initialize();
            InitStringArray(mvalstr);
            InitStringArray(mfixstr);
            InitStringArray(mheader);
            InitStringArray(mmeisai);
            InitStringArray(mfooter);
            InitStringArray(fhfixstr);
            InitStringArray(fmfixstr);
            InitStringArray(fffixstr);
            InitStringArray(fhvalstr);
            InitStringArray(fmvalstr);
            InitStringArray(fvalstr);


            mhcnt = 0;
            mmcnt = 0;
            mfcnt = 0;
            fhfcnt = 0;
            fmfcnt = 0;
            fffcnt = 0;
            fhvcnt = 0;
            fmvcnt = 0;
            ffvcnt = 0;


            pmhscnt = 0;
            pmsicnt = 0;
            pmftcnt = 0;

            pmhs.Initialize();
            pmsi.Initialize();
            pmft.Initialize();
            InitNumericArray(pmhs);
            InitNumericArray(pmsi);
            InitNumericArray(pmft);


            Pm = 0;
            PmGyo = 0;
            Pmstart = 0;
            Pmend = 0;
            Pm1start = 0;
            Pm1end = 0;
            Pm2start = 0;
            Pm2end = 0;



            IObuf1 = "";
            LastPage = false;
            Pbreak = false;
            Mbreak = false;
            InitData = true;
            PbreakD = false;
            KeyMidPage = false;
            KeyMidPageD = false;
            MbreakD = false;
            InitDataD = true;
            goukeiMax = 0;
            useTotalCommand = false;
            keynum = 0;

            EndCode = 0;

            blockareaflag = "";
            blockareacmd = "";
            subdatafn = "";

            pagecounterA = 1;
            pagecounterK = 1;
            prevpagecounterK = 1;

        }




        /// <summary>
        /// Reads the first HEADER line of the form file. A 5-field line gives the printer name and
        /// paper name, where DEFAULT keeps the system choice. A HEADER line of any other length,
        /// or no HEADER line, clears both.
        /// </summary>
        public void readYoshiki(string fn)
        {
            System.IO.StreamReader sr1=null;

            sr1 = new System.IO.StreamReader(fn, System.Text.Encoding.Default);
            // 前の様式のプリンターと用紙を持ち越さない
            yoshikiPrintername = "";
            yoshikiPapersize = null;

            // Only the first HEADER line counts; the loop stops there, so any later HEADER lines
            // are ignored.
            while (!sr1.EndOfStream)
            {
                string  readStr = sr1.ReadLine();
                char[] taka1 = { ',' };
                string[] WorkStr = readStr.Split(taka1);
                if (WorkStr[0] == "HEADER")
                {
                    if (WorkStr.Length == 5)
                    {
                        if (WorkStr[3] != "DEFAULT") yoshikiPrintername = WorkStr[3];
                        if (WorkStr[4] != "DEFAULT")
                        {
                            // A PaperSize is created only to carry the name; printControl matches
                            // it against the printer's list by PaperName.
                            if (yoshikiPapersize == null) yoshikiPapersize = new PaperSize();
                            yoshikiPapersize.PaperName = WorkStr[4];
                        }
                    }
                    else
                    {
                        yoshikiPrintername = "";
                        yoshikiPapersize = null;
                    }
                    break;
                }

            }
            sr1.Close();

        }




        /// <summary>
        /// Sets every entry to null, so nothing from an earlier run remains in the array.
        /// </summary>
        public void InitStringArray(string[] s)
        {

            for (int x = 0; x < s.Length; x++)
                s[x] = null;
        }
        public void InitNumericArray(int[] s)
        {

            for (int x = 0; x < s.Length; x++)
                s[x] = 0;
        }


        /// <summary>
        /// Opens the gate for the expected keyword and closes it for any other, returning whether
        /// it opened.
        /// </summary>
        public bool openSesami(string keyword)
        {
            if (keyword == "GOMA")
            {
                gate = "OPEN";
                return true;
            }
            else
            {
                gate = "CLOSE";
                return false;
            }

        }

        public string getErrorMessage()
        {
            return errorMessage;
        }



        /// <summary>
        /// Runs one job. tb1 is the form file, tb2 the data file and tb3 an optional picture
        /// folder. func 0 prints, 1 previews and 2 uses the second preview dialog. printername and
        /// youshi override the form's printer and paper. With kbn 1, scpy is moved to dcpy
        /// afterwards. Returns 0 on success, 5 when the gate is closed, 3 for a missing file or
        /// folder or a bad func, 1 for an empty data file, 4 for a column error, and 2 for invalid
        /// printer settings or a missing scpy.
        /// </summary>
        public int printControl(int func,
            string tb1, string tb2, string tb3,
            string scpy, string dcpy, int kbn,
            string printername, string youshi)
        {
            if (gate == "CLOSE")
            {
                errorMessage = "不正な使用形態です。機能は提供できません。";
                return 5;
            }

            if (System.IO.File.Exists(tb1) == false)
            {
                errorMessage = "印刷様式ファイルが存在しません。";
                return 3;
            }
            if (System.IO.File.Exists(tb2) == false)
            {
                errorMessage = "データファイルが存在しません。";
                return 3;
            }
            if (tb3.Trim().Length != 0)
            {
                if (System.IO.Directory.Exists(tb3) == false)
                {
                    errorMessage = "画像フォルダーが存在しません。";
                    return 3;
                }
            }
            if (func < 0 || func > 2)
            {
                errorMessage = "要求機能が誤っています。";
                return 3;
            }
            // strTb2 is the data file that BeginPrint reopens on each run.
            intFunc = func;
            strTb2 = tb2;

            picturepath = tb3;


            formpath = tb1;

            datapath = tb2;

            exepath = System.AppDomain.CurrentDomain.BaseDirectory;

            // Global 変数初期化

            initProgram();
            // A new PrintDocument is created per call and its handlers are attached below, so
            // handlers from earlier calls are never attached to it. The previous call's
            // document and preview dialogs are released first.
            if (printDocument1 != null)
            {
                printPreviewDialog1.Dispose();
                printPreviewDialog2.Dispose();
                printDocument1.Dispose();
            }
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            printPreviewDialog1 = new PrintPreviewDialog();
            printPreviewDialog2 = new PrintPreviewDialog();

            // プリントプレビューダイアログオブジェクトと印刷ドキュメントオブジェクトの
            // 関連付けを行う
            printPreviewDialog2.Document = printDocument1;
            printPreviewDialog1.Document = printDocument1;
            if (func == 2)
            {
                // プレビュのデフォルトは出力メニューがあるのでこれを禁止する
                printPreviewDialog2.Controls.RemoveByKey("toolStrip1");
            }
            // 様式ファイルのフォルダを求める
            char[] taka1 = { '\\' };
            string[] wk1;
            // cpath is the form file's folder: forms\sub\a.txt gives forms\sub, and a bare name
            // gives an empty cpath. SetForm loads PICT files from it.
            wk1 = formpath.Split(taka1);
            int lastpos = wk1.GetUpperBound(0);
            string fn = wk1[lastpos].ToString();
            if (lastpos != 0)
                cpath = formpath.Replace(@"\" + fn, "");
            else
                cpath = "";

            System.Console.WriteLine("Gdi Running PrintControl");

            printDocument1.PrintPage +=
                new PrintPageEventHandler(printDocument1_PrintPage);
            printDocument1.EndPrint +=
                new PrintEventHandler(printDocument1_EndPrint);
            printDocument1.BeginPrint +=
                new PrintEventHandler(printDocument1_BeginPrint);

            // The form's printer and paper are read first; ReadForm then reads the same file again
            // from the start.
            readYoshiki(formpath);


            sr = new System.IO.StreamReader(formpath, System.Text.Encoding.Default);
            try
            {
                ReadForm();
            }
            finally
            {
                sr.Close();
            }



            str = "INT";
            srx = new StreamReader(strTb2, System.Text.Encoding.Default);         // データ用StreamReader
            int vectr;
            // A separate check pass; this reader is closed afterwards and BeginPrint opens its
            // own.
            vectr = ReadData();                            // データファイルの項目数を確認する

            if (-1 == vectr)
            {
                srx.Close();
                return 1;
            }
            else if (-2 == vectr)
            {
                srx.Close();
                return 4;
            }
            else
            {
                srx.Close();
                str = "INT";

                breakcounter = 0;
                breakhappen = 0;
                breaksavestr = "";

                // The form's printer and paper are applied first, and the caller's printername and
                // youshi override them below. A paper name that matches nothing leaves the current
                // paper; when several match, the last one wins.
                if (yoshikiPrintername != "")
                {
                    printDocument1.PrinterSettings.PrinterName = yoshikiPrintername;
                }
                // The form's paper applies to its own printer or to the default one.
                if (yoshikiPapersize != null)
                {
                    foreach (PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
                    {
                        if (ps.PaperName == yoshikiPapersize.PaperName)
                        {
                            printDocument1.DefaultPageSettings.PaperSize = ps;
                        }
                    }
                }




                if (printername != "")
                {
                    printDocument1.PrinterSettings.PrinterName = printername;
                }

                // A4, A3, B5 and B4 are matched by paper kind; any other non-empty youshi must
                // match a paper name exactly.
                if (youshi == "A4")
                {
                    foreach (PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
                    {

                        if (ps.Kind == PaperKind.A4)
                        {

                            printDocument1.DefaultPageSettings.PaperSize = ps;
                        }
                    }

                }
                else

                    if (youshi == "A3")
                    {
                        foreach (PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
                        {

                            if (ps.Kind == PaperKind.A3)
                            {

                                printDocument1.DefaultPageSettings.PaperSize = ps;
                            }
                        }

                    }
                    else if (youshi == "B5")
                    {
                        foreach (PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
                        {

                            if (ps.Kind == PaperKind.B5)
                            {

                                printDocument1.DefaultPageSettings.PaperSize = ps;
                            }
                        }

                    }
                    else if (youshi == "B4")
                    {
                        foreach (PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
                        {

                            if (ps.Kind == PaperKind.B4)
                            {

                                printDocument1.DefaultPageSettings.PaperSize = ps;
                            }
                        }

                    }
                    else if (youshi != "")
                    {
                        foreach (PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
                        {

                            if (ps.PaperName== youshi)
                            {

                                printDocument1.DefaultPageSettings.PaperSize = ps;
                            }
                        }

                    }




                // ここより、プリンター制御コマンド

                if (printDocument1.PrinterSettings.IsValid)
                {
                    // ShowDialog blocks until the preview closes, so the file move below happens
                    // after the preview is finished.
                    if (func == 0)
                    {
                        printDocument1.Print();
                    }
                    else if (func == 1)
                    {
                        printPreviewDialog1.ShowDialog();
                    }
                    else if (func == 2)
                    {

                        printPreviewDialog2.ShowDialog();

                    }
                }
                else
                {
                    return 2;
                }


                System.Threading.Thread.Sleep(0);
                // データファイルの移動
                if (kbn == 1)
                {
                    // Moving the data file: an empty scpy skips the move and returns 0, a missing
                    // scpy returns 2, and an existing dcpy is deleted first. scpy is then copied
                    // to dcpy and deleted.
                    if (scpy == "")
                    {
                        return 0;
                    }
                    if (System.IO.File.Exists(scpy) == false)
                    {
                        return 2;
                    }
                    if (System.IO.File.Exists(dcpy) == true)
                    {
                        System.IO.File.Delete(dcpy);
                        System.Threading.Thread.Sleep(100);
                    }
                    System.IO.File.Copy(scpy, dcpy);
                    System.Threading.Thread.Sleep(100);
                    System.IO.File.Delete(scpy);
                    System.Threading.Thread.Sleep(0);
                }

                return 0;
            }
        }

        //掃除用
        static string[] hfixstr = new string[200];
        /// <summary>
        /// Section arrays filled by ReadForm, 200 lines each: header (h), footer (f), trailer (t),
        /// first page (fst), last page (lst) and second page (f2), in fixed and value variants,
        /// with their counts below.
        /// </summary>
        static string[] hvalstr = new string[200];
        static string[] ffixstr = new string[200];
        static string[] fvalstr = new string[200];
        static string[] tfixstr = new string[200];
        static string[] tvalstr = new string[200];
        static string[] fstfixstr = new string[200];
        static string[] fstvalstr = new string[200];
        static string[] lstfixstr = new string[200];
        static string[] lstvalstr = new string[200];
        static string[] f2fixstr = new string[200];
        static string[] f2valstr = new string[200];
        static string[] bfixstr = new string[200];
        static string[] bvalstr = new string[200];
        static int hfcnt = 0;
        static int hvcnt = 0;
        static int ffcnt = 0;
        static int fvcnt = 0;
        static int tfcnt = 0;
        static int tvcnt = 0;
        static int fstfcnt = 0;
        static int fstvcnt = 0;
        static int lstfcnt = 0;
        static int lstvcnt = 0;
        static int f2fcnt = 0;
        static int f2vcnt = 0;
        static int bfcnt = 0;
        static int bvcnt = 0;
        /// <summary>
        /// trailAdjust is how far BuildForm moves the trailer up; trailBase and trailHeight come
        /// from setTrailerBase.
        /// </summary>
        static int trailAdjust = 0;
        static int trailBase = 0;
        static int trailBottom = 0;
        static int trailHeight = 0;




        /// <summary>
        /// Heights from the FLOAT line and the line itself; ReadData2 reads the area bounds from
        /// floatcmd on every page.
        /// </summary>
        static int floatheader = 0;
        static int floatmeisai = 0;
        static int floatfooter = 0;
        static string floatcmd = "";
        /// <summary>
        /// mvalstr and mfixstr hold the floating section as read. mheader, mmeisai and mfooter hold
        /// its lines by part for makeDotTable. The fh, fm and ff arrays, 100 each, hold the same
        /// lines split into fixed and value for BuildForm.
        /// </summary>
        static string[] mvalstr = new string[200];
        static string[] mfixstr = new string[200];
        static string[] mheader = new string[200];
        static string[] mmeisai = new string[200];
        static string[] mfooter = new string[200];
        static string[] fhfixstr = new string[100];
        static string[] fmfixstr = new string[100];
        static string[] fffixstr = new string[100];
        static string[] fhvalstr = new string[100];
        static string[] fmvalstr = new string[100];
        static string[] ffvalstr = new string[100];
        static int mhcnt = 0;
        static int mmcnt = 0;
        static int mfcnt = 0;
        static int fhfcnt = 0;
        static int fmfcnt = 0;
        static int fffcnt = 0;
        static int fhvcnt = 0;
        static int fmvcnt = 0;
        static int ffvcnt = 0;



        /// <summary>
        /// Floating-area geometry. Pm is the area height on this page and PmGyo the rows read for
        /// it. Pmbase is the area top, Pmstart the top of the group being laid out and Pmcurrent
        /// the last y assigned. PmGyoNum is the 1-based data row bound to value lines.
        /// </summary>
        static int Pm = 0;
        static int PmGyo = 0;
        static int Pmstart = 0;
        static int Pmbase = 0;
        static int Pmcurrent = 0;
        static int PmGyoNum = 0;                // Pm current number

        static int Pmend = 0;
        /// <summary>
        /// Area tops and bottoms from the FLOAT line, for first (1) and following (2) pages.
        /// </summary>
        static int Pm1start = 0;
        static int Pm1end = 0;
        static int Pm2start = 0;
        static int Pm2end = 0;

        static int IOpointer = 0;
        /// <summary>
        /// Lookahead buffer of getIOData.
        /// </summary>
        static string IObuf1 = "";
        static int LogicalLineCounter = 0;
        static int PhysicalLineCounter = 0;
        static int PhysicalDotCounter = 0;

        /// <summary>
        /// Paging flags. Without D they describe the page being drawn; the D versions are set while
        /// the next page's rows are read and are copied over at the start of the following read.
        /// LastPage marks the end of data, KeyLastPage a page ending a key, KeyMidPage a continued
        /// key page, Pbreak a page after a key break, Mbreak a detail break and InitData the first
        /// page.
        /// </summary>
        static bool LastPage = false;
        static bool KeyMidPage = false;
        static bool KeyLastPage = false;
        static bool Pbreak = false;
        static bool Mbreak = false;
        static bool InitData = true;
        static bool PbreakD = false;
        static bool MbreakD = false;
        static bool InitDataD = true;
        static bool KeyMidPageD = false;
        static int MbreakCounter = 0;

        /// <summary>
        /// Highest data column the default and second-page values use; ReadData checks the first
        /// row against it.
        /// </summary>
        static int AvailableDataMaxNo = 0;


        // Global Area
        static string[] datstr = new string[5000];                     // 印刷対象明細行

        static string[] fixstr = new string[5000];                     // 印刷対象固定文字
        static string[] valstr = new string[5000];                     // 印刷対象可変文字
        static string[] fwrkstr = new string[5000];                    // 印刷対象固定文字（ワークエリア）
        static string[] vwrkstr = new string[5000];                    // 印刷対象可変文字（ワークエリア）
        static int cnt = 0;
        static int AllEnd = 0;

        /// <summary>
        /// Default-section counts from ReadForm. BuildForm uses floatfixmax and floatvalmax;
        /// BuildForm2 uses stdfixmax and stdvalmax.
        /// </summary>
        static int floatfixmax;
        static int floatvalmax;
        static int stdfixmax;
        static int stdvalmax;
        static int fccnt;
        /// <summary>
        /// Folder of the form file, used for picture paths.
        /// </summary>
        static string cpath;
        /// <summary>
        /// Scales from form units, both read from the PAGE line: unitsizeY horizontal, unitsizeT
        /// vertical.
        /// </summary>
        static double unitsizeT;
        static double unitsizeY;
        static int LeftMargin;
        static int TopMargin;
        static int headmax;
        static int footmax;
        static int fixmax;
        static int valmax;
        /// <summary>
        /// gyomax is the number of rows per plain page chosen by BuildForm2. gyomax1 and gyomax2
        /// are the counts for first and continued pages, and datmax is the number of rows in datstr
        /// to draw.
        /// </summary>
        static int gyomax;
        static int gyomax1;
        static int gyomax2;
        static int datmax;
        static StreamReader sr;                 // 様式ファイル用
        static StreamReader srx;                // データファイル用
        /// <summary>
        /// Current data row; an empty or null row ends reading.
        /// </summary>
        static string str;
        /// <summary>
        /// Shared scratch text for the drawing code.
        /// </summary>
        static string stx;
        /// <summary>
        /// A row read but not yet used: breakhappen 1 makes the next read start with breaksavestr.
        /// </summary>
        static int breakhappen;
        static string breaksavestr;
        /// <summary>
        /// Result of the last page read in the page handler.
        /// </summary>
        static int EndCode;
        static int intFunc;
        static string strTb2;
        /// <summary>
        /// False when BeginPrint found no rows; the page handler then draws nothing.
        /// </summary>
        static bool DataExist;
        static int pagecounterA;
        static int pagecounterK;
        /// <summary>
        /// Pages since the last page that ended with a held-over row; previousbreakcounter is its
        /// value before the latest update.
        /// </summary>
        static int breakcounter;
        static int prevpagecounterK;
        static int previousbreakcounter;
    }
}
