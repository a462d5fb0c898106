/*
 * Prints one record of a comma-separated data file into each cell of a col-by-gyo grid inside a
 * rectangle, repeating a form layout in every cell. InitBlock pulls scale, margins, folders and
 * the page number from GdiPrintService into static fields, which PrintBlock, SetForm and SetData
 * then read, so InitBlock has to run before PrintBlock for each page. On page 1 PrintBlock loads
 * the data lines into the static datstr array, and later pages reuse them. SetData takes the
 * records for the current page. For each one it computes the cell origin with getZahyo, reloads
 * the form through ReadForm, draws the fixed items with SetForm and then fills in VALUE, CALC and
 * OBJECT items from the record.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.IO;

namespace GdiPrt 
{
    class PrtBlockx
    {
//-----------------クラス準備--------------------------------------------------
        CalcLib.ElledorCalc scal = new CalcLib.ElledorCalc();
        /// <summary>
        /// Draws OBJECT items that are not pictures, from a shifted copy of the item fields plus
        /// the split data record.
        /// </summary>
        PrtBarcode pbc = new PrtBarcode();

        /// <summary>
        /// Draws pictures, boxes, lines and text; every position and size handed to it here has
        /// already been offset and scaled to device units.
        /// </summary>
        PrtDraw pdw = new PrtDraw();
        PrtColor pcr = new PrtColor();
        /// <summary>
        /// Turns a form's number or date format text into a .NET format string, with "VALUE" or
        /// "DATE" choosing which kind.
        /// </summary>
        PrtFormat pft = new PrtFormat();

        /// <summary>
        /// Source of the shared print settings read in InitBlock, and where SetData posts an error
        /// message before returning -1.
        /// </summary>
        GdiPrintService main = new GdiPrintService();

        /// <summary>
        /// Scratch buffer for setBlockAddress; values stay in it between calls, and only the first
        /// endnum slots are read back.
        /// </summary>
        string[] wrkss = new string[500];
//------------------------------------------------------------------------------

//-----------------変数定義-----------------------------------------------------
        static double unitsizeT, unitsizeY;
        static string formpath = "", datapath = "", exepath = "";
        /// <summary>
        /// Margins in form units, added to each item's position before it is multiplied by the unit
        /// size.
        /// </summary>
        static int LeftMargin = 0, TopMargin = 0;

        /// <summary>
        /// Fixed items (drawn once per cell) and field items from the last ReadForm, each holding
        /// up to 200 lines; being static, all instances see the latest form.
        /// </summary>
        static string[] bfixstr = new string[200];  // formallファイル用
        static string[] bvalstr = new string[200];  // formallファイル用

        /// <summary>
        /// Number of filled slots in bfixstr and bvalstr; ReadForm resets both to 0 before each
        /// load.
        /// </summary>
        static int bfcnt = 0;
        static int bvcnt = 0;
        static string picturepath = "";
        static string cpath = "";
        /// <summary>
        /// Page number from InitBlock; SetData uses it to pick the slice of records for this page,
        /// and PrintBlock loads data only when it is 1.
        /// </summary>
        static int pagenum = 0;
        /// <summary>
        /// Data lines from ReadData4, one record per element, kept across pages because the field
        /// is static; ReadData4 may replace it with a larger array.
        /// </summary>
        static string[] datstr = new string[500];
        static string[] fixstr = new string[500];
        static string[] valstr = new string[500];
        static string[] fwrkstr = new string[500];
        static string[] vwrkstr = new string[500];
        static int valmax = 0;
        /// <summary>
        /// Count of valid entries in datstr; set to 0 when loading fails, so SetData's loop draws
        /// nothing.
        /// </summary>
        static int datmax = 0;
//------------------------------------------------------------------------------

        public void InitBlock(string func, string formfn, string datafn,
           int col, int gyo, string direct, int xs, int ys, int xe, int ye)
        {
            // Fills every static setting in one call; the values stay in place for the PrintBlock
            // that follows.
            main.getCommonInfo(out unitsizeT, out unitsizeY, out LeftMargin, out TopMargin,
                               out picturepath, out formpath, out datapath, 
                               out cpath, out exepath, out pagenum);

            if (func == "3" || func == "4")//リストのループの場合、フォーム情報取得ごとにページ数が
            {                              //増えてしまう。１を足して、筆硬の情報は元に戻す
               // Every out value from the first call is replaced here, and SetData works from this
               // call's pagenum plus one.
               main.getCommonInfoX(out unitsizeT, out unitsizeY, out LeftMargin, out TopMargin,
                                      out picturepath, out formpath, out datapath,
                                      out cpath, out exepath, out pagenum);
               pagenum++;
            }

            // Adds a trailing backslash so PrintBlock and SetData can append bare file names to
            // picturepath.
            picturepath += "\\";
        }

        public void CloseBlock(string func)
        {
            return;
        }

        public void PrintBlock(PrintPageEventArgs e, string func, string formfn, string datafn,
           int col, int gyo, string direct, int xs, int ys, int xe, int ye)
        {
            // Data is loaded only on page 1; later pages draw from the datstr and datmax left by
            // that load.
            if (pagenum == 1)
            {
                if (ReadData4(picturepath + datafn) == -1) //データを読み込む
                {
                    // With datmax at 0, later pages draw nothing either, until page 1 loads data
                    // again.
                    datmax = 0;
                    return;
                }
            }

            // SetData draws the records for the current pagenum from datstr.
            SetData(e, func, formfn, picturepath + datafn, col, gyo, direct, xs, ys, xe, ye);//データの出力処理
        }

        /// <summary>
        /// Loads the form file into bfixstr (fixed items) and bvalstr (VALUE, OBJECT and CALC
        /// items), replacing the previous form; lines are read until end of file or the first empty
        /// line, and the result is always 0.
        /// </summary>
        private int ReadForm(string func, string formfn)
        {
            int mode = 0;
            bvcnt = 0;
            bfcnt = 0;

            // Until the first SEPARATOR line the mode is -1, which matches no case below, so lines
            // before it are dropped.
            mode = -1;

            StreamReader st = new StreamReader(formfn, Encoding.Default);
            string sv = st.ReadLine();
            while (sv != null && sv != "")
            {
                string strax = sv;
                string[] strwk;
                string strcode;

                strwk = strax.Split(',');
                strcode = strwk[0].ToString();

                if   (strcode == "SEPARATOR")
                {
                    // A SEPARATOR name not listed here leaves the previous mode in force.
                    switch(strwk[1].ToString()){
                        case "DEFAULT"  : mode = 0; break;
                        case "HEADER"   : mode = 1; break;
                        case "FOOTER"   : mode = 2; break;
                        case "FLOAT"    : mode = 3; break;
                        case "TRAILER"  : mode = 4; break;
                        case "FIRSTPAGE": mode = 5; break;
                        case "LASTPAGE" : mode = 6; break;
                        case "FRM2PAGE" : mode = 7; break;
                        case "BLOCKAREA": mode = 8; break;
                    }
                    sv = st.ReadLine();
                }
                else
                {
                    strcode = strwk[0].ToString();
                    if(strcode == "VALUE" || strcode == "OBJECT" || strcode == "CALC"){
                         // DEFAULT section items are kept unless func is "1"; BLOCKAREA items are
                         // always kept, and HEADER through FRM2PAGE items are never kept.
                         switch (mode)
                         {
                            case 0: if (func != "1") bvalstr[bvcnt++] = sv; break;
                            case 1: case 2: case 3: case 4: case 5: case 6: case 7:
                            break;
                            case 8:
                            bvalstr[bvcnt++] = sv;
                            break;
                         }
                    }

                    else if (strcode == "PAGE"){ }
                    else if (strcode == "FLOAT"){}
                    else if (strcode == "PAGEBREAK"){}
                    else if (strcode == "BLOCKAREA"){}
                    else
                    {
                        // Any other code, such as PICT, BCOLOR, LINEX, LINEY or STRING, counts as
                        // a fixed item; PAGE, FLOAT, PAGEBREAK and BLOCKAREA lines are skipped
                        // above.
                        switch (mode)
                        {
                            case 0: if (func != "1") bfixstr[bfcnt++] = sv; break;
                            case 1: case 2: case 3: case 4: case 5: case 6: case 7: 
                            break;
                            case 8:
                            bfixstr[bfcnt++] = sv;
                            break;
                        }
                    }
                    sv = st.ReadLine();
                }
            }

            st.Close();
            return 0;
        }

        /// <summary>
        /// Gives the top-left corner, in form units, of the grid cell for record number dnum, and
        /// always returns 0. Cell size is the rectangle divided by col and gyo with integer
        /// division, so a col or gyo of 0 throws DivideByZeroException.
        /// </summary>
        private int getZahyo(out double basex, out double basey, int dnum,
	      int col, int gyo, String direct,int  xs, int ys, int xe, int ye)
        {

            //グリッドの座標取得＜フォーム印刷Ｘ軸方向印刷、フォーム印刷Ｙ軸方向印刷＞
            string strax;
            int intx = 0, inty = 0;
            int divx = (xe - xs) / (col);
            int divy = (ye - ys) / (gyo);

            valmax = 0;

            // Reduces the index to a position within one page, so an absolute record index works
            // on any page. Example: col=2, gyo=3, dnum=7 gives wk=1.
            int wk = dnum % (col * gyo);

            // With "v", cells fill down each column first; any other value fills across each row.
            // Example: xs=ys=0, xe=200, ye=300, col=2, gyo=3 gives 100-by-100 cells, and wk=1
            // lands at (0,100) for "v" and at (100,0) otherwise.
            if (direct == "v")
            {
                intx = wk / gyo;
                inty = wk % gyo;
                basex = xs + intx * divx;
                basey = ys + inty * divy;
            }
            else
            {
                intx = wk / col;
                inty = wk % col;
                basex = xs + inty * divx;
                basey = ys + intx * divy;
            }

            return 0;
        }

        /// <summary>
        /// Returns the item line with its position fields moved by basex and basey, rejoined with
        /// commas. The code decides which fields hold the position and how many fields are kept
        /// (endnum); for any other code endnum stays 0 and the result is empty. Example:
        /// "LINEX,a,b,c,10,20,30" with basex=100 and basey=50 turns fields 4 and 5 into 110 and 70.
        /// </summary>
        private string setBlockAddress(string[] ss,int basex, int basey)
        {

            string returnval = "";
            string comma = "";
            string work="";
            int wka;
            int intj;
            int endnum=0;
            int i = 0;

            // ss must have no more than 500 fields, the size of wrkss.
            for (i = 0; i < ss.Length; i++)
            {
                wrkss[i] = ss[i];
            }

            switch (ss[0].ToString())
            {
                case "STRING":
                case "VALUE":
                case "CALC":
                    wka = int.Parse(wrkss[11]) + basex;
                    intj = int.Parse(wrkss[12]) + basey;
                    wrkss[11] = wka.ToString();
                    wrkss[12] = intj.ToString();
                    endnum = 16;
                    break;
                case "LINEX":
                case "LINEY":
                    wka = int.Parse(wrkss[4]) + basex;
                    intj = int.Parse(wrkss[5]) + basey;
                    wrkss[4] = wka.ToString();
                    wrkss[5] = intj.ToString();
                    endnum = 7;
                    break;
                case "BCOLOR":
                    wka = int.Parse(wrkss[4]) + basex;
                    intj = int.Parse(wrkss[5]) + basey;
                    wrkss[4] = wka.ToString();
                    wrkss[5] = intj.ToString();
                    endnum = 8;
                    break;
                case "OBJECT":
                    wka = int.Parse(wrkss[7]) + basex;
                    intj = int.Parse(wrkss[8]) + basey;
                    wrkss[7] = wka.ToString();
                    wrkss[8] = intj.ToString();
                    endnum = 11;
                    break;
            }

            for(i=0;i<endnum;i++)
            {
                work = wrkss[i];
                returnval = returnval + comma + work;
                comma = ",";
            }

            return returnval;
        }

// フォーム情報によるフォームデータ出力処理

        private int SetForm(PrintPageEventArgs e, double basex, double basey)
        {
            // Draws each fixed form item for one cell. Positions are offset by the cell origin and
            // margin, then scaled, horizontal values by unitsizeY and vertical ones by unitsizeT.
            // Example: x=10, basex=100, LeftMargin=5, unitsizeY=2 gives horz=230; widths and
            // lengths are only scaled.
            int fn;
            for (fn = 0; fn < bfcnt; fn++)
            {
                string strax = bfixstr[fn];
                string work = strax;
                string[] strwk;
                string strcode,chg;

                int wk1, wk2, wk3, horz, vert, width, length, txleft, txright, txtop, txbotom;
                string txline; double txleading;
                int divform;
                int wka, intj;
                double doublex, doubley; DateTime dtx;
         
                strwk = work.Split(',');
                strcode = strwk[0].ToString();

                chg = "";
                if (strcode == "PICT") //ピクチャー印刷
                {
                    // Picture file names are taken relative to cpath, or used as given when cpath
                    // is empty.
                    if (cpath == "" ) { chg = strwk[5].ToString(); }
                    else              { chg = cpath + "\\" + strwk[5].ToString(); }

                    horz = (int)((double.Parse(strwk[1].ToString()) + basex + LeftMargin) * unitsizeY);
                    vert = (int)((double.Parse(strwk[2].ToString()) + basey + TopMargin)* unitsizeT);
                    width = (int)(double.Parse(strwk[3].ToString()) * unitsizeY);
                    length = (int)(double.Parse(strwk[4].ToString()) * unitsizeT);


                    pdw.DrawPicture(e, chg, horz, vert, width, length);
                }
                if (strcode == "BCOLOR") //BOXデータ出力
                {
                    wk1 = int.Parse(strwk[1].ToString());
                    // Empty fields 2 and 3 fall back to 0 and 2; field 3 also falls back to 2 when
                    // it is "0".
                    wk2 = 0;
                    wk3 = 2;
                    if (strwk[2] != "") {wk2 = int.Parse(strwk[2].ToString());}
                    if (strwk[3] != "" && strwk[3] != "0") { wk3 = int.Parse(strwk[3].ToString()); }

                    horz = (int)((double.Parse(strwk[4].ToString()) + basex + LeftMargin) * unitsizeY);
                    vert = (int)((double.Parse(strwk[5].ToString()) + basey + TopMargin) * unitsizeT);
                    width = (int)(double.Parse(strwk[6].ToString()) * unitsizeY);
                    length = (int)(double.Parse(strwk[7].ToString()) * unitsizeT);

                    pdw.DrawBox(e, wk1, wk2, wk3, horz, vert, width, length);
                }
                if (strcode == "LINEX") //横線ラインデータ出力
                {
                    wk1 = int.Parse(strwk[1].ToString());
                    wk2 = int.Parse(strwk[2].ToString());
                    wk3 = int.Parse(strwk[3].ToString());

                    // Line items parse positions with int.Parse, so these fields must be whole
                    // numbers, unlike the double.Parse used for PICT and BCOLOR.
                    horz = (int)((int.Parse(strwk[4].ToString()) + basex + LeftMargin) * unitsizeY);
                    vert = (int)((int.Parse(strwk[5].ToString())+ basey + TopMargin) * unitsizeT);
                    width = (int)(int.Parse(strwk[6].ToString()) * unitsizeY);

                    // A horizontal line ends width units to the right, at the same height.
                    pdw.DrawLinesX(e, wk1, wk2, wk3, horz, vert, horz + width,vert);
                }
                if (strcode == "LINEY") //縦線ラインデータ出力
                {
                    wk1 = int.Parse(strwk[1].ToString());
                    wk2 = int.Parse(strwk[2].ToString());
                    wk3 = int.Parse(strwk[3].ToString());

                    horz = (int)((int.Parse(strwk[4].ToString()) + basex + LeftMargin) * unitsizeY);
                    vert = (int)((int.Parse(strwk[5].ToString())+ basey + TopMargin) * unitsizeT);
                    length = (int)(int.Parse(strwk[6].ToString()) * unitsizeT);

                    // The same drawing call draws the vertical line by keeping x fixed and adding
                    // length to y.
                    pdw.DrawLinesX(e, wk1, wk2, wk3, horz, vert, horz,vert + length);
                }
                if (strcode == "STRING") //文字データ出力
                {
                    string fontname = strwk[1].ToString();
                    int fontsize = int.Parse(strwk[2].ToString());
                   
                    wk3 = int.Parse(strwk[4].ToString());
                    txline = ""; txleading = 0;
                    txleft = int.Parse(strwk[9].ToString());
                    txright = int.Parse(strwk[10].ToString());

                    horz = (int)((int.Parse(strwk[11].ToString()) + basex + LeftMargin) * unitsizeY);
                    vert = (int)((int.Parse(strwk[12].ToString()) + basey + TopMargin) * unitsizeT);
                    width = (int)(int.Parse(strwk[13].ToString()) * unitsizeY);
                    length = (int)(int.Parse(strwk[14].ToString()) * unitsizeT);

                    string format = strwk[5].ToString();
                    string retstr = strwk[15].ToString();

                    // The marker is turned back into commas, since a literal comma would have
                    // split the form line, and underscores are removed before the format is
                    // converted.
                    chg = "^$^%";
                    format = format.Replace(chg, ",");
                    format = format.Replace("_", "");

                    // With this format text, field 15 prints as it stands. Otherwise the text is
                    // tried as an int, then a double, then a date, and the first that parses picks
                    // the conversion. For example, "12" takes the int path and "12.5" the double
                    // path. Text that matches none of them prints unformatted.
                    if (format == "G/標準") { chg = retstr; }
                    else
                    {
                        if (int.TryParse(retstr, out wka))
                        {
                            wk1 = int.Parse(retstr);
                            work = pft.ExcelFormatToFormat(format, "VALUE");
                            chg = wk1.ToString(work);
                        }
                        else if (double.TryParse(retstr, out doublex))
                        {
                            doubley = double.Parse(retstr);
                            work = pft.ExcelFormatToFormat(format, "VALUE");
                            chg = doubley.ToString(work);
                        }
                        else if (DateTime.TryParse(retstr, out dtx))
                        {
                            work = pft.ExcelFormatToFormat(format, "DATE");
                            chg = DateTime.Parse(retstr).ToString(work);
                        }
                        else
                        {
                            chg = retstr;
                        }
                    }

                    // Escape tokens are expanded only after formatting, so commas, quotes and line
                    // breaks can be stored in a comma-split line without affecting number parsing.
                    chg = chg.Replace("$nl$", "\r\n");
                    chg = chg.Replace("$cm$", ","   );
                    chg = chg.Replace("$dq$", "\""  );
                    chg = chg.Replace("$sq$", "'"   );

                    // A nonzero field 9 selects box layout, and zero selects plain text drawing.
                    if (txleft != 0) { pdw.DrawStringBox(e, fontname, fontsize, wk3, txleft, txright, horz, vert, width, length, chg); }
                    else
                    {
                        pdw.DrawStringX(e, fontname, fontsize, wk3, txleft, txright, horz, vert, width, length, chg);
                    }
                }
            }

            return 0;

        }

        /// <summary>
        /// Draws one OBJECT item: field 2 equal to "1" means a picture whose file name comes from
        /// the data record, and any other value means a barcode handled by PrtBarcode.
        /// </summary>
        private void ObjectProcess(PrintPageEventArgs e, string[] ss, string[] ssdat, double basex, double basey)
        {
            int datnum;
            string datfname;
            string dfull;
            int horz, vert, width, length;

            if (ss[2] == "1")               //--- オブジェクトがピクチャーの場合 ---
            {
                // Field 1 is a 1-based column number in the data record; the named file is looked
                // for under picturepath and silently skipped when absent.
                datnum = int.Parse(ss[1].ToString());
                datfname = ssdat[datnum - 1];
                dfull = picturepath +"\\"+ datfname;

                if(File.Exists(dfull))
                {
                    horz = (int)((int.Parse(ss[7].ToString())+ basex + LeftMargin)* unitsizeY);
                    vert = (int)((int.Parse(ss[8].ToString()) + basey + TopMargin)* unitsizeT);
                    width = (int)(int.Parse(ss[9].ToString()) * unitsizeY);
                    length = (int)(int.Parse(ss[10].ToString()) * unitsizeT);

                    pdw.DrawPicture(e, dfull, horz, vert, width, length);
                }
            }
            else                            //--- オブジェクトがバーコードの場合 ---
            {
                // The copy of the fields shifted by the block origin is what BarcodeProcess draws.
                string[] wkstr = new string[11];
                for (int i = 0; i < 11; i++) { wkstr[i] = ss[i]; }

                // Unlike the picture branch, the barcode position gets only the cell origin, with
                // no margin or unit scaling; ss needs at least 11 fields.
                horz = (int)((int.Parse(ss[7].ToString())+ basex));
                vert = (int)((int.Parse(ss[8].ToString())+ basey));
                wkstr[7] = horz.ToString();
                wkstr[8] = vert.ToString();

                pbc.BarcodeProcess(e, wkstr, ssdat);
            }
        }

        /// <summary>
        /// Builds a string of num spaces by repeated appending, and num of 0 or less gives an empty
        /// string. SetData uses it to pad text before Substring so that short values stay in range.
        /// </summary>
        private string genSpaceData(int num)
        {
            string rtnstr = "";
            int i = 0;
            for (i = 0; i < num; i++)
            {
                rtnstr += " ";
            }
            return rtnstr;
        }

        /// <summary>
        /// Draws the records that belong on the current page, one per grid cell. Returns 0 after
        /// all records, or -1 as soon as a VALUE data spec is malformed, leaving main.errorMessage
        /// set and the rest of the page undrawn.
        /// </summary>
        private int SetData(PrintPageEventArgs e, string func, string formfn, string datafn,
	     int col, int gyo, string direct, int xs, int ys, int xe, int ye)
        {
            int i;

            int setposs = pagenum;
            int sp=0, ep=0;
            int jj=0;
            
            string returnstr;
            string chg;
            double doublex, doubley;
            DateTime dtx;

            // First record index of the page. Example: col=2, gyo=3, pagenum=2 gives sp=6 and
            // ep=12; with datmax=8 only records 6 and 7 are drawn.
            sp = (setposs - 1) * col * gyo;
            // If the page starts past the end of the data, printing starts again from line 0 so
            // the page is not blank. One page holds col*gyo lines.
            if(!(datmax > sp))
	        {
	            sp = 0;
              }

            ep = sp + col * gyo;

            for (i = sp; i < datmax; i++)
            {
                // Stops after one page's worth of records.
                if (!(ep > i)) { break; }
                string strax = datstr[i];
                double basex = 0.0, basey = 0.0;

                string work = strax;
                string[] straa;
                string ppr = "";

                chg = work;
                straa = chg.Split(',');

                ppr = "";

                // i is the absolute index, and getZahyo reduces it to the cell within the page.
                getZahyo(out basex, out basey, i, col, gyo, direct, xs, ys, xe, ye);

                // For func 1 and 4, formfn is the form path itself. For 2 and 3 it is a 1-based
                // column number whose value names a form file under picturepath, so each record
                // can use its own form. Any other func leaves the path empty.
                if (func == "1"  || func == "4") { ppr = formfn; }
                else if (func == "2" || func == "3") { ppr = picturepath + straa[int.Parse(formfn) - 1]; }

                // The form is reloaded for every record, and fixed items are drawn before the
                // record's values, so the values are painted over them.
                ReadForm(func, ppr);
                SetForm(e, basex, basey);

                work = strax;
                string[] strdata;
                chg = work;
                strdata = chg.Split(',');

                for (jj = 0; jj < bvcnt; jj++)
                {
                    string strax2 = bvalstr[jj];
                    string work2 = strax2;
                    string[] strwk;

                    chg = work2;
                    strwk = chg.Split(',');

                    if (strwk[0].ToString() == "VALUE")
                    {
                        string code, power, format;
                        int wk, horz, vert, width, length, wk1, wk2, wk3, datanum1, datanum2;
                        string wkstr;
                        string txline;
                        int txchr, txleft, txright;
                        double txleading;

                        code = strwk[0].ToString();
                        power = strwk[1].ToString();
                        wk = int.Parse(strwk[2].ToString());
                        txchr = int.Parse(strwk[4].ToString());
                        format = strwk[5].ToString();
                        txleft = int.Parse(strwk[9].ToString());
                        txright = int.Parse(strwk[10].ToString());

                        // Fields 11 to 14 give position and size, offset and scaled the same way
                        // as in SetForm.
                        horz = (int)((int.Parse(strwk[11].ToString()) + basex + LeftMargin) * unitsizeY);
                        vert = (int)((int.Parse(strwk[12].ToString()) + basey + TopMargin) * unitsizeT);
                        width = (int)(int.Parse(strwk[13].ToString()) * unitsizeY);
                        length = (int)(int.Parse(strwk[14].ToString()) * unitsizeT);
                        datanum1 = 0;
                        datanum2 = 0;
                        wk1 = 0;
                        wk2 = 0;
                        wk3 = 0;
                        wkstr = "";
                        txline = "";
                        txleading = 0;
                        string height = "";

                        string strdat = "";
                        string comma = "";

                        // Field 15 is the data spec. "n{...}" builds text from column n: the part
                        // inside the braces is split on "+", each "[a;b]" takes b characters
                        // starting at 1-based position a, and other parts are copied with "$dq$"
                        // removed. Example: column 3 = "ABCDEF" and spec "3{[2;3]+-}" give "BCD-".
                        if (strwk[15].Contains("{"))
                        {
                            // Without a closing brace nothing is built, and the item prints as
                            // empty text.
                            if (strwk[15].Contains("}"))
                            {
                                string[] getdat;
                                getdat = strwk[15].Split('{');

                                datanum1 = int.Parse(getdat[0].ToString());

                                string getdata = ""; string subdatbt = ""; int ic;

                                // Collects the characters after the first "{" up to the first "}";
                                // anything after that brace is ignored.
                                for (ic = 0; ic < strwk[15].Length; ic++)
                                {
                                    if (strwk[15][ic] == '{')
                                    {
                                        subdatbt = "YES";
                                    }
                                    else
                                    {
                                        if (strwk[15][ic] == '}') { break; }

                                        if (subdatbt == "YES")
                                        {
                                            getdata += strwk[15][ic];
                                        }
                                    }
                                }
                                subdatbt = "";

                                getdat = getdata.Split('+');
                                getdata = "";

                                bool rtn;
                                int iccl;
                                string[] getdat2;

                                for (iccl = 0; iccl < getdat.Length; iccl++)
                                {
                                    string gg2 = getdat[iccl];

                                    if (gg2.Contains("["))
                                    {
                                        // Brackets become spaces, which int.TryParse and the Trim
                                        // below both accept.
                                        getdat[iccl] = getdat[iccl].Replace('[', ' ');
                                        getdat[iccl] = getdat[iccl].Replace(']', ' ');

                                        getdat2 = getdat[iccl].Split(';');
                                        rtn = int.TryParse(getdat2[0], out ic);
                                        rtn = rtn && int.TryParse(getdat2[1], out ic);
                                        if (rtn == true)
                                        {
                                            wk1 = int.Parse(getdat2[0].Trim());
                                            wk1--;
                                            wk2 = int.Parse(getdat2[1].Trim());
                                            wkstr = strdata[datanum1 - 1].ToString();

                                            // A blank column ends the loop early. Since wkstr
                                            // still holds that blank value, it becomes the item
                                            // text, and any parts built so far are dropped.
                                            if (wkstr.Trim().Length == 0)
                                            {
                                                break;
                                            }

                                            // Fifty spaces of padding let a slice reach past a
                                            // short value without throwing; a slice that ends
                                            // beyond the padding still throws.
                                            wkstr += "                                                  ";
                                            getdata += wkstr.Substring(wk1, wk2);
                                        }
                                        else
                                        {
                                            main.errorCode = "";
                                            main.errorMessage = "&&data(n{...})の[n;m]データが数字ではありません。";
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        getdat[iccl] = getdat[iccl].Replace("$dq$", "");
                                        getdata += getdat[iccl];
                                    }
                                    wkstr = getdata;
                                }
                            }
                        }
                        else if (strwk[15].Contains(";"))
                        {
                            // Semicolon specs: with format BLOCK, "n;m" takes column n whole;
                            // "n;s;l" takes l characters from 1-based position s of column n;
                            // "n;prefix;suffix" wraps a non-empty column n in the two texts.
                            // Example: column 2 = "ABCDEF" with "2;3;2" gives "CD", and column 2 =
                            // "X" with "2;(;)" gives "(X)".
                            string[] ddph;
                            string ddpx;
                            ddph = strwk[15].Split(';');

                            if (format == "BLOCK" && ddph.Length == 2)
                            {
                                ddpx = ddph[0];
                                if (int.TryParse(ddpx, out datanum1) && int.TryParse(ddph[1], out datanum1))
                                {
                                    wk1 = int.Parse(ddph[0].ToString());
                                    // wk3 is recorded, but wk2 stays 0, so the later slicing step
                                    // is skipped and the whole column prints.
                                    wk3 = int.Parse(ddph[1].ToString());
                                }
                                else
                                {
                                    main.errorCode = "";
                                    main.errorMessage = "&textboxaの均等割付データが数字ではありません。";
                                    return -1;
                                }
                            }
                            else if (ddph.Length == 3)
                            {
                                ddpx = ddph[0];
                                if (int.TryParse(ddpx, out datanum1) && int.TryParse(ddph[1], out datanum1) && int.TryParse(ddph[2], out datanum1))
                                {
                                    wk1 = int.Parse(ddph[0].ToString());
                                    wk2 = int.Parse(ddph[1].ToString());
                                    wk3 = int.Parse(ddph[2].ToString());
                                }
                                else
                                {
                                    // The prefix-and-suffix form needs both texts to be
                                    // non-numeric; one number with one text is rejected.
                                    if (int.TryParse(ddpx, out datanum1) && !int.TryParse(ddph[1], out datanum1) && !int.TryParse(ddph[2], out datanum1))
                                    {
                                        datanum2 = 1;
                                        height = ddph[2];
                                        wkstr = ddph[1];
                                        wk1 = int.Parse(ddph[0].ToString());
                                    }
                                    else
                                    {
                                        main.errorCode = "";
                                        main.errorMessage = "&dataの抜き出し指定データが数字ではありません。";
                                        return -1;
                                    }
                                }
                            }
                            else
                            {
                                // Other part counts, including two parts without BLOCK, are
                                // rejected; only errorMessage is set on this path.
                                main.errorMessage = "&dataまたは&textboxのデータ番号が数字ではありません。";
                                return -1;
                            }
                        }
                        else
                        {
                            // A plain spec is a 1-based column number.
                            wk1 = int.Parse(strwk[15].ToString());
                        }
                        
                        returnstr = "";

                        if (strwk[15].Contains("{")) { returnstr = wkstr; }
                        else if (datanum2 == 1)
                        {
                            height = height.Replace("$dq$", "");
                            height = height.Replace("$sq$", "");
                            wkstr  =  wkstr.Replace("$dq$", "");
                            wkstr  =  wkstr.Replace("$sq$", "");
                            // An empty column prints nothing, so the prefix and suffix never
                            // appear alone.
                            if (strdata[wk1-1].ToString().Length == 0) { returnstr = ""; }
                            else { returnstr = wkstr + strdata[wk1-1].ToString() + height; }
                        }
                        else if (format == "G/標準" || format == "BLOCK")
                        {
                            returnstr = strdata[wk1-1].ToString();
                            // Slicing runs only when a start position was given, and padding with
                            // wk2+wk3 spaces keeps Substring within the string.
                            if (wk2 != 0)
                            {
                                returnstr = returnstr + genSpaceData(wk2 + wk3);
                                returnstr = returnstr.Substring(wk2 - 1, wk3);
                                returnstr = returnstr.Trim();
                            }
                        }
                        else
                        {
                           

                            // Other formats follow the same steps as STRING items in SetForm,
                            // applied to the column text after any slicing.
                            wkstr = "^$^%";
                            format = format.Replace(wkstr, ",");
                            format = format.Replace("_", "");

                            wkstr = strdata[wk1-1].ToString();
                            if (wk2 != 0)
                            {
                                wkstr += genSpaceData(wk2 + wk3);
                                wkstr = wkstr.Substring(wk2 - 1, wk3);
                                wkstr = wkstr.Trim();
                            }

                            if (int.TryParse(wkstr, out datanum1))
                            {
                                datanum1 = int.Parse(wkstr.ToString());
                                work = pft.ExcelFormatToFormat(format, "VALUE");
                                returnstr = datanum1.ToString(work);
                            }
                            else if (double.TryParse(wkstr, out doublex))
                            {
                                doubley = double.Parse(wkstr);
                                work = pft.ExcelFormatToFormat(format, "VALUE");
                                returnstr = doubley.ToString(work);
                            }
                            else if (DateTime.TryParse(wkstr, out dtx))
                            {
                                work = pft.ExcelFormatToFormat(format, "DATE");
                                returnstr = DateTime.Parse(wkstr).ToString(work);
                            }
                            else
                            {
                                returnstr = wkstr;
                            }
                        }

                        returnstr = returnstr.Replace("$nl$", "\r\n");
                        returnstr = returnstr.Replace("$cm$", ",");
                        returnstr = returnstr.Replace("$dq$", "\"");
                        returnstr = returnstr.Replace("$sq$", "'");

                        // Box layout is used when field 9 is nonzero or the format is BLOCK.
                        if (txleft != 0) { pdw.DrawStringBox(e, power, wk, txchr, txleft, txright, horz, vert, width, length, returnstr); }
                        else if (format == "BLOCK") { pdw.DrawStringBox(e, power, wk, txchr, txleft, txright, horz, vert, width, length, returnstr); }
                        else
                        {
                            pdw.DrawStringX(e, power, wk, txchr, txleft, txright, horz, vert, width, length, returnstr);
                        }

                    }
                    else if (strwk[0].ToString() == "CALC")
                    {
                        string code, power, format;
                        int wk, horz, vert, width, length, txleft, txright, wk3;
                        string txline; double txleading;
                        int wdx;
                        string wkstr;

                        code = strwk[0].ToString();
                        power = strwk[1].ToString();
                        wk = int.Parse(strwk[2].ToString());
                        wk3 = int.Parse(strwk[4].ToString());
                        format = strwk[5].ToString();
                        txleft = int.Parse(strwk[9].ToString());
                        txright = int.Parse(strwk[10].ToString());

                        horz = (int)((int.Parse(strwk[11].ToString()) + basex + LeftMargin) * unitsizeY);
                        vert = (int)((int.Parse(strwk[12].ToString()) + basey + TopMargin) * unitsizeT);
                        width = (int)(int.Parse(strwk[13].ToString()) * unitsizeY);
                        length = (int)(int.Parse(strwk[14].ToString()) * unitsizeT);
                        txline = ""; txleading = 0;

                        wdx = 0;
                        wkstr = "";
                        if (strwk[0].ToString() == "CALC")
                        {
                            // calcRetStr gets the expression in field 15 together with the whole
                            // raw record line, not the split fields.
                            wkstr = scal.calcRetStr(strwk[15].ToString(), strax);//CALCの場合は表す文字列を算出して返す
                        }

                        // CALC results are tried only as int and then as double; no date
                        // conversion is attempted.
                        if (format == "G/標準" || format == "BLOCK") { returnstr = wkstr; }
                        else
                        {
                            chg = "^$^%";
                            format = format.Replace(chg, ",");
                            format = format.Replace("_", "");

                            if (int.TryParse(wkstr, out wdx))
                            {
                                wdx = int.Parse(wkstr.ToString());
                                work = pft.ExcelFormatToFormat(format, "VALUE");
                                returnstr = wdx.ToString(work);
                            }
                            else if (double.TryParse(wkstr, out doublex))
                            {
                                doubley = double.Parse(wkstr);
                                work = pft.ExcelFormatToFormat(format, "VALUE");
                                returnstr = doubley.ToString(work);
                            }
                            else
                            {
                                returnstr = wkstr;
                            }
                        }

                        if (txleft != 0) { pdw.DrawStringBox(e, power, wk, wk3, txleft, txright, horz, vert, width, length, returnstr); }
                        else if (format == "BLOCK") { pdw.DrawStringBox(e, power, wk, wk3, txleft, txright, horz, vert, width, length, returnstr); }
                        else
                        {
                            pdw.DrawStringX(e, power, wk, wk3, txleft, txright, horz, vert, width, length, returnstr);
                        }
                    }
                    else if (strwk[0].ToString() == "OBJECT")
                    {
                        // OBJECT items receive the split record, so a picture name or barcode data
                        // can be taken from a column.
                        ObjectProcess(e, strwk, strdata, basex, basey);
                    }
                }

            }

            return 0;
        }

        //-----データファイル読み込み（タイプ－４）---
        private int ReadData4(string datafn)
        {
            // Returns -1 when the file does not exist or has no lines, and 0 after loading; datmax
            // is set only on success.
            if (!File.Exists(datafn)) { return -1; }

            string sv;
            StreamReader st = new StreamReader(datafn, Encoding.Default);

            sv = st.ReadLine();
            // An empty first line is still stored as one record, because the empty-line check
            // applies only from the second line on.
            if (st.EndOfStream && sv == null) { st.Close(); return -1; }

            datstr[0] = sv;

            int jj = 1;

            // Loading stops at the first empty line. Neither that empty line nor a null
            // end-of-file line counts toward datmax. datstr grows when the data has more lines
            // than it holds.
            while (sv != null && sv != "")
            {
                sv = st.ReadLine();
                if (sv == null || sv == "")
                {
                    datmax = jj;
                    st.Close();
                    return 0;
                }
                // Example: when a 501st line arrives, the array grows from 500 to 1000 elements,
                // keeping the earlier lines.
                if (jj == datstr.Length)
                    Array.Resize(ref datstr, jj * 2);
                datstr[jj++] = sv;
            }

            datmax = jj;
            st.Close();

            return 0;
        }
    }

}
