/*
 * Lists the non-empty lines of the file named in Tag, skipping the first line, and lets the user
 * pick one. The chosen line comes back through Tag, and Tag is an empty string when nothing is
 * picked.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TouitsuProg
{
    public partial class W1003Ichiran : BaseForm
    {
        public W1003Ichiran()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tag は "M,<一覧ファイル>"。1行目は見出し行なので2行目から並べる。
        /// </summary>
        private void W1003Ichiran_Load(object sender, EventArgs e)
        {
            // Substring(2) drops the two-character "M," prefix, so the rest is taken as the file
            // path.
            string fn = ((string)Tag).Substring(2);
            // 何も選ばれなければ Tag は空のまま返る
            Tag = "";
            if (!File.Exists(fn))
                return;
            string[] lines = File.ReadAllLines(fn, Encoding.Default);
            // Starting at index 1 skips the header line. A file with only a header leaves the list
            // empty.
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length != 0)
                    IchiranListBox.Items.Add(lines[i]);
            }
        }

        /// <summary>
        /// 選んだ行を Tag に入れて閉じる
        /// </summary>
        private void SentakuButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, Tag keeps the empty string set at load.
            if (IchiranListBox.SelectedItem != null)
                Tag = (string)IchiranListBox.SelectedItem;
            Close();
        }
    }
}
