/*
 * Base user control whose helpers check text input (numeric form, date form, Shift_JIS width),
 * reset or inspect the controls placed directly on a tab page, and turn form values into SQL
 * parameter values. It also builds and removes a print work area of folders under a fixed temp
 * root, writes digit strings out as bytes, and reads name=value pairs from a comma list. No state
 * is kept between calls apart from the temp root field, so the helpers can be called in any order.
 * CreatePrintWorkArea and DeletePrintWorkArea leave all recursive folder work to CreateFolder and
 * DeleteFolder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TouitsuProg
{
    public class BaseControl : UserControl
    {
        /// <summary>
        /// Root of the print work area; CreatePrintWorkArea and DeletePrintWorkArea build and
        /// remove the sti subtree beneath it.
        /// </summary>
        private string windowstemp = @"c:\windows\temp";
        // 入力エラー時の登録確認メッセージ
        protected const string ALL_INPUT_ERROR_CHECK_MESSAGE = "入力エラーがあります。\r\n修正した上で実行してください。";

        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="moji">チェック項目文字列</param>
        /// <returns></returns>
        public static bool isNumeric(string moji)
        {
            // Accepts ASCII digits with one optional leading sign and at most one '.'; a second
            // '.' fails the digit test, and a sign or point with no digit is rejected. Full-width
            // digits are rejected. Empty returns false, and null throws NullReferenceException at
            // moji.Length.
            string keisan = "0123456789";
            // Set to 1 at the first '.', so a later '.' falls through to the digit test and fails;
            // for example "1.2.3" returns false at the second point.
            int nFuten = 0;
            if (moji == "")
            {
                return false;
            }
            else
            {
                for (int j = 0; j < moji.Length; j++)
                {
                    // A sign is skipped only at index 0, so "-5" passes while "5-" reaches the
                    // digit test and fails.
                    if ((j == 0) && (moji[j] == '-'))
                    {
                        continue;
                    }
                    else if ((j == 0) && (moji[j] == '+'))
                    {
                        continue;
                    }
                    else if ((nFuten == 0) && (moji[j] == '.'))
                    {
                        nFuten = 1; //小数点を見つけた
                    }
                    else if (keisan.IndexOf(moji[j]) == -1)
                    {
                        // Any other character, including a space or a second sign, ends the check
                        // at once.
                        return false;
                    }

                }
                return moji.IndexOfAny(keisan.ToCharArray()) != -1;
            }
        }


        /// <summary>
        /// 日付型かどうか調べる
        /// </summary>
        /// <param name="moji"></param>
        /// <returns></returns>
        public bool isDateTime(string moji)
        {
            DateTime dt;
            bool bStatus = true;
            // The provider is null, so the current culture is used. A one- or two-digit month and
            // day are both accepted, but a time part or a different field order makes
            // TryParseExact return false, and so does a null string. The parsed value in dt is
            // discarded; only success is reported.
            bStatus = DateTime.TryParseExact(moji, "yyyy/M/d", null, System.Globalization.DateTimeStyles.None, out dt);

            return bStatus;
        }


        /// <summary>
        /// カレンダーの表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void setCalendar(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 文字数チェック
        /// </summary>
        /// <param name="hankaku">全角文字が入るかどうかチェック文字列を設定</param>
        /// <returns></returns>
        public Boolean ZenkakuAll(string hankaku)
        {
            // 文字数を取得（改行は数えない）
            int iMojisu = hankaku.Replace("\r\n", "").Length;
            // バイト数をShift_JISエンコードした時のバイト数で取得
            int iBytessu = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(hankaku.Replace("\r\n", ""));

            // True when every character takes two Shift_JIS bytes: "あい" is 2 characters and 4
            // bytes, so true, while "aあ" is 2 characters and 3 bytes, so false. Only "\r\n" pairs
            // are removed, so a lone "\n" counts as a one-byte character and gives false. An empty
            // string gives 0 and 0 and returns true.
            if (iMojisu * 2 == iBytessu)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 半角文字数チェック
        /// </summary>
        /// <param name="hankaku">半角文字が入るかどうかチェック文字列を設定</param>
        /// <returns></returns>
        public bool HankakuAll(string hankaku)
        {
            //// 半角文字数
            int mojisu = hankaku.Replace("\r\n", "").Length;
            // Without line breaks, length equals byte count only when every character is a single
            // Shift_JIS byte. An empty string returns true.
            int bytesu = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(hankaku.Replace("\r\n", ""));

            // 文字数純粋チェック
            if (mojisu == bytesu)
            {
                // For example "abc" gives 3 characters and 3 bytes, while "aあ" gives 2 characters
                // and 3 bytes and falls to false.
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// クリア
        /// </summary>
        /// <param name="tab"></param>
        protected void ClearAll(System.Windows.Forms.TabPage tab)
        {
            // Only the tab's direct children are visited, so controls inside a panel or group box
            // on the tab keep their values. Types are compared by exact full name, so a class
            // derived from TextBox or another listed control is not cleared.
            foreach (System.Windows.Forms.Control ctrl in tab.Controls)
            {
                if (ctrl.GetType().FullName == "System.Windows.Forms.TextBox")
                {
                    ((System.Windows.Forms.TextBox)ctrl).Clear();
                }
                else if (ctrl.GetType().FullName == "System.Windows.Forms.ComboBox")
                {
                    ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex = -1;
                }
                else if (ctrl.GetType().FullName == "System.Windows.Forms.CheckBox")
                {
                    ((System.Windows.Forms.CheckBox)ctrl).Checked = false;
                }
                else if (ctrl.GetType().FullName == "System.Windows.Forms.RadioButton")
                {
                    ((System.Windows.Forms.RadioButton)ctrl).Checked = false;
                }
            }
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <param name="errorProvider"></param>
        /// <param name="ctrls"></param>
        /// <param name="ctrlType"></param>
        /// <returns></returns>
        protected bool CheckAllError(System.Windows.Forms.ErrorProvider errorProvider, System.Windows.Forms.Control.ControlCollection ctrls, string ctrlType)
        {
            // ctrlType is a full type name such as "System.Windows.Forms.TextBox". The first
            // direct child of exactly that type with non-empty ErrorProvider text makes the result
            // false; nested controls are not searched, and an empty collection returns true.
            foreach (System.Windows.Forms.Control ctrl in ctrls)
            {
                // 特定のコントロールタイプのエラー情報を保持しているかチェック
                if ((ctrl.GetType().FullName.Equals(ctrlType)
                    && errorProvider.GetError(ctrl).Length != 0))
                {
                    return false;
                }
            }
            return true;
        }

        protected void SetReturnKeyEventToTextBox(System.Windows.Forms.TabPage tab)
        {
            foreach (System.Windows.Forms.Control ctrl in tab.Controls)
            {
                if (ctrl.GetType().FullName == "System.Windows.Forms.TextBox")
                {
                    // Removing the handler before adding it keeps exactly one subscription per
                    // text box, so calling this method again for the same tab does not make the
                    // handler run twice per key.
                    ctrl.PreviewKeyDown -= new PreviewKeyDownEventHandler(textBox_PreviewKeyDown);
                    ctrl.PreviewKeyDown += new PreviewKeyDownEventHandler(textBox_PreviewKeyDown);
                }
            }
        }

        public void writeBinaryToFile(string fn, string s)
        {
            // FileMode.Create replaces any existing file of this name with an empty one.
            FileStream fs = new FileStream(fn, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);

            bw.BaseStream.Seek(0, SeekOrigin.Begin);
            // Each byte comes from three decimal digit characters, so "065255" yields the bytes 65
            // and 255; one or two characters left over beyond a multiple of three are ignored.
            int ln = s.Length / 3;
            try
            {
                for (int i = 0; i < ln; i++)
                {
                    char[] buf = new char[] { '0', '0', '0' };
                    s.CopyTo(i * 3, buf, 0, 3);

                    string a = buf[0].ToString() + buf[1].ToString() + buf[2].ToString();
                    // Convert.ToByte throws FormatException for non-digit text and
                    // OverflowException above 255, for example "256"; the file then keeps the
                    // bytes written before the failing group.
                    byte b = Convert.ToByte(a);

                    bw.Write(b);
                }
            }
            finally
            {
                // 各ストリーム（ リーダー・ライター）のクローズ。例外でも閉じる
                bw.Close();
                fs.Close();
            }
        }

        public bool prepareFormat(string fm, string fmfile, string picdic)
        {
            return true;
        }


        /// <summary>
        /// 印刷ワークエリアにフォルダを作る。既に存在していたらクリアする。
        /// </summary>
        public void CreateFolder(string tempDir)
        {
            // An empty path does nothing. An existing folder is emptied file by file and subfolder
            // by subfolder, then deleted and recreated, so the caller ends with an empty folder; a
            // missing folder is created along with any missing parents.
            if (tempDir != "")
            {
                if (Directory.Exists(tempDir))
                {
                    string[] s1 = Directory.GetFiles(tempDir);
                    foreach (string file in s1)
                    {
                        File.Delete(file);
                    }
                    s1 = Directory.GetDirectories(tempDir);
                    foreach (string dir in s1)
                    {
                        if (dir != "." && dir != "..")
                        {
                            DeleteFolder(dir);
                        }
                    }
                    // The loops above have already emptied the folder, so DeleteFolder only
                    // removes the folder itself before it is recreated.
                    DeleteFolder(tempDir);
                    Directory.CreateDirectory(tempDir);
                }
                else
                {
                    Directory.CreateDirectory(tempDir);
                }
            }
        }
        /// <summary>
        /// 指定されたフォルダと、下に在るフォルダもろともをクリアする。
        /// </summary>
        public void DeleteFolder(string tempDir)
        {
            // Works depth first: files at this level go first, then each subfolder through a
            // recursive call, so Directory.Delete, called without a recursive flag, only meets a
            // folder that is already empty. A missing folder or an empty path does nothing.
            if (tempDir != "")
            {
                if (Directory.Exists(tempDir))
                {
                    string[] s1 = Directory.GetFiles(tempDir);
                    foreach (string file in s1)
                    {
                        File.Delete(file);
                    }
                    s1 = Directory.GetDirectories(tempDir);
                    foreach (string dir in s1)
                    {
                        if (dir != "." && dir != "..")
                        {
                            DeleteFolder(dir);
                        }
                    }
                    Directory.Delete(tempDir);
                }
            }
        }

        public void CreatePrintWorkArea()
        {
            if (!Directory.Exists(windowstemp))
            {
                Directory.CreateDirectory(windowstemp);
            }
            // Each of the three subfolders is emptied or created under sti;
            // Directory.CreateDirectory creates sti itself on the first call if it is not there
            // yet.
            CreateFolder(windowstemp + @"\sti\pic");
            CreateFolder(windowstemp + @"\sti\fmt");
            CreateFolder(windowstemp + @"\sti\dat");
        }

        /// <summary>
        /// Marks the box losing the active state gray and the one gaining it lime; either argument
        /// may be null to skip that side. Refresh repaints at once, so the color change shows even
        /// if the caller keeps the UI thread busy afterwards.
        /// </summary>
        public void changeStatusDisplay(TextBox oldtx, TextBox newtx)
        {
            if (oldtx != null)
            {
                oldtx.BackColor = Color.LightGray;
                oldtx.Refresh();
            }
            if (newtx != null)
            {
                newtx.BackColor = Color.Lime;
                newtx.Refresh();
            }
        }

        public void DeletePrintWorkArea()
        {
            // Removes the whole sti tree built by CreatePrintWorkArea and leaves the temp root in
            // place.
            DeleteFolder(windowstemp + @"\sti");
        }
        /// <summary>
        /// フォーカスが注文入力のテキストボックスまたはボタンにある時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Juchunyuryoku_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (sender.GetType().FullName == "System.Windows.Forms.TextBox")
            {
            }
            else if (sender.GetType().FullName == "System.Windows.Forms.Button")
            {

                return;
            }
        }


        /// <summary>
        /// フォーカスがボタンにある時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (sender.GetType().FullName == "System.Windows.Forms.TextBox")
            {
            }
            else if (sender.GetType().FullName == "System.Windows.Forms.Button")
            {
                // このイベントを許可しない
                return;
            }
        }

        /// <summary>
        /// フォーカスがテキストボックスにある時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (sender.GetType().FullName == "System.Windows.Forms.TextBox")
            {
            }
            else if (sender.GetType().FullName == "System.Windows.Forms.Button")
            {
                return;
            }
        }

        #region SQL文 DBNULLチェック用
        /// <summary>
        ///  object型の値がnull又は""だった場合、0を返す
        ///  基本的にはint型用でしかいじっていないので、他の型ではどうなるか未知...
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected object NullZero(object param)
        {
            // A value counts as missing when its text form is empty, so null and "" both give a
            // boxed int 0; other values, including " " and non-numeric text, are returned
            // unchanged.
            if (param == null || param.ToString().Length == 0)
            {
                return 0;
            }
            return param;
        }

        /// <summary>
        ///  object型の値がnull又は""だった場合、DBNull.Valueを返す
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected object NullCheck(object param)
        {
            if (param == null || param.ToString().Length == 0)
            {
                // DBNull.Value makes a SqlParameter send SQL NULL.
                return DBNull.Value;
            }
            return param;
        }

        /// <summary>
        /// DateTime型のNULLチェック
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected object DateTimeNullCheck(object param)
        {
            if (param == null || param.ToString().Length == 0)
            {
                return DBNull.Value;
            }

            // DateTime.Parse uses the current culture and throws FormatException for text that is
            // not a date; whitespace-only text reaches this line because only length zero is
            // tested above.
            return DateTime.Parse(param.ToString());
        }

        /// <summary>
        /// INT型のNULLチェック
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected object IntNullCheck(object param)
        { 
            if (param == null || param.ToString().Length == 0)
            {
                return DBNull.Value;
            }
            // Int32.Parse accepts only whole numbers: "12" gives 12, while "1.5" throws
            // FormatException and "3000000000" throws OverflowException.
            return Int32.Parse(param.ToString());
        }

        /// <summary>
        /// REAL型のNULLチェック
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected object RealNullCheck(object param)
        {
            if (param == null || param.ToString().Length == 0)
            {
                return DBNull.Value;
            }

            // Single.Parse returns a float, so digits beyond about seven significant places are
            // rounded.
            return Single.Parse(param.ToString());
        }

        /// <summary>
        /// MONEY型のNULLチェック
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        protected object MoneyNullCheck(object param)
        {
            if (param == null || param.ToString().Length == 0)
            {
                return DBNull.Value;
            }

            // Decimal.Parse keeps the exact decimal digits of the text, for example "1234.50"
            // stays 1234.50, and throws on non-numeric text.
            return Decimal.Parse(param.ToString());
        }

        #endregion

        /// <summary>
        /// 級別毎のパラメータ取得用
        /// </summary>
        /// <param name="buf">取得文字列</param>
        /// <param name="target">取得対象文字列①「=」を含む文字列を設定</param>
        /// <returns></returns>
        public string getParamValue(string buf, string target)
        {
            // buf is a comma-separated list of name=value pairs; "A=1,B=2" with target "B" returns
            // "2". The first segment beginning with target followed by '=' wins. An empty buf or no
            // match returns "".
            if (buf.Length == 0)
            {
                return "";
            }
            // Splitting on every comma means a value cannot itself hold a comma; with "A=1,2",
            // target "A" gives "1".
            string[] valueListBuf = buf.Split(',');
            foreach (string valueBuf in valueListBuf)
            {
                // Ordinal comparison is case-sensitive, so target "b" does not match "B=2".
                if (!valueBuf.StartsWith(target + '=', StringComparison.Ordinal))
                {
                    continue;
                }
                // The value starts at target.Length + 1, just after target and '='.
                string value = valueBuf.Substring(target.Length + 1, valueBuf.Length - (target.Length + 1));
                return value;
            }
            return "";
        }

    }
}
