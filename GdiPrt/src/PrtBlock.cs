/*
 * Draws one page of block printing: each record of a comma-separated data file goes into one cell
 * of a grid laid over the rectangle xs,ys to xe,ye, and a form file supplies the items drawn in
 * that cell. InitBlock copies the print settings from GdiPrintService into static fields and must
 * run before PrintBlock; for func "3" and "4" it also advances pagenum. PrintBlock loads the data
 * on the page where pagenum is 1 and hands off to SetData. SetData picks the page's records and
 * gets each cell origin from getZahyo, then reloads the form through ReadForm, draws its fixed
 * lines with SetForm and draws its VALUE, CALC and OBJECT lines from the record's fields. Apart
 * from the helper objects and wrkss, all state is static, so every PrtBlock instance shares the
 * settings, the loaded form lines and the records. Most positions are computed as form units plus
 * cell offset plus margin, multiplied by a unit size.
 */
using System;
using System.Drawing.Printing;

namespace GdiPrt
{
    /// <summary>
    /// The helper objects and wrkss belong to each instance; the settings, form lines and records
    /// below are static, so a new instance sees what an earlier one loaded.
    /// </summary>
    class PrtBlock
    {
        CalcLib.ElledorCalc scal = new CalcLib.ElledorCalc();                       // 共通計算
        PrtBarcode      pbc  = new PrtBarcode();                            // バーコード　クラス
        PrtDraw         pdw  = new PrtDraw();                               // 描画　クラス
        PrtColor        pcr  = new PrtColor();                              // 色　クラス
        PrtFormat       pft  = new PrtFormat();                             // フォーマット　クラス
        /// <summary>
        /// InitBlock reads the print settings through this instance, and SetData reports a bad data
        /// spec by setting its errorMessage before returning -1.
        /// </summary>
        GdiPrintService main = new GdiPrintService();                       // メイン　クラス
        /// <summary>
        /// Scratch copy of a form line's fields for setBlockAddress; it holds 500 fields and keeps
        /// its values between calls.
        /// </summary>
        string[] wrkss       = new string[500];
        /// <summary>
        /// Unit sizes and margins come from InitBlock; wherever values are scaled, X positions and
        /// widths are multiplied by unitsizeY and Y positions and heights by unitsizeT.
        /// </summary>
        static double unitsizeT  = 0;
        static double unitsizeY  = 0;
        static int    LeftMargin = 0;
        static int    TopMargin  = 0;
        /// <summary>
        /// After InitBlock this ends with a backslash; the data file, the per-record form files for
        /// func "2" and "3", and the pictures named by OBJECT lines are all looked up under it.
        /// </summary>
        static string   picturepath = "";
        static string   formpath = "";
        static string   datapath = "";
        static string   cpath = "";
        static string   exepath = "";
        /// <summary>
        /// Page counter from InitBlock; PrintBlock loads the data only when it is 1, and SetData
        /// uses it to choose which records land on this page.
        /// </summary>
        static int      pagenum = 0;
        /// <summary>
        /// Form lines kept by ReadForm: bfixstr gets the fixed lines drawn by SetForm, bvalstr the
        /// VALUE, OBJECT and CALC lines drawn by SetData; each holds 200 lines.
        /// </summary>
        static string[] bfixstr = new string[200];
        static string[] bvalstr = new string[200];
        /// <summary>
        /// Counts of lines in use in bfixstr and bvalstr; ReadForm sets both to zero before each
        /// read, so only the latest form's lines are used even though older entries remain in the
        /// arrays.
        /// </summary>
        static int  bfcnt = 0;
        static int  bvcnt = 0;
        /// <summary>
        /// Raw data lines, one record per line, filled by ReadData4 and resized when a file has
        /// more lines than it holds; static, so later pages reuse what page 1 loaded.
        /// </summary>
        static string[] datstr  = new string[500];
        static string[] fixstr  = new string[500];
        static string[] valstr  = new string[500];
        static string[] fwrkstr = new string[500];
        static string[] vwrkstr = new string[500];
        static int valmax = 0;
        /// <summary>
        /// Number of records in datstr; at 0 SetData draws nothing.
        /// </summary>
        static int datmax = 0;

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="func"></param>
        /// <param name="formfn"></param>
        /// <param name="datafn"></param>
        /// <param name="col"></param>
        /// <param name="gyo"></param>
        /// <param name="direct"></param>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        public void InitBlock(string func, string formfn, string datafn,
            int col, int gyo, string direct, int xs, int ys, int xe, int ye)
        {
            // The settings are fetched with getCommonInfo for every func value.
            main.getCommonInfo(out unitsizeT,out unitsizeY,
                out LeftMargin,out TopMargin,
                out picturepath,out formpath,out datapath,
                out cpath,out exepath,out pagenum);
            // For func "4" and "3" the values are fetched again with getCommonInfoX, replacing
            // every field just set, and the page counter is then advanced by one; for other func
            // values pagenum stays as getCommonInfo returns it.
            if (func == "4" || func=="3"){
                main.getCommonInfoX(out unitsizeT,out unitsizeY,
                    out LeftMargin,out TopMargin,
                    out picturepath,out formpath,out datapath,
                    out cpath,out exepath,out pagenum);
                pagenum++;
            }
            // The folder is fetched fresh on each call, so each InitBlock adds exactly one
            // backslash to it.
            picturepath = picturepath + "\\";
        }

        /// <summary>
        /// ブロック印刷　終了処理
        /// </summary>
        /// <param name="func"></param>
        public void CloseBlock(string func)
        {
        }

        /// <summary>
        /// ブロック印刷　データセット
        /// </summary>
        /// <param name="e"></param>
        /// <param name="func"></param>
        /// <param name="formfn"></param>
        /// <param name="datafn"></param>
        /// <param name="col"></param>
        /// <param name="gyo"></param>
        /// <param name="direct"></param>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        public void PrintBlock(PrintPageEventArgs e, string func, string formfn, string datafn, int col, int gyo, string direct, int xs, int ys, int xe, int ye)
        {
            // Records are read only on the page where pagenum is 1; later pages rely on the static
            // datstr and datmax left by that read.
            if (pagenum == 1)
            {
                // ReadData4 returns -1 when the file is missing or has no lines.
                if (ReadData4(picturepath + datafn) == -1)
                {
                    datmax=0;               // データーがない時は　印字しない
                    return;
                }
            }
            // Reached on every page unless the page-1 read failed; with datmax 0 SetData finds no
            // records and draws nothing.
            SetData(e, func, formfn, picturepath + datafn, col, gyo, direct, xs, ys, xe, ye);
        }

        /// <summary>
        /// 帳票データ読込
        /// </summary>
        /// <param name="func"></param>
        /// <param name="formfn"></param>
        /// <returns></returns>
        private int ReadForm(string func,string formfn)
        {
            // mmod ends up at -1, which matches no case below, so lines before the first SEPARATOR
            // line are read but neither kept nor drawn.
            int mmod = 0;
            // The counters restart at zero on each call, so the new form overwrites the arrays
            // from the start.
            bvcnt = 0;
            bfcnt = 0;
            mmod = -1;
            // Reads with the system default code page; the reader is closed in the finally block
            // even if parsing throws.
            System.IO.StreamReader s = new System.IO.StreamReader(formfn, System.Text.Encoding.Default);
            try
            {
                string ss = s.ReadLine();
                // An empty line ends the form just as end of file does, so anything after a blank
                // line is ignored.
                while (ss != null && ss != "")
                {
                    String bf = ss;
                    string[] ssary;
                    string wrk;
                    ssary = bf.Split(new char[] { ','});        // カンマ区切り成形
                    wrk = ssary[0].ToString();                            // 種類
                    // A SEPARATOR line only switches the section: DEFAULT is 0, HEADER to FRM2PAGE
                    // are 1 to 7, BLOCKAREA is 8, and an unknown section name keeps the current
                    // one. The separator line itself is never stored.
                    if (wrk == "SEPARATOR")
                    {
                        switch (ssary[1].ToString()) {
                            case "DEFAULT":
                                mmod = 0;
                                break;
                            case "HEADER":
                                mmod = 1;
                                break;
                            case "FOOTER":
                                mmod = 2;
                                break;
                            case "FLOAT":
                                mmod = 3;
                                break;
                            case "TRAILER":
                                mmod = 4;
                                break;
                            case "FIRSTPAGE":
                                mmod = 5;
                                break;
                            case "LASTPAGE":
                                mmod = 6;
                                break;
                            case "FRM2PAGE":
                                mmod = 7;
                                break;
                            case "BLOCKAREA":
                                mmod = 8;           // ブロック印刷
                                break;
                        } 
                          ss = s.ReadLine();
                        continue;
                    }
                    wrk = ssary[0].ToString();                            // 種類
                    // Variable items are kept in bvalstr from the DEFAULT section only when func
                    // is not "1", and always from the BLOCKAREA section; lines from sections 1 to
                    // 7 are dropped.
                    if (wrk == "VALUE" || wrk == "OBJECT" || wrk == "CALC")
                    {
                        switch (mmod)
                        {
                            case 0:
                                if (func != "1") bvalstr[bvcnt++] = ss;
                                break;
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                break;
                            case 8:
                                bvalstr[bvcnt++] = ss;
                                break;
                        }
                        ss = s.ReadLine();
                        continue;
                    }
                    // PAGE, FLOAT, PAGEBREAK and BLOCKAREA lines are skipped in every section, so
                    // they never reach bfixstr.
                    if (wrk == "PAGE") {
                        ss = s.ReadLine();
                        continue;
                    }
                    if (wrk == "FLOAT") {       // フロート印刷は対象外
                        ss = s.ReadLine();
                        continue;
                    }
                    if (wrk == "PAGEBREAK")	{   // ブロック印刷では改頁対象外
                        ss = s.ReadLine();
                        continue;
                    }
                    if (wrk == "BLOCKAREA")	{   // ブロック印刷
                        ss = s.ReadLine();
                        continue;
                    }
                    // Any other line is treated as fixed and stored under the same section rules
                    // as the variable items; SetForm later decides which kinds it draws.
                    switch (mmod)
                    {
                        case 0:
                            if(func!="1")bfixstr[bfcnt++] = ss;
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            break;
                        case 8:
                            bfixstr[bfcnt++] = ss;
                            break;
                    }           //   固定データ
                    ss = s.ReadLine();
                }
            }
            finally
            {
                s.Close();
            }
            // Always returns 0; problems surface as exceptions, for example an
            // IndexOutOfRangeException when a section keeps more than 200 lines of one kind.
            return(0);
        }
        /// <summary>
        /// 座標計算
        /// </summary>
        /// <param name="basex"></param>
        /// <param name="basey"></param>
        /// <param name="dnum"></param>
        /// <param name="col"></param>
        /// <param name="gyo"></param>
        /// <param name="direct"></param>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        /// <returns></returns>
        private int getZahyo(out double basex,out double basey,int dnum,int col,int gyo,string direct,int xs,int ys,int xe,int ye)
        {
            int colcnt;
            int gyocnt;
            int bsx;
            int bsy;
            int bex;
            int bey;
            int clen;
            int glen;
            int pos;
            //
            colcnt=0;
            gyocnt=0;
            bsx=xs;
            bsy=ys;
            bex=xe;
            bey=ye;
            // Cell width and height are the rectangle spans divided by col and gyo with integer
            // division, so col and gyo must be nonzero, and any remainder is left unused at the
            // right and bottom.
            clen=(bex - bsx) / col;
            glen=(bey - bsy) / gyo;
            valmax=0;
            // The record index is taken modulo the cell count, so the same cell positions repeat
            // on every page. Example: col 2, gyo 3, xs 0, xe 200, ys 0, ye 300 give clen 100 and
            // glen 100, and record 7 gives pos 1.
            pos = dnum % (col * gyo);
            // With direct "v" the cells fill downward first: pos 1 becomes column 0, row 1, so
            // basex is 0 and basey is 100.
            if (direct == "v") {
                colcnt = pos / gyo;
                gyocnt = pos % gyo;
                basex = bsx + colcnt * clen;
                basey = bsy + gyocnt * glen;
            }
            else {
                // Any other direct fills across first, with colcnt as the row and gyocnt as the
                // column: pos 1 becomes row 0, column 1, so basex is 100 and basey is 0.
                colcnt = pos / col;
                gyocnt = pos % col;
                basex = bsx + gyocnt * clen;
                basey = bsy + colcnt * glen;
            }
            return (0);
        }
        /// <summary>
        /// ブロックエリア座標計算
        /// </summary>
        /// <param name="ss"></param>
        /// <param name="basex"></param>
        /// <param name="basey"></param>
        /// <returns></returns>
        private string setBlockAddress(string[] ss,int basex,int basey)
        {
            string StrBuf="";
            string StrWork="";
            string StrWork2="";
            string StrTmp="";
            int wrk=0;
            int wrkmax=0;
            int i=0;
            //
            for(i=0;i<ss.Length;i++){
                wrkss[i]=ss[i];
            }
            //
            switch(ss[0].ToString()){
                case "STRING":
                case "VALUE":
                case "CALC":
                    wrk=int.Parse(wrkss[11])+basex;
                    StrTmp=int.Parse(wrkss[12])+basey+"";
                    wrkss[11]=wrk.ToString();
                    wrkss[12]=StrTmp;
                    wrkmax=16;
                    break;
                case "LINEX":
                case "LINEY":
                    wrk=int.Parse(wrkss[4])+basex;
                    StrTmp=int.Parse(wrkss[5])+basey+"";
                    wrkss[4]=wrk.ToString();
                    wrkss[5]=StrTmp;
                    wrkmax=7;
                    break;
                case "BCOLOR":
                    wrk=int.Parse(wrkss[4])+basex;
                    StrTmp=int.Parse(wrkss[5])+basey+"";
                    wrkss[4]=wrk.ToString();
                    wrkss[5]=StrTmp;
                    wrkmax=8;
                    break;
                case "OBJECT":
                    wrk=int.Parse(wrkss[7])+basex;
                    StrTmp=int.Parse(wrkss[8])+basey+"";
                    wrkss[7]=wrk.ToString();
                    wrkss[8]=StrTmp;
                    wrkmax=11;
                    break;
            }
            // Rejoins the fields with commas, with no separator before the first one. Example:
            // "LINEX,1,0,2,10,20,50" with basex 100 and basey 200 returns
            // "LINEX,1,0,2,110,220,50".
            for(i=0;i<wrkmax;i++){
                StrWork2=wrkss[i];
                StrBuf=StrBuf+StrWork+StrWork2;
                StrWork=",";
            }
            return(StrBuf);
        }
        /// <summary>
        /// 固定データ印刷
        /// </summary>
        /// <param name="e"></param>
        /// <param name="basex"></param>
        /// <param name="basey"></param>
        /// <returns></returns>
        private int SetForm(PrintPageEventArgs e,double basex,double basey)
        {
            String ar="";
            //
            for (int j=0;j<bfcnt;j++)
            {
                // Only the first bfcnt entries are read, so lines left over from a longer earlier
                // form are not drawn.
                String ss = bfixstr[j];
                String bf = ss;
                string[] ssary;
                string wrk;
                string p1;
                int color;
                int backcol;
                int sizeX;
                int sizeY;
                int sizeW;
                int sizeH;
                int frameW;
                int frameH;
                int penkaku;
                int box;
                string datep;
                int X1, Y1;
                int w, i;
                double dval;
                DateTime dTime;
                String wrk4;
                String text;

                // Fields are split on every comma, so a comma inside a value has to be written as
                // an escape token, which the STRING branch turns back into a comma.
                ssary = bf.Split(new char[] { ','});        // カンマ区切り成形
                wrk = ssary[0].ToString();                            // 種類
                ar = "";

                // 写真描画
                if (wrk == "PICT")
                {
                    // With an empty cpath the picture name is used as given; otherwise it is
                    // joined to cpath with a backslash.
                    if (cpath == "")
                    {
                        ar = ssary[5].ToString();
                    }
                    else
                    {
                        ar = cpath + "\\" + ssary[5].ToString();
                    }
                    // Position = (form value + cell offset + margin) × unit size, truncated to
                    // int. Example: x 10, basex 100, LeftMargin 5 and unitsizeY 2.0 give (10 + 100
                    // + 5) × 2 = 230. Widths and heights are only scaled, with no offset added.
                    sizeX = (int)((double.Parse(ssary[1].ToString()) + basex + LeftMargin) * unitsizeY);
                    sizeY = (int)((double.Parse(ssary[2].ToString()) + basey + TopMargin) * unitsizeT);
                    sizeW = (int)(double.Parse(ssary[3].ToString()) * unitsizeY);
                    sizeH = (int)(double.Parse(ssary[4].ToString()) * unitsizeT);
                    pdw.DrawPicture(e, ar,sizeX,sizeY,sizeW,sizeH);
                }
                // 網掛け描画
                if (wrk == "BCOLOR")
                {
                    color = int.Parse(ssary[1].ToString());
                    penkaku = 0;
                    box = 2;
                    // An empty field 2 keeps penkaku at 0, and an empty or "0" field 3 keeps box
                    // at 2.
                    if (ssary[2] != "") {penkaku = int.Parse(ssary[2].ToString());}
                    if (ssary[3] != "" && ssary[3] != "0") {box = int.Parse(ssary[3].ToString());}
                    sizeX = (int)((double.Parse(ssary[4].ToString()) + basex + LeftMargin) * unitsizeY);
                    sizeY = (int)((double.Parse(ssary[5].ToString()) + basey + TopMargin) * unitsizeT);
                    sizeW = (int)(double.Parse(ssary[6].ToString()) * unitsizeY);
                    sizeH = (int)(double.Parse(ssary[7].ToString()) * unitsizeT);
                    pdw.DrawBox(e, color, penkaku, box, sizeX, sizeY, sizeW, sizeH);
                }
                // 直線描画(横線)
                if (wrk == "LINEX")
                {
                    color = int.Parse(ssary[1].ToString());
                    backcol = int.Parse(ssary[2].ToString());
                    w = int.Parse(ssary[3].ToString());
                    // LINEX fields: 1 color, 2 backcol, 3 width, 4 and 5 start point, 6 length;
                    // the end point is the start X plus the scaled length, at the same Y.
                    X1 = (int)((int.Parse(ssary[4].ToString()) + basex + LeftMargin) * unitsizeY);
                    Y1 = (int)((int.Parse(ssary[5].ToString()) + basey + TopMargin) * unitsizeT);
                    i = (int)(int.Parse(ssary[6].ToString()) * unitsizeY);
                    pdw.DrawLinesX(e, color, backcol, w, X1, Y1, X1 + i, Y1);
                }
                // 直線描画(縦線)
                if (wrk == "LINEY")
                {
                    color = int.Parse(ssary[1].ToString());
                    backcol = int.Parse(ssary[2].ToString());
                    w = int.Parse(ssary[3].ToString());
                    X1 = (int)((int.Parse(ssary[4].ToString()) + basex + LeftMargin) * unitsizeY);
                    Y1 = (int)((int.Parse(ssary[5].ToString()) + basey + TopMargin) * unitsizeT);
                    // The vertical length is scaled by unitsizeT, matching Y coordinates, and the
                    // line runs from Y1 to Y1 + i at the same X; it goes through the same
                    // DrawLinesX call as horizontal lines.
                    i = (int)(int.Parse(ssary[6].ToString()) * unitsizeT);
                    pdw.DrawLinesX(e, color, backcol, w, X1, Y1, X1, Y1 + i);
                }

                // 文字列描画
                if (wrk == "STRING")
                {
                    // STRING fields: 1 font, 2 color, 4 passed as w, 5 format, 9 and 10 frame, 11
                    // and 12 position, 13 and 14 size, 15 text; fields 3 and 6 to 8 are not read
                    // here.
                    p1=ssary[1].ToString();                             // フォント
                    color  = int.Parse(ssary[2].ToString());            // 文字色
                    w      = int.Parse(ssary[4].ToString());            // ＩＮＴＬ
                    frameW = int.Parse(ssary[9].ToString());            // 枠
                    frameH = int.Parse(ssary[10].ToString());           // 枠
                    sizeX  = (int)((int.Parse(ssary[11].ToString()) + basex + LeftMargin) * unitsizeY);     // Xポジション
                    sizeY  = (int)((int.Parse(ssary[12].ToString()) + basey + TopMargin) * unitsizeT);      // Yポジション
                    sizeW  = (int)(int.Parse(ssary[13].ToString()) * unitsizeY);        // 幅
                    sizeH  = (int)(int.Parse(ssary[14].ToString()) * unitsizeT);        // 高さ

                    datep = ssary[5].ToString();                //  フォーマット
                    wrk4  = ssary[15].ToString();

                    // Because a comma would split the CSV field, the format stores it as "^$^%";
                    // underscores are removed outright. Example: "#^$^%##0" becomes "#,##0" before
                    // conversion.
                    String ptn = "^$^%";
                    datep = datep.Replace(ptn,",");
                    datep = datep.Replace("_","");

                    // The format "G/標準" prints the text field unchanged.
                    if (datep == "G/標準")
                    {
                        text = wrk4;
                    }
                    else
                    {
                        // The text is tried as an int, then a double, then a DateTime, and the
                        // first that parses is formatted with the pattern that ExcelFormatToFormat
                        // builds, using "VALUE" for numbers and "DATE" for dates. Example: "12.5"
                        // fails the int test and is formatted as a double. Text that matches none
                        // of them prints as is.
                        if (int.TryParse(wrk4,out X1))
                        {
                            int ival = int.Parse(wrk4);
                            String iStr;
                            iStr = pft.ExcelFormatToFormat(datep,"VALUE");
                            text = ival.ToString(iStr);
                        }
                        else if (double.TryParse(wrk4,out dval))
                        {
                            String iStr2;
                            double dobj = double.Parse(wrk4);
                            iStr2 = pft.ExcelFormatToFormat(datep,"VALUE");
                            text = dobj.ToString(iStr2);
                        }
                        else if (DateTime.TryParse(wrk4,out dTime))
                        {
                            String iStr2 = pft.ExcelFormatToFormat(datep,"DATE");
                            text = System.DateTime.Parse(wrk4).ToString(iStr2);
                        }
                        else
                        {
                            text = wrk4;
                        }
                    }
                    // 文字列置き換え
                    text = text.Replace("$nl$", "\r\n");
                    // Together with the previous line, this turns the tokens $nl$, $cm$, $dq$ and
                    // $sq$ into a line break, a comma, a double quote and a single quote. That
                    // happens only after splitting and formatting, so they never split a field.
                    text = text.Replace("$cm$", ",");
                    text = text.Replace("$dq$", "\"");
                    text = text.Replace("$sq$", "'");
                    // A nonzero frame width draws through DrawStringBox, otherwise through
                    // DrawStringX, with the same arguments.
                    if (frameW != 0)
                    {
                        pdw.DrawStringBox(e,p1,color,w,frameW,frameH,sizeX,sizeY,sizeW,sizeH,text);
                    }
                    else
                    {
                        pdw.DrawStringX(e,p1,color,w,frameW,frameH,sizeX,sizeY,sizeW,sizeH,text);
                    }
                }
            }
            return(0);
        }
        /// <summary>
        /// バーコード描画
        /// </summary>
        /// <param name="e"></param>
        /// <param name="ss"></param>
        /// <param name="ssdat"></param>
        /// <param name="basex"></param>
        /// <param name="basey"></param>
        private void ObjectProcess(PrintPageEventArgs e,string[] ss,string[] ssdat,double basex,double basey)
        {
            int j;
            string s;
            int sizeX;
            int sizeY;
            //
            if (ss[2] == "1")
            {
                // When field 2 is "1" the OBJECT is a picture: field 1 is a 1-based field number
                // in the record, and that field holds the picture file name.
                j = int.Parse(ss[1].ToString());
                s= ssdat[j-1];
                // The name is joined to picturepath with one more backslash.
                s=picturepath + "\\"+ s ;
                // A missing file draws nothing and is not reported; either way the method returns
                // here without reaching the barcode code.
                if (System.IO.File.Exists(s))
                {
                    sizeX  = (int)((int.Parse(ss[7].ToString()) + basex + LeftMargin) * unitsizeY);
                    sizeY  = (int)((int.Parse(ss[8].ToString()) + basey + TopMargin) * unitsizeT);
                    int sizeW  = (int)(int.Parse(ss[9].ToString()) * unitsizeY);
                    int sizeH  = (int)(int.Parse(ss[10].ToString()) * unitsizeT);
                    pdw.DrawPicture(e,s,sizeX,sizeY,sizeW,sizeH);
                }
                return;
            }
            // Any other field 2 value treats the line as a barcode; the first 11 fields are copied
            // into pwrk, so the line needs at least 11 fields.
            string[] pwrk = new string[11];
            //
            for(int wrk=0;wrk<11;wrk++){
                pwrk[wrk]=ss[wrk];
            }
            // Only the cell offset is added to fields 7 and 8, truncated to int; LeftMargin,
            // TopMargin and the unit sizes are not applied in this method. Example: field 7 "30"
            // with basex 100.0 becomes "130".
            sizeX=(int)(int.Parse(ss[7].ToString()) + basex);
            sizeY=(int)(int.Parse(ss[8].ToString()) + basey);
            pwrk[7]=sizeX.ToString();
            pwrk[8]=sizeY.ToString();
            // The whole split record is passed along with the adjusted fields.
            pbc.BarcodeProcess(e,pwrk,ssdat);
        }
//        スペース設定
        private String genSpaceData(int num)
        {
            // Returns num spaces, or an empty string when num is zero or negative; SetData pads
            // data with it so that Substring stays inside the text.
            String kirr = "";
            for (int i = 0; i < num; i++)
            {
                kirr += " ";
            }
            return kirr;
        }
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="e"></param>
        /// <param name="func"></param>
        /// <param name="formfn"></param>
        /// <param name="datafn"></param>
        /// <param name="col"></param>
        /// <param name="gyo"></param>
        /// <param name="direct"></param>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        /// <returns></returns>
        private int SetData(PrintPageEventArgs e,string func,string formfn,string datafn,int col,int gyo,string direct,int xs,int ys,int xe,int ye)
        {
            string bf;
            int si=0;
            int so=0;
            string p1,wrk4;
            string[] ssary;
            double basex=0;
            double basey=0;
            int color;
            int backcol;
            int sizeX;
            int sizeY;
            int sizeW;
            int sizeH;
            int frameW;
            int frameH;
            String datep;
            int X;
            int zeroflg=0;
            String spaceData = "";
            double dval;
            DateTime dTime;
            int zeroketa, zeroi;
            Boolean devnull = false;
            String formname;

            // Records for page n start at (n-1)*col*gyo. If that is past the data, printing
            // restarts from record 0. One page holds col*gyo records.
            si=(pagenum-1)*col*gyo;   // 開始コラム番号
            if (!(datmax>si)) si=0;
            // One page covers records si to so - 1. Example: with col 2, gyo 3 and datmax 10, page
            // 2 gives si 6 and so 12, so records 6 to 9 print; page 3 gives si 12, which is not
            // below 10, so si becomes 0 and records 0 to 5 print again.
            so=si+col*gyo;            // 終了コラム番号

            // The loop runs on to datmax but skips every index at or past so, so at most col*gyo
            // records are drawn.
            for (int s = si; s < datmax; s++)          // データ
            {
                // 座標
                if (!(so>s))
                {
                    continue;
                }
                bf = datstr[s];
                string[] ss = bf.Split(new char[] { ','});

                formname = "";
                // The absolute record index is passed, and getZahyo reduces it modulo col*gyo to
                // the cell on this page.
                getZahyo(out basex,out basey,s,col,gyo,direct,xs,ys,xe,ye);

                // 固定データ
                if (func == "1" || func == "4")
                {
                    // For func "1" and "4", formfn is the form path itself.
                    formname = formfn;
                }
                else if (func=="2" || func == "3")
                {
                    // For func "2" and "3", formfn is a 1-based field number, and that field of
                    // the record names the form file under picturepath, so each record can use its
                    // own form. Other func values leave formname empty.
                    formname = picturepath + ss[int.Parse(formfn)-1];
                }
                // The form is reread for every record, which refills bfixstr and bvalstr before
                // each cell; the func argument decides whether DEFAULT-section lines are kept.
                ReadForm(func,formname);

                // The fixed items are drawn first, and the variable items are drawn after them.
                SetForm(e,basex,basey);

                // 可変データ
                bf = datstr[s];
                // Every field number in a VALUE spec counts from 1 into this split record.
                ssary = bf.Split(new char[] { ','});

                int cnt;
                String botton="", buf="", inbrace="";
                // Only VALUE, CALC and OBJECT lines are handled, and each handled line ends with
                // continue.
                for (cnt=0;cnt<bvcnt;cnt++)
                {
                    String tt = bvalstr[cnt];
                    String bg = tt;
                    string[] sbary;
                    sbary = bg.Split(new char[] { ',' });
                    if (sbary[0].ToString() == "VALUE")         // Ｖａｌｕｅ
                    {
                        p1 = sbary[1].ToString();           // フォント
                        color = int.Parse(sbary[2].ToString());
                        backcol = int.Parse(sbary[4].ToString());
                        datep = sbary[5].ToString();
                        frameW = int.Parse(sbary[9].ToString());
                        frameH = int.Parse(sbary[10].ToString());
                        sizeX = (int)((int.Parse(sbary[11].ToString()) + basex + LeftMargin) * unitsizeY);
                        sizeY = (int)((int.Parse(sbary[12].ToString()) + basey + TopMargin) * unitsizeT);
                        sizeW = (int)(int.Parse(sbary[13].ToString()) * unitsizeY);
                        sizeH = (int)(int.Parse(sbary[14].ToString()) * unitsizeT);
                        // si is reused here as the 1-based field number taken from field 15; the
                        // page range already lives in s and so, so changing si does not affect the
                        // loop. The per-line state is reset so nothing carries over from the
                        // previous VALUE line.
                        si = 0;
                        zeroflg = 0;
                        zeroketa = 0;
                        zeroi = 0;
                        devnull = false;
                        
                        spaceData = "";
                        wrk4 = "";
                        botton = "";

                        // A spec with both braces, such as n{...}, builds text from pieces of
                        // field n; a spec with "{" but no "}" leaves the text empty.
                        if (sbary[15].Contains("{"))
                        {
                            if (sbary[15].Contains("}"))
                            {
                                // The number before the first "{" is the field number.
                                si = int.Parse(sbary[15].Split('{')[0]);
                                botton = "";
                                inbrace = "";
                                buf = "";
                                int ai;
                                // Collects the characters between the first "{" and the first "}"
                                // after it.
                                for (ai = 0; ai < sbary[15].Length; ai++)
                                {
                                    if (sbary[15][ai] == '{')
                                        inbrace = "YES";
                                    else if (sbary[15][ai] == '}')
                                        break;
                                    else if (inbrace == "YES")
                                        buf += sbary[15][ai];
                                }


                                // The brace text is split on '+': a piece with "[" is a cut
                                // [start;length] from the field, and any other piece is literal
                                // text. Example: field 3 "ABCDEFG" with spec
                                // 3{[1;3]+$dq$-$dq$+[5;2]} yields "ABC", then "-", then "EF",
                                // giving "ABC-EF".
                                String[] stsm = buf.Split('+');
                                buf = "";
                                for (int cols = 0; cols < stsm.Length; cols++)
                                {
                                    if (stsm[cols].Contains("["))
                                    {
                                        // The brackets become spaces, which int.TryParse and
                                        // int.Parse accept around a number by default.
                                        stsm[cols] = stsm[cols].Replace('[', ' ');
                                        stsm[cols] = stsm[cols].Replace(']', ' ');
                                        String[] stsm2 = stsm[cols].Split(';');
                                        // Both parts must be integers; otherwise the message is
                                        // set and -1 is returned, which stops drawing the rest of
                                        // this page.
                                        if (int.TryParse(stsm2[0], out X) && int.TryParse(stsm2[1], out X)){ }
                                        else
                                        {
                                            main.errorCode = "";
                                            main.errorMessage = "&&data(n{...})の[n;m]データが数字ではありません。";
                                            return (-1);
                                        }
                                        int sstr1 = int.Parse(stsm2[0].Trim());
                                        // The start is given 1-based and turned into a 0-based
                                        // index.
                                        sstr1 -= 1;
                                        int sstr2 = int.Parse(stsm2[1].Trim());
                                        wrk4 = ssary[si - 1];
                                        // When the field is blank, the text built so far is kept
                                        // and the remaining pieces are skipped.
                                        if (wrk4.Trim().Length == 0) { wrk4 = buf; break; }
                                        
                                        // Fifty spaces are appended, so a cut may end up to 50
                                        // characters past the field's end; a cut ending further
                                        // out throws ArgumentOutOfRangeException.
                                        wrk4 += "                                                  ";
                                        buf += wrk4.Substring(sstr1, sstr2);
                                    }
                                    else
                                    {
                                        // Literal pieces have $dq$ removed, so quotes written
                                        // around them in the spec are dropped.
                                        stsm[cols] = stsm[cols].Replace("$dq$", "");
                                        buf += stsm[cols];
                                    }
                                    wrk4 = buf;
                                }
                            }
                        }
                        else if (sbary[15].Contains(";"))
                        {
                            // A spec with ";" and no braces has its mode chosen by the number of
                            // parts and by datep.
                            String[] st = sbary[15].Split(new char[] { ';' });
                            // With the format "BLOCK" and two parts, both parts must be integers;
                            // the first is the field number and the second is stored in zeroi.
                            if (datep == "BLOCK" && st.Length == 2)
                            {
                                if (int.TryParse(st[0], out X) && int.TryParse(st[1], out X))
                                    {}
                                else
                                {
                                    main.errorCode = "";
                                    main.errorMessage = "&textboxaの均等割付データが数字ではありません。";
                                    return(-1);
                                }
                                si = int.Parse(st[0]);          //ＮＯ
                                zeroi = int.Parse(st[1]);       //均等割り最大文字数
                            }
                            else if (st.Length == 3)        // zero表示
                            {
                                // Three integers n;start;length cut a piece from field n, with
                                // start counted from 1. Example: field 1 "ABCDEF" with spec 1;2;3
                                // gives "BCD".
                                if (int.TryParse(st[0], out X) && int.TryParse(st[1], out X) && int.TryParse(st[2], out X))
                                {
                                    si = int.Parse(st[0]);          //ＮＯ
                                    zeroflg = int.Parse(st[1]);     //整数部
                                    zeroketa = int.Parse(st[2]);    //小数部
                                }
                                else if (int.TryParse(st[0], out X) && !int.TryParse(st[1], out X) && !int.TryParse(st[2], out X))
                                {
                                    // A number followed by two non-numbers sets a prefix and a
                                    // suffix to wrap around field n. Example: 2;$dq$ --$dq$;$dq$--
                                    // $dq$ with field 2 "AB" gives " --AB-- ".
                                    devnull = true;
                                    botton = st[2];
                                    spaceData = st[1];
                                    si = int.Parse(st[0]);          //ＮＯ
                                }
                                else
                                {//データが数字でない時
                                    main.errorCode = "";
                                    main.errorMessage = "&dataの抜き出し指定データが数字ではありません。";
                                    return (-1);
                                }

                            }
                            else
                            {
                                // Any other ";" spec, such as two parts without "BLOCK" or four
                                // parts, sets the message and returns -1 without clearing
                                // errorCode.
                                main.errorMessage = "&dataまたは&textboxのデータ番号が数字ではありません。";
                                return (-1);
                            }
                        }
                        else
                        {
                            // With neither braces nor ";", the whole of field 15 must be a field
                            // number; a non-number throws FormatException.
                            si = int.Parse(sbary[15].ToString());
                        }

                        // １つのデータから指定で、別のデータをはめ込む
                        if (sbary[15].Contains("{"))
                        {
                            /*
                             &data(n{code})と&data(n{mycode + &quot;--&quot; + code})
                             の前まで処理済み
                             */
                        }
                        else if (devnull == true)
                        {
                            // MEMO [" --"+00+" "+data+"-- "]の形式にする
                            botton = botton.Replace("$dq$", "");      //"
                            botton = botton.Replace("$sq$", "");      //'
                            spaceData = spaceData.Replace("$dq$", "");//"
                            spaceData = spaceData.Replace("$sq$", "");//'
                            // An empty field prints nothing, so the prefix and suffix appear only
                            // around real data.
                            if (ssary[si - 1].ToString().Length == 0)
                                wrk4 = "";
                            else
                            { 
                            wrk4 = spaceData + ssary[si - 1].ToString() + botton;
                            }

                        }
                        else if (datep == "G/標準" || datep == "BLOCK")
                        {
                            // "G/標準" and "BLOCK" print the field text without number or date
                            // formatting.
                            wrk4 = ssary[si - 1].ToString();        // データ
                            // 開始位置　処理
                            if (zeroflg != 0)	//左からの切り取りデータ
                            {
                                // Padding by start plus length spaces keeps Substring inside the
                                // text however short the field is, and the result is trimmed.
                                // Example: "ABCDEF" with start 2 and length 3 is padded to 11
                                // characters and yields "BCD".
                                wrk4 = wrk4 + genSpaceData(zeroketa+zeroflg);
                                wrk4 = wrk4.Substring(zeroflg-1, zeroketa);
                                wrk4 = wrk4.Trim();
                            }

                        }
                        else
                        {
                            // Same format clean-up as in SetForm, but here the cut from a
                            // three-number spec is applied before the value is tried as a number
                            // or a date.
                            String ptn = "^$^%";
                            datep = datep.Replace(ptn, ",");     // カンマ替え
                            datep = datep.Replace("_", "");      // 「_」を空白に

                            wrk4 = ssary[si - 1].ToString();        // データ

                            if (zeroflg != 0)	//左からの切り取りデータ
                            {
                                wrk4 = wrk4 + genSpaceData(zeroketa + zeroflg);
                                wrk4 = wrk4.Substring(zeroflg - 1, zeroketa);
                                wrk4 = wrk4.Trim();
                            }
                            // Tried as an int, then a double, then a DateTime; text that matches
                            // none keeps its raw form.
                            if (int.TryParse(wrk4, out X))
                            {
                                int k = int.Parse(wrk4.ToString());
                                String iStr;
                                iStr = pft.ExcelFormatToFormat(datep, "VALUE");
                                wrk4 = k.ToString(iStr);
                            }
                            else if (double.TryParse(wrk4, out dval))
                            {
                                String iStr2;
                                double dobj = double.Parse(wrk4);
                                iStr2 = pft.ExcelFormatToFormat(datep, "VALUE");
                                wrk4 = dobj.ToString(iStr2);
                            }
                            else if (DateTime.TryParse(wrk4, out dTime))
                            {
                                String iStr2 = pft.ExcelFormatToFormat(datep, "DATE");
                                wrk4 = System.DateTime.Parse(wrk4).ToString(iStr2);
                            }
                        }
                        // 文字列置き換え
                        wrk4 = wrk4.Replace("$nl$", "\r\n");
                        // The escape tokens are turned back only after cutting and formatting, in
                        // every VALUE mode.
                        wrk4 = wrk4.Replace("$cm$", ",");
                        wrk4 = wrk4.Replace("$dq$", "\"");
                        wrk4 = wrk4.Replace("$sq$", "'");

                        // A nonzero frame width or the "BLOCK" format draws through DrawStringBox;
                        // everything else draws through DrawStringX.
                        if (frameW != 0)
                        {
                            pdw.DrawStringBox(e,p1,color,backcol,frameW,frameH,sizeX,sizeY,sizeW,sizeH,wrk4);
                        }
                        else if (datep == "BLOCK")
                        {
                            pdw.DrawStringBox(e, p1, color, backcol, frameW, frameH, sizeX, sizeY, sizeW, sizeH, wrk4);
                        }
                        else
                        {
                            pdw.DrawStringX(e,p1,color,backcol,frameW,frameH,sizeX,sizeY,sizeW,sizeH,wrk4);
                        }
                        continue;
                    }
                    if (sbary[0].ToString() == "CALC")         // Ｃａｌｃ
                    {
                        p1 = sbary[1].ToString();           // フォント
                        color = int.Parse(sbary[2].ToString());
                        backcol = int.Parse(sbary[4].ToString());
                        datep = sbary[5].ToString();
                        frameW = int.Parse(sbary[9].ToString());
                        frameH = int.Parse(sbary[10].ToString());
                        sizeX = (int)((int.Parse(sbary[11].ToString()) + basex + LeftMargin) * unitsizeY);
                        sizeY = (int)((int.Parse(sbary[12].ToString()) + basey + TopMargin) * unitsizeT);
                        sizeW = (int)(int.Parse(sbary[13].ToString()) * unitsizeY);
                        sizeH = (int)(int.Parse(sbary[14].ToString()) * unitsizeT);
                        wrk4 = "";
                        if (sbary[0].ToString() == "CALC")
                        {
                            // calcRetStr evaluates the expression in field 15 with the whole raw
                            // record line as its input.
                            wrk4 = scal.calcRetStr(sbary[15].ToString(), bf);
                        }

                        // CALC results are formatted only as an int or a double, and a result that
                        // is neither prints unchanged; escape tokens are not replaced in this
                        // branch.
                        if (datep != "G/標準" && datep != "BLOCK")
                        {
                            String ptn = "^$^%";
                            datep = datep.Replace(ptn, ",");     // カンマ替え
                            datep = datep.Replace("_", "");      // 「_」を空白に

                            if (int.TryParse(wrk4, out X))
                            {
                                int k = int.Parse(wrk4.ToString());
                                String iStr;
                                iStr = pft.ExcelFormatToFormat(datep, "VALUE");
                                wrk4 = k.ToString(iStr);
                            }
                            else if (double.TryParse(wrk4, out dval))
                            {
                                String iStr2;
                                double dobj = double.Parse(wrk4);
                                iStr2 = pft.ExcelFormatToFormat(datep, "VALUE");
                                wrk4 = dobj.ToString(iStr2);
                            }
                        }
                        if (frameW != 0)
                        {
                            pdw.DrawStringBox(e, p1, color, backcol, frameW, frameH, sizeX, sizeY, sizeW, sizeH, wrk4);
                        }
                        else if (datep == "BLOCK")
                        {
                            pdw.DrawStringBox(e, p1, color, backcol, frameW, frameH, sizeX, sizeY, sizeW, sizeH, wrk4);
                        }
                        else
                        {
                            pdw.DrawStringX(e, p1, color, backcol, frameW, frameH, sizeX, sizeY, sizeW, sizeH, wrk4);
                        }
                        continue;
                    }
                    if (sbary[0].ToString() == "OBJECT")       //  バーコード
                    {
                        // OBJECT lines go to ObjectProcess with the split record and this cell's
                        // origin.
                        ObjectProcess(e,sbary,ssary,basex,basey);
                        continue;
                    }
                }
            }
            return (0);
        }
        /// <summary>
        /// 入力データ
        /// </summary>
        /// <returns></returns>
        private int ReadData4(string datafn)
        {
            // A missing file returns -1 and leaves datstr and datmax untouched; PrintBlock then
            // sets datmax to 0 itself.
            if (!System.IO.File.Exists(datafn))
            { return(-1); }

            System.IO.StreamReader s = new System.IO.StreamReader(datafn, System.Text.Encoding.Default);
            String f=s.ReadLine();
            // A first read of null means the file has no lines, which also returns -1.
            if(s.EndOfStream == true && f == null)
            {
                s.Close();
                return(-1);
            }
            int i=0;
            // The first line is stored before the loop, so the loop condition only checks whether
            // it is empty.
            datstr[i] = f;
            i++;
            // An empty line ends the data and is not counted. datstr grows when the data has more
            // lines than it holds.
            while (f != null && f != "") {
               f = s.ReadLine();
               // A null read at end of file or an empty line is not counted, so datmax covers only
               // the records.
               if (f == null || f == "")
               {
                   datmax = i;
                   s.Close();
                   return (0);
               }
               // Example: when the 501st line arrives, i is 500 and datstr grows to 1000 entries.
               if (i == datstr.Length)
                   System.Array.Resize(ref datstr, i * 2);
               datstr[i] = f;
               i++;
            }
            // Reached only when the first line is itself empty; that line stays as record 0.
            datmax = i;
            s.Close();
            return (0);
        }
    }
}
