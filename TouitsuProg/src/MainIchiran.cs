/*
 * Part of the main form that manages an editable list in OutputListView, whose rows follow one of
 * two layouts chosen by the header radio buttons: 20 columns for header rows or 14 for detail
 * rows. Choosing a layout rebuilds the columns and loads the matching list file. The add and
 * copy-edit buttons open a dialog for one row and insert the result below the checked row.
 * MirrorsvItems then copies every row into SaveListView as a comma-joined line and rewrites the
 * file. CheckGoukeiSub separately walks the screenrecords array and reports which record groups
 * have totals that differ from the sums of their lines.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TouitsuProg
{
    /// <summary>
    /// 画面連動
    /// </summary>
    public partial class Main : BaseForm
    {
        /// <summary>
        /// Read by CheckGoukeiSub for its first arraynumber entries; element 0 must exist before
        /// that method runs.
        /// </summary>
        static screenrecord[] screenrecords = null;
        static string strDataFile = "";
        static string strFormatFile = "";
        static string strPictureDirectory = "";
        static string strPrintername = "";
        static string strPrintPapersize = "";
        static string[] youshikiteigi = new string[2000];
        // 現在の位置を中央に寄せる最小数
        private static int InViewTopPosition = 0;
        // 上下にあと何行空白としておきたいか
        private static int InViewHeight = 0;
        // 現在の位置を中央に寄せる最小数
        private static int OutViewTopPosition = 0;
        // 上下にあと何行空白としておきたいか
        private static int OutViewHeight = 0;
       
        /// <summary>
        /// 編集複写ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GyoCopyHenshuButton_Click(object sender, EventArgs e)
        {
            //表示・非表示設定
            if (HeaderRadioButton.Checked || HeaderAutoRadioButton.Checked)
            {

                // Header layout: the dialog carries the first ten columns, and columns 10 to 19
                // have no dialog field.
                W6001Tokuisaki frm = new W6001Tokuisaki();
                ListView outputlist = OutputListView;

                //複写編集の対象が選択されているかチェック
                if (outputlist.CheckedItems.Count == 0)
                {
                    MessageBox.Show("編集元の行にチェックを入れてください。");
                    return;
                }

                //編集元のリストの値を編集サブ画面にセットします
                frm.GroupKubunTextBox.Text = outputlist.CheckedItems[0].SubItems[0].Text;
                // Only the first checked row in list order is copied into the dialog; other
                // checked rows are ignored.
                frm.ShameiTextBox.Text = outputlist.CheckedItems[0].SubItems[1].Text;
                frm.TenmeiTextBox.Text = outputlist.CheckedItems[0].SubItems[2].Text;
                frm.ShaMiseCodeTextBox.Text = outputlist.CheckedItems[0].SubItems[3].Text;
                frm.BunruiTextBox.Text = outputlist.CheckedItems[0].SubItems[4].Text;
                frm.DenpyoKubunTextBox.Text = outputlist.CheckedItems[0].SubItems[5].Text;
                frm.TorihikisakiCodeTextBox.Text = outputlist.CheckedItems[0].SubItems[6].Text;
                frm.TorihikisakiMei1TextBox.Text = outputlist.CheckedItems[0].SubItems[7].Text;
                frm.TorihikisakiMei2TextBox.Text = outputlist.CheckedItems[0].SubItems[8].Text;
                frm.BinTextBox.Text = outputlist.CheckedItems[0].SubItems[9].Text;

                // On any result other than OK, the list and the file stay as they were.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The new row goes right below the source row. With rows 0, 1 and 2 and row 0
                    // checked, a blank row 3 is appended and the loop copies 2 into 3, 1 into 2
                    // and 0 into 1. Row 1 is then overwritten with the dialog values, so the
                    // source stays at 0 and the old rows move to 2 and 3.
                    int outnum = outputlist.CheckedItems[0].Index;
                    // The appended row needs all 20 subitems before the shift loop indexes them;
                    // rows loaded by IchiranRadioButton_CheckedChanged also have 20 in this
                    // layout.
                    ListViewItem lvitem = outputlist.Items.Add("");
                    for (int j = 1; j < 20; j++)
                    {
                        lvitem.SubItems.Add("");
                    }

                    //編集の対象行より下の行を一段下にずらす
                    for (int k = outputlist.Items.Count - 1; outnum < k; k--)
                    {
                        // Only text is moved, not the Checked flag, so check marks stay on their
                        // old indexes until all are cleared below.
                        for (int j = 0; j < 20; j++)
                        {
                            outputlist.Items[k].SubItems[j].Text = outputlist.Items[k - 1].SubItems[j].Text;
                        }
                    }

                    //編集した値を画面にセット（下にずらして空けた行）
                    outputlist.Items[(outnum + 1)].SubItems[0].Text = frm.GroupKubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[1].Text = frm.ShameiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[2].Text = frm.TenmeiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[3].Text = frm.ShaMiseCodeTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[4].Text = frm.BunruiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[5].Text = frm.DenpyoKubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[6].Text = frm.TorihikisakiCodeTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[7].Text = frm.TorihikisakiMei1TextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[8].Text = frm.TorihikisakiMei2TextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[9].Text = frm.BinTextBox.Text;
                    // Columns 10 to 19 of the new row still hold the source row's values from the
                    // shift, so they are blanked.
                    for (int k = 0; k < 10; k++)
                    {
                        outputlist.Items[(outnum + 1)].SubItems[10 + k].Text = "";
                    }

                    //チェックボックスの全クリア
                    for (int k = 0; k < outputlist.Items.Count; k++)
                    {
                        // Every check is cleared because the shift left the marks on indexes that
                        // now hold different rows.
                        outputlist.Items[k].Checked = false;
                    }
                    // Writes the edited list to the file right away.
                    MirrorsvItems();

                    MessageBox.Show("複写編集しました。");
                }
            }

            //表示・非表示設定
            else
            {

                // Detail layout: the dialog covers ten of the 14 columns. Indexes 6, 7, 11 and 13
                // (quantity, corrected quantity, cost amount and sales amount by the column
                // headings) are not read from the row.
                W6002Shohin frm = new W6002Shohin();
                ListView outputlist = OutputListView;

                //複写編集の対象が選択されているかチェック
                if (outputlist.CheckedItems.Count == 0)
                {
                    MessageBox.Show("編集元の行にチェックを入れてください。");
                    return;
                }

                //編集元のリストの値を編集サブ画面にセットします
                frm.GroupKubunTextBox.Text = outputlist.CheckedItems[0].SubItems[0].Text;
                frm.ShohinNameTextBox.Text = outputlist.CheckedItems[0].SubItems[1].Text;
                frm.ShohinCodeTextBox.Text = outputlist.CheckedItems[0].SubItems[2].Text;
                frm.IrisuTextBox.Text = outputlist.CheckedItems[0].SubItems[3].Text;
                frm.CaseTextBox.Text = outputlist.CheckedItems[0].SubItems[4].Text;
                frm.TaniTextBox.Text = outputlist.CheckedItems[0].SubItems[5].Text;
                frm.HikiaiTextBox.Text = outputlist.CheckedItems[0].SubItems[8].Text;
                frm.KubunTextBox.Text = outputlist.CheckedItems[0].SubItems[9].Text;
                frm.GentankaTextBox.Text = outputlist.CheckedItems[0].SubItems[10].Text;
                frm.UritankaTextBox.Text = outputlist.CheckedItems[0].SubItems[12].Text;


                if (frm.ShowDialog() == DialogResult.OK)
                {
                    int outnum = outputlist.CheckedItems[0].Index;
                    ListViewItem lvitem = outputlist.Items.Add("");
                    // 14 subitems match the detail column count set when the layout was chosen.
                    for (int j = 1; j < 14; j++)
                    {
                        lvitem.SubItems.Add("");
                    }

                    //編集の対象行より下の行を一段下にずらす
                    for (int k = outputlist.Items.Count - 1; outnum < k; k--)
                    {
                        for (int j = 0; j < 14; j++)
                        {
                            outputlist.Items[k].SubItems[j].Text = outputlist.Items[k - 1].SubItems[j].Text;
                        }
                    }

                    //編集した値を画面にセット（下にずらして空けた行）
                    outputlist.Items[(outnum + 1)].SubItems[0].Text = frm.GroupKubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[1].Text = frm.ShohinNameTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[2].Text = frm.ShohinCodeTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[3].Text = frm.IrisuTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[4].Text = frm.CaseTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[5].Text = frm.TaniTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[8].Text = frm.HikiaiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[9].Text = frm.KubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[10].Text = frm.GentankaTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[12].Text = frm.UritankaTextBox.Text;
                    // The four columns without a dialog field are blanked instead of keeping the
                    // values copied down from the source row.
                    outputlist.Items[(outnum + 1)].SubItems[6].Text = "";
                    outputlist.Items[(outnum + 1)].SubItems[7].Text = "";
                    outputlist.Items[(outnum + 1)].SubItems[11].Text = "";
                    outputlist.Items[(outnum + 1)].SubItems[13].Text = "";

                    //チェックボックスの全クリア
                    for (int k = 0; k < outputlist.Items.Count; k++)
                    {
                        outputlist.Items[k].Checked = false;
                    }
                    MirrorsvItems();

                    MessageBox.Show("複写編集しました。");
                }
            }

        }

        private void GyoTsuikaButton_Click(object sender, EventArgs e)
        {
            //表示・非表示の設定
            if (HeaderRadioButton.Checked || HeaderAutoRadioButton.Checked)
            {

                // Adding starts from an empty dialog rather than from a copied row.
                W6001Tokuisaki frm = new W6001Tokuisaki();
                ListView outputlist = OutputListView;

                //編集の値が空の状態で表示させる
                frm.GroupKubunTextBox.Text = "";
                frm.ShameiTextBox.Text = "";
                frm.TenmeiTextBox.Text = "";
                frm.ShaMiseCodeTextBox.Text = "";
                frm.BunruiTextBox.Text = "";
                frm.DenpyoKubunTextBox.Text = "";
                frm.TorihikisakiCodeTextBox.Text = "";
                frm.TorihikisakiMei1TextBox.Text = "";
                frm.TorihikisakiMei2TextBox.Text = "";
                frm.BinTextBox.Text = "";

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Without a checked row the new row goes at the end: outnum is the last index,
                    // so after the append only the new last row is copied into, then overwritten.
                    // On an empty list outnum is -1, the shift is skipped and row 0 receives the
                    // values.
                    int outnum = outputlist.Items.Count - 1;
                    if (outputlist.CheckedItems.Count != 0)
                    {
                        // With a checked row, the new one goes directly below the first checked
                        // row, as in copy-edit.
                        outnum = outputlist.CheckedItems[0].Index;
                    }

                    ListViewItem lvitem = outputlist.Items.Add("");
                    for (int j = 1; j < 20; j++)
                    {
                        lvitem.SubItems.Add("");
                    }

                    //編集の対象行より下の行を一段下にずらす
                    if (outnum >= 0)
                    {
                        for (int k = outputlist.Items.Count - 1; outnum < k; k--)
                        {
                            for (int j = 0; j < 20; j++)
                            {
                                outputlist.Items[k].SubItems[j].Text = outputlist.Items[k - 1].SubItems[j].Text;
                            }
                        }
                    }

                    outputlist.Items[(outnum + 1)].SubItems[0].Text = frm.GroupKubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[1].Text = frm.ShameiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[2].Text = frm.TenmeiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[3].Text = frm.ShaMiseCodeTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[4].Text = frm.BunruiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[5].Text = frm.DenpyoKubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[6].Text = frm.TorihikisakiCodeTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[7].Text = frm.TorihikisakiMei1TextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[8].Text = frm.TorihikisakiMei2TextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[9].Text = frm.BinTextBox.Text;
                    // Columns 10 to 19 may hold values copied down by the shift, so they are
                    // blanked.
                    for (int k = 0; k < 10; k++)
                    {
                        outputlist.Items[(outnum + 1)].SubItems[10 + k].Text = "";
                    }

                    //チェックボックスの全クリア
                    for (int k = 0; k < outputlist.Items.Count; k++)
                    {
                        outputlist.Items[k].Checked = false;
                    }
                    MirrorsvItems();

                    MessageBox.Show("追加しました。");
                }
            }

            //表示・非表示の設定
            else
            {
                //編集対象のサブ画面
                W6002Shohin frm = new W6002Shohin();
                //編集対象のリスト
                ListView outputlist = OutputListView;

                //編集の値が空の状態で表示させる
                frm.GroupKubunTextBox.Text = "";
                frm.ShohinNameTextBox.Text = "";
                frm.ShohinCodeTextBox.Text = "";
                frm.IrisuTextBox.Text = "";
                frm.CaseTextBox.Text = "";
                frm.TaniTextBox.Text = "";
                frm.HikiaiTextBox.Text = "";
                frm.KubunTextBox.Text = "";
                frm.GentankaTextBox.Text = "";
                frm.UritankaTextBox.Text = "";

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    int outnum = outputlist.Items.Count - 1;
                    if (outputlist.CheckedItems.Count != 0)
                    {
                        outnum = outputlist.CheckedItems[0].Index;
                    }

                    ListViewItem lvitem = outputlist.Items.Add("");
                    for (int j = 1; j < 14; j++)
                    {
                        lvitem.SubItems.Add("");
                    }

                    //編集の対象行より下の行を一段下にずらす
                    if (outnum >= 0)
                    {
                        for (int k = outputlist.Items.Count - 1; outnum < k; k--)
                        {
                            for (int j = 0; j < 14; j++)
                            {
                                outputlist.Items[k].SubItems[j].Text = outputlist.Items[k - 1].SubItems[j].Text;
                            }
                        }
                    }

                    outputlist.Items[(outnum + 1)].SubItems[0].Text = frm.GroupKubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[1].Text = frm.ShohinNameTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[2].Text = frm.ShohinCodeTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[3].Text = frm.IrisuTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[4].Text = frm.CaseTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[5].Text = frm.TaniTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[8].Text = frm.HikiaiTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[9].Text = frm.KubunTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[10].Text = frm.GentankaTextBox.Text;
                    outputlist.Items[(outnum + 1)].SubItems[12].Text = frm.UritankaTextBox.Text;
                    // These four columns have no dialog field and may hold text copied down by the
                    // shift, so they are cleared.
                    outputlist.Items[(outnum + 1)].SubItems[6].Text = "";
                    outputlist.Items[(outnum + 1)].SubItems[7].Text = "";
                    outputlist.Items[(outnum + 1)].SubItems[11].Text = "";
                    outputlist.Items[(outnum + 1)].SubItems[13].Text = "";

                    //チェックボックスの全クリア
                    for (int k = 0; k < outputlist.Items.Count; k++)
                    {
                        outputlist.Items[k].Checked = false;
                    }
                    MirrorsvItems();

                    MessageBox.Show("追加しました。");
                }
            }
        }

        // 一覧の種類（ヘッダーか明細か）の一覧ファイル
        private string IchiranFileName()
        {
            // Either header radio button selects the header file; any other state selects the
            // detail file.
            if (HeaderRadioButton.Checked || HeaderAutoRadioButton.Checked)
                return dataDir + "\\" + HEADER_ICHIRAN_FILE;
            return dataDir + "\\" + MEISAI_ICHIRAN_FILE;
        }

        /// <summary>
        /// 一覧の種類を選んだら、その一覧ファイル（1行目は見出し行）を OutputListView と SaveListView に読む。
        /// ヘッダーは20列、明細は14列。
        /// </summary>
        private void IchiranRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being set;
            // returning on the cleared one makes the reload run once per switch.
            if (!((RadioButton)sender).Checked)
                return;
            // Split on commas, the header string gives 20 names, the last ten empty, and the
            // detail string gives 14; these counts fix the subitem count of every loaded row.
            string midashi = "グループ区分,社名,店名,社店コード,分類,伝票区分,取引先コード,取引先名1,取引先名2,便,,,,,,,,,,";
            if (!(HeaderRadioButton.Checked || HeaderAutoRadioButton.Checked))
                midashi = "グループ区分,商品名,商品コード,入数,ケース,単位,数量,訂正後数量,引合,区分,原単価,原価金額,売単価,売価金額";
            string[] columns = midashi.Split(',');
            // Items, columns and the saved copy are cleared before loading, so a missing file
            // leaves an empty list with the new columns.
            OutputListView.Items.Clear();
            OutputListView.Columns.Clear();
            SaveListView.Items.Clear();
            foreach (string column in columns)
                OutputListView.Columns.Add(column, 80);
            string fn = IchiranFileName();
            if (!File.Exists(fn))
                return;
            // Encoding.Default is the same encoding MirrorsvItems writes with, so saved text reads
            // back unchanged.
            string[] lines = File.ReadAllLines(fn, Encoding.Default);
            // Index 0 is the heading line and is skipped; empty lines are skipped too.
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length == 0)
                    continue;
                string[] cols = lines[i].Split(',');
                ListViewItem item = OutputListView.Items.Add(cols[0]);
                // Short lines are padded with empty cells, so every row has exactly as many
                // subitems as there are columns; fields beyond the column count do not reach
                // OutputListView, though SaveListView keeps the whole raw line.
                for (int j = 1; j < columns.Length; j++)
                    item.SubItems.Add(j < cols.Length ? cols[j] : "");
                SaveListView.Items.Add(lines[i]);
            }
        }

        /// <summary>
        /// SaveListView を OutputListView に合わせ（1行を CSV 1行で SubItems[0] に）、
        /// 今の種類の一覧ファイルを InitScreen と同じ形で書く。
        /// </summary>
        private void MirrorsvItems()
        {
            // SaveListView is rebuilt from scratch so it holds exactly one line per OutputListView
            // row, in the same order.
            SaveListView.Items.Clear();
            foreach (ListViewItem item in OutputListView.Items)
            {
                string[] cols = new string[item.SubItems.Count];
                for (int j = 0; j < cols.Length; j++)
                    cols[j] = item.SubItems[j].Text;
                // Cells are joined with commas and no quoting, matching the plain Split(',') used
                // when loading.
                SaveListView.Items.Add(string.Join(",", cols));
            }
            // With append false the file is overwritten: the heading line comes from head, then
            // one line per row.
            StreamWriter streamWriter = new StreamWriter(IchiranFileName(), false, Encoding.Default);
            streamWriter.WriteLine(head);
            for (int i = 0; i < SaveListView.Items.Count; i++)
                streamWriter.WriteLine(SaveListView.Items[i].SubItems[0].Text);
            streamWriter.Close();
        }

        /// <summary>
        /// Groups are numbered from 1 in gyoukazu, so a result of " 2 5" means groups 2 and 5
        /// failed; an empty string means every group matched.
        /// </summary>
        private string CheckGoukeiSub()
        {
            /*     見出しデータの金額とか数量が合っているかチェックする
                   金額チェック
                   数量チェック
                   返り値−＞何行目でエラーが起きたか、スペースで区切って出力する
            */


            int gyoukazu = 1; //行数チェック用
            // gyoukazu2 counts the records added to the current group; when it reaches ShohinGyo
            // the group is closed even if the slip number is unchanged.
            int gyoukazu2 = 0; //行数チェック用
            string kazu = "";

            int iTeiseigoGenkakingakuGoukei = 0;
            int iTeiseigoBaikakingakuGoukei = 0;
            decimal iTeiseigoSuryoGoukei = 0;
            decimal iTeiseigoSuryo = 0;

            int iGenkakingakuGoukei = 0;
            int iBaikakingakuGoukei = 0;
            decimal iSuryoGoukei = 0;
            int iGenkakingaku = 0;
            int iBaikakingaku = 0;
            decimal iSuryo = 0;

            // Blank or whitespace-only fields count as zero. Any other text must parse as a
            // number, or int.Parse and decimal.Parse throw FormatException. The first group's
            // totals are read here because at i = 0 the slip number matches and gyoukazu2 is 0, so
            // the loop breaks there only if ShohinGyo is 0.
            if (screenrecords[0].GenkakingakuGoukei.Trim().Length != 0)
                iGenkakingakuGoukei = int.Parse(screenrecords[0].GenkakingakuGoukei);
            if (screenrecords[0].BaikakingakuGoukei.Trim().Length != 0)
                iBaikakingakuGoukei = int.Parse(screenrecords[0].BaikakingakuGoukei);
            if (screenrecords[0].SuryoGoukei.Trim().Length != 0)
                iSuryoGoukei = decimal.Parse(screenrecords[0].SuryoGoukei);
            if (screenrecords[0].TeiseigoGenkakingakuGoukei.Trim().Length != 0)
                iTeiseigoGenkakingakuGoukei = int.Parse(screenrecords[0].TeiseigoGenkakingakuGoukei);
            if (screenrecords[0].TeiseigoBaikakingakuGoukei.Trim().Length != 0)
                iTeiseigoBaikakingakuGoukei = int.Parse(screenrecords[0].TeiseigoBaikakingakuGoukei);
            if (screenrecords[0].TeiseigoSuryoGoukei.Trim().Length != 0)
                iTeiseigoSuryoGoukei = decimal.Parse(screenrecords[0].TeiseigoSuryoGoukei);

            // tyuumon holds the slip number of record i, and CheckTyuumon that of the group being
            // summed.
            string tyuumon = screenrecords[0].DenpyoKanriNo;
            string CheckTyuumon = screenrecords[0].DenpyoKanriNo;
            // With ShohinGyo 10 and 25 records sharing one slip number, the groups are records 0
            // to 9, 10 to 19 and 20 to 24, checked at i = 10, at i = 20 and after the loop. If a
            // new slip number appears at i = 4, records 0 to 3 form group 1 and counting restarts
            // at record 4.
            for (int i = 0; i < arraynumber; i++)
            {
                tyuumon = screenrecords[i].DenpyoKanriNo;
                if (tyuumon != CheckTyuumon || ShohinGyo == gyoukazu2) //伝票管理No以外で見出しデータが有り、品目が１０行おきに出る場合
                {
                    CheckTyuumon = tyuumon;
                    // The finished group is checked before its sums are reset and before record i
                    // is added, because record i already belongs to the next group. When the
                    // corrected quantity sum is zero, the original cost, sales and quantity totals
                    // are used. Otherwise the cost and sales sums are compared with the corrected
                    // totals, and the corrected quantity sum with the corrected quantity total.
                    // Quantities are summed and compared as decimals, so 0.1 + 0.2 equals a total of 0.3.
                    if ((iTeiseigoSuryo == 0 && (iGenkakingaku != iGenkakingakuGoukei || iBaikakingaku != iBaikakingakuGoukei || iSuryo != iSuryoGoukei))
                        || (iTeiseigoSuryo != 0 && (iGenkakingaku != iTeiseigoGenkakingakuGoukei || iBaikakingaku != iTeiseigoBaikakingakuGoukei || iTeiseigoSuryo != iTeiseigoSuryoGoukei)))
                    {
                        // For example, lines with cost 100 and 200, no corrected quantities and a
                        // cost total of 350 give 300 against 350, so this group's number is
                        // appended.
                        kazu = kazu + " " + gyoukazu.ToString();
                    }
                    gyoukazu2 = 0;
                    iTeiseigoSuryo = 0;

                    iGenkakingaku = 0;
                    iBaikakingaku = 0;
                    iSuryo = 0;

                    iTeiseigoGenkakingakuGoukei = 0;
                    iTeiseigoBaikakingakuGoukei = 0;
                    iTeiseigoSuryoGoukei = 0;
                    iGenkakingakuGoukei = 0;
                    iBaikakingakuGoukei = 0;
                    iSuryoGoukei = 0;

                    if (screenrecords[i].GenkakingakuGoukei.Trim().Length != 0)
                        iGenkakingakuGoukei = int.Parse(screenrecords[i].GenkakingakuGoukei);
                    if (screenrecords[i].BaikakingakuGoukei.Trim().Length != 0)
                        iBaikakingakuGoukei = int.Parse(screenrecords[i].BaikakingakuGoukei);
                    if (screenrecords[i].SuryoGoukei.Trim().Length != 0)
                        iSuryoGoukei = decimal.Parse(screenrecords[i].SuryoGoukei);

                    if (screenrecords[i].TeiseigoGenkakingakuGoukei.Trim().Length != 0)
                        iTeiseigoGenkakingakuGoukei = int.Parse(screenrecords[i].TeiseigoGenkakingakuGoukei);
                    if (screenrecords[i].TeiseigoBaikakingakuGoukei.Trim().Length != 0)
                        iTeiseigoBaikakingakuGoukei = int.Parse(screenrecords[i].TeiseigoBaikakingakuGoukei);
                    if (screenrecords[i].TeiseigoSuryoGoukei.Trim().Length != 0)
                        iTeiseigoSuryoGoukei = decimal.Parse(screenrecords[i].TeiseigoSuryoGoukei);
                    // The group number advances only here, after the check, so the number appended
                    // above is the one that was current while that group's lines were summed.
                    gyoukazu++;
                }
                // These lines run for every record, including the one that just opened a new
                // group, so that record becomes the first line of the new sums and gyoukazu2
                // becomes 1. Amount fields are parsed as int, so a fractional amount throws
                // FormatException.
                if (screenrecords[i].Genkakingaku.Trim().Length != 0) iGenkakingaku = iGenkakingaku + int.Parse(screenrecords[i].Genkakingaku);
                if (screenrecords[i].BikoBaikakingaku.Trim().Length != 0) iBaikakingaku = iBaikakingaku + int.Parse(screenrecords[i].BikoBaikakingaku);
                if (screenrecords[i].Suryo.Trim().Length != 0) iSuryo = iSuryo + decimal.Parse(screenrecords[i].Suryo);
                if (screenrecords[i].TeiseigoSuryo.Trim().Length != 0) iTeiseigoSuryo = iTeiseigoSuryo + decimal.Parse(screenrecords[i].TeiseigoSuryo);
                gyoukazu2++;

            }
            // The loop never closes the last group, so the same test is repeated for it here. With
            // arraynumber 0 no line is summed, and the test compares zero sums with record 0's
            // totals.
            if ((iTeiseigoSuryo == 0 && (iGenkakingaku != iGenkakingakuGoukei || iBaikakingaku != iBaikakingakuGoukei || iSuryo != iSuryoGoukei))
                || (iTeiseigoSuryo != 0 && (iGenkakingaku != iTeiseigoGenkakingakuGoukei || iBaikakingaku != iTeiseigoBaikakingakuGoukei || iTeiseigoSuryo != iTeiseigoSuryoGoukei)))
            {
                kazu = kazu + " " + gyoukazu.ToString();
            }
            return kazu;
        }
    }


}
