using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TouitsuProg;
using Xunit;

namespace Tests
{
    public class TouitsuProgTests : IDisposable
    {
        const string Sample = "***SAMPLE<<< 見本 >>>SAMPLE***";
        readonly string dir;
        Main main;

        public TouitsuProgTests()
        {
            dir = Ui.NewAppDir();
        }

        public void Dispose()
        {
            // Close は入力の検証を走らせるので、閉じずに破棄する
            if (main != null)
                main.Dispose();
        }

        // Program.Main と同じく Main(args) を作って表示する
        Main Start(params string[] args)
        {
            Dispose();
            main = new Main(args);
            main.Show();
            return main;
        }

        W5101ChumonMeisai Row(int i) { return Ui.Get<W5101ChumonMeisai[]>(main, "ChumonMeisais")[i]; }
        TextBox Box(string name) { return Ui.Box(main, name); }
        Button Button(string name) { return Ui.Get<Button>(main, name); }
        string DataFile(string name) { return Path.Combine(dir, "data", name); }

        // 1伝票分の見出しと1行目の明細を入れる
        void EnterSlip(string shamei, string denpyoNo, string shohin, string suryo, string gentanka)
        {
            Box("ShameiTextBox").Text = shamei;
            Box("TenmeiTextBox").Text = "本店";
            Box("DenpyoNoTextBox").Text = denpyoNo;
            Row(0).ShohinNameTextBox.Text = shohin;
            Row(0).SuryoTextBox.Text = suryo;
            Row(0).GentankaTextBox.Text = gentanka;
        }

        static Func<Form, bool> PickFirstListRow(Action<W1003Ichiran> seen = null)
        {
            return f =>
            {
                var w = f as W1003Ichiran;
                if (w == null)
                    return false;
                if (seen != null)
                    seen(w);
                w.IchiranListBox.SelectedIndex = 0;
                Ui.Click(Ui.Get<Button>(w, "SentakuButton"));
                return true;
            };
        }

        [Fact]
        public void StartReadsSettingsFormatAndBuildsRows()
        {
            Start();
            Assert.Equal(dir + "\\data", BaseForm.dataDir);
            Assert.Equal("3", BaseForm.round);
            Assert.Equal("統一伝票様式.txt", Box("FormatFilenameRTextBox").Text);
            Assert.True(Ui.Get<RadioButton>(main, "RenzokushiRadioButton").Checked);
            Assert.True(Ui.Get<RadioButton>(main, "MasterYesRadioButton").Checked);
            Assert.Equal(5, Ui.Get<W5101ChumonMeisai[]>(main, "ChumonMeisais").Length);
            Assert.Same(Ui.Get<TabPage>(main, "tabPage1"), Row(4).Parent);
            // 試用の印は消えない
            Assert.Equal(Sample, Box("D2TextBox").Text);
            Assert.NotNull(Ui.Get<TabControl>(main, "NyuryokuTabControl").TabPages["SeihinCheckTabPage"]);
            // 一覧ファイルは見出し行から始まる
            Assert.Equal(BaseForm.CONST_HEAD, File.ReadAllLines(DataFile(BaseForm.MEISAI_ICHIRAN_FILE))[0]);
        }

        [Fact]
        public void EnteringQuantityAndPriceWorksOutAmountTotalsAndChecks()
        {
            Start();
            Row(0).SuryoTextBox.Text = "10";
            Row(0).GentankaTextBox.Text = "120";
            Assert.Equal("1200", Row(0).GenkakingakuTextBox.Text);
            Assert.Equal("1200", Box("GenkakingakuGoukeiTextBox").Text);
            Assert.Equal("10", Box("SuryoGoukeiTextBox").Text);

            Box("DenpyoNoTextBox").Text = "1234";
            Box("ShaMiseCodeTextBox").Text = "56";
            Box("BunruiTextBox").Text = "7";
            Box("DenpyoKubunTextBox").Text = "1";
            Ui.DoubleClick(Box("F1TextBox"));
            Assert.Equal("1298", Box("F1TextBox").Text);

            var messages = Ui.Answering(() =>
            {
                Row(1).UritankaTextBox.Text = "1a";
                typeof(Control).GetMethod("OnValidated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(Row(1).UritankaTextBox, new object[] { EventArgs.Empty });
            });
            Assert.Contains("売単価は半角数字で入力してください。", messages);
        }

        [Fact]
        public void RowButtonsChooseFromDetailListAndClear()
        {
            Start();
            int offered = 0;
            Ui.Answering(() => Ui.Click(Row(2).SentakuButton), PickFirstListRow(w => offered = w.IchiranListBox.Items.Count));
            Assert.Equal(3, offered);
            Assert.Equal("特選りんご", Row(2).ShohinNameTextBox.Text);
            Assert.Equal("4901234567894", Row(2).ShohinCodeTextBox.Text);
            Assert.Equal("350", Row(2).GentankaTextBox.Text);
            Assert.Equal("480", Row(2).UritankaTextBox.Text);

            // 何も選ばずに閉じれば行はそのまま
            Ui.Answering(() => Ui.Click(Row(2).SentakuButton), f =>
            {
                if (!(f is W1003Ichiran))
                    return false;
                f.Close();
                return true;
            });
            Assert.Equal("特選りんご", Row(2).ShohinNameTextBox.Text);

            Ui.Click(Row(2).ClearButton);
            Assert.Equal("", Row(2).ShohinNameTextBox.Text);
            Assert.Equal("", Row(2).GentankaTextBox.Text);
        }

        [Fact]
        public void PrintPutsSlipOnThePrinterAndInTheArchive()
        {
            Start();
            EnterSlip("丸山ストア", "5678", "特選りんご", "10", "120");
            DateTime start = DateTime.Now;
            var messages = Ui.Answering(() => Ui.Click(Button("PrintButton")));
            Assert.Equal(new[] { "印刷を完了しました。" }, messages);
            string text = PdfQueue.Text(PdfQueue.WaitForPdf(start));
            Assert.Contains("丸山ストア", text);
            Assert.Contains("1,200", text);
            Assert.Contains("SAMPLE", text);
            string archiveFile = DataFile("蓄積" + DateTime.Now.ToString("yyyyMM") + ".csv");
            string[] archive = File.ReadAllLines(archiveFile);
            Assert.Equal(BaseForm.CONST_HEAD, archive[0]);
            Assert.Single(archive.Skip(1));
            Assert.Equal(new[] { "1", BaseForm.date, "丸山ストア", "本店" }, archive[1].Split(',').Skip(1).Take(4));

            // 合計の矛盾を印刷では続け、蓄積の前の確認で取り消せば、完了とせず蓄積もしない
            Box("GenkakingakuGoukeiTextBox").Text = "1100";
            Form asked = null;
            messages = Ui.Answering(() => Ui.Click(Button("PrintButton")), f =>
            {
                if (!f.Text.Contains("処理継続"))
                    return false;
                f.DialogResult = asked == null || asked == f ? DialogResult.OK : DialogResult.Cancel;
                asked = asked ?? f;
                return true;
            });
            Assert.Equal(new[] { "処理をキャンセルしました" }, messages);
            Assert.Equal(2, File.ReadAllLines(archiveFile).Length);
        }

        [Fact]
        public void PrintAllPrintsEverySlipHeld()
        {
            Start();
            EnterSlip("丸山ストア", "1001", "特選りんご", "10", "120");
            Ui.Click(Button("MoveToNextButton"));
            Assert.Equal("", Box("ShameiTextBox").Text);
            EnterSlip("青葉マート", "1002", "緑茶500ml", "24", "80");
            DateTime start = DateTime.Now;
            var messages = Ui.Answering(() => Ui.Click(Button("ZenPrintButton")));
            Assert.Equal(new[] { "印刷を完了しました。" }, messages);
            string pdf = PdfQueue.WaitForPdf(start);
            Assert.Equal(2, PdfQueue.Pages(pdf));
            string text = PdfQueue.Text(pdf);
            Assert.Contains("丸山ストア", text);
            Assert.Contains("青葉マート", text);
            Assert.Equal(3, File.ReadAllLines(DataFile("蓄積" + DateTime.Now.ToString("yyyyMM") + ".csv")).Length);
        }

        [Fact]
        public void SaveThenReadBringsBothSlipsBackAndPagesThroughThem()
        {
            Start();
            EnterSlip("丸山ストア", "1001", "特選りんご", "10", "120");
            Ui.Click(Button("MoveToNextButton"));
            EnterSlip("青葉マート", "1002", "緑茶500ml", "2.5", "80");
            string file = Path.Combine(dir, "data", "保存.csv");
            var saved = Ui.Answering(() => Ui.Click(Button("DataSaveButton")), Ui.FileDialogAnswer(file));
            Assert.Equal(new[] { "保存しました。" }, saved);

            Start();
            Ui.Answering(() => Ui.Click(Button("DataReadingButton")), Ui.FileDialogAnswer(file));
            Assert.Equal("丸山ストア", Box("ShameiTextBox").Text);
            Assert.Equal("1200", Row(0).GenkakingakuTextBox.Text);
            Assert.Equal("1", Box("PageNumberTextBox").Text);
            Ui.Click(Button("MoveToNextButton"));
            Assert.Equal("青葉マート", Box("ShameiTextBox").Text);
            Assert.Equal("2.5", Row(0).SuryoTextBox.Text);
            Assert.Equal("200", Row(0).GenkakingakuTextBox.Text);
            Assert.Equal("2", Box("PageNumberTextBox").Text);
            Ui.Click(Button("MoveToPrevButton"));
            Assert.Equal("丸山ストア", Box("ShameiTextBox").Text);
        }

        [Fact]
        public void ClearEmptiesTheScreenButKeepsTheSampleMark()
        {
            Start();
            EnterSlip("丸山ストア", "1001", "特選りんご", "10", "120");
            Ui.Click(Button("GamenClearButton"));
            Assert.Equal("", Box("ShameiTextBox").Text);
            Assert.Equal("", Row(0).GenkakingakuTextBox.Text);
            Assert.Equal("", Box("GenkakingakuGoukeiTextBox").Text);
            Assert.Equal(Sample, Box("D2TextBox").Text);
        }

        [Fact]
        public void ListTabAddsAndCopyEditsRowsThatSelectionThenOffers()
        {
            Start();
            Ui.Get<RadioButton>(main, "MeisaiAutoRadioButton").Checked = true;
            var list = Ui.Get<ListView>(main, "OutputListView");
            Assert.Equal(3, list.Items.Count);
            var added = Ui.Answering(() => Ui.Click(Button("GyoTsuikaButton")), f =>
            {
                var w = f as W6002Shohin;
                if (w == null)
                    return false;
                w.GroupKubunTextBox.Text = "03";
                w.ShohinNameTextBox.Text = "新茶";
                w.ShohinCodeTextBox.Text = "4900000000001";
                w.GentankaTextBox.Text = "500";
                Ui.Click(Ui.Get<Button>(w, "TorokuButton"));
                return true;
            });
            Assert.Equal(new[] { "追加しました。" }, added);
            Assert.Equal("03,新茶,4900000000001,,,,,,,,500,,,", File.ReadAllLines(DataFile(BaseForm.MEISAI_ICHIRAN_FILE))[4]);

            // 1行目を複写編集すると、その下に入る
            list.Items[0].Checked = true;
            Ui.Answering(() => Ui.Click(Button("GyoCopyHenshuButton")), f =>
            {
                var w = f as W6002Shohin;
                if (w == null)
                    return false;
                Assert.Equal("特選りんご", w.ShohinNameTextBox.Text);
                w.ShohinNameTextBox.Text = "特選りんご（大）";
                Ui.Click(Ui.Get<Button>(w, "TorokuButton"));
                return true;
            });
            string[] lines = File.ReadAllLines(DataFile(BaseForm.MEISAI_ICHIRAN_FILE));
            Assert.Equal(6, lines.Length);
            Assert.StartsWith("01,特選りんご（大）,4901234567894,10,1,箱,,,,,350,,480,", lines[2]);

            // 選択の一覧に新しい行が出る
            string last = null;
            Ui.Answering(() => Ui.Click(Row(0).SentakuButton), f =>
            {
                var w = f as W1003Ichiran;
                if (w == null)
                    return false;
                w.IchiranListBox.SelectedIndex = w.IchiranListBox.Items.Count - 1;
                last = (string)w.IchiranListBox.SelectedItem;
                Ui.Click(Ui.Get<Button>(w, "SentakuButton"));
                return true;
            });
            Assert.Equal("03,新茶,4900000000001,,,,,,,,500,,,", last);
            Assert.Equal("新茶", Row(0).ShohinNameTextBox.Text);

            // ヘッダー一覧は得意先の画面で足す
            Ui.Get<RadioButton>(main, "HeaderAutoRadioButton").Checked = true;
            Ui.Answering(() => Ui.Click(Button("GyoTsuikaButton")), f =>
            {
                var w = f as W6001Tokuisaki;
                if (w == null)
                    return false;
                w.ShameiTextBox.Text = "緑町ストア";
                Ui.Click(Ui.Get<Button>(w, "TorokuButton"));
                return true;
            });
            Assert.StartsWith(",緑町ストア,", File.ReadAllLines(DataFile(BaseForm.HEADER_ICHIRAN_FILE)).Last());
        }

        [Fact]
        public void BatchPrintsEverySlipOfTheDataFileAndEndsByItself()
        {
            string file = Path.Combine(dir, "batch.csv");
            File.WriteAllText(file, BaseForm.CONST_HEAD + "\n" +
                "7,1,2026/12/01,丸山ストア,本店,123456,12,01,2001,100001,丸山商事,,2026,12,01,2026,12,02,1,,,,,,,,,,10,,1200,,,,,,,,,,特選りんご,4901234567894,10,1,箱,10,,,,120,1200,,,\n" +
                "8,1,2026/12/01,青葉マート,中央店,223344,30,01,2002,200002,青葉食品,,2026,12,01,2026,12,02,1,,,,,,,,,,5,,400,,,,,,,,,,緑茶500ml,4909876543210,24,1,本,5,,,,80,400,,,\n",
                new UTF8Encoding(false));
            DateTime start = DateTime.Now;
            var messages = Ui.Answering(() => main = new Main(new[] { "2", "1", file }));
            Assert.Empty(messages);
            Assert.True(Ui.Get<RadioButton>(main, "TanpyoRadioButton").Checked);
            string pdf = PdfQueue.WaitForPdf(start);
            Assert.Equal(2, PdfQueue.Pages(pdf));
            Assert.Contains("青葉マート", PdfQueue.Text(pdf));

            bool ended = false;
            var guard = new Timer { Interval = 15000 };
            guard.Tick += delegate { guard.Stop(); main.Close(); };
            main.FormClosed += delegate { ended = guard.Enabled; };
            guard.Start();
            Application.Run(main);
            Assert.True(ended, "the batch run did not end by itself");
        }

        [Fact]
        public void AmountsRoundBySettingAndStopAtTheLimits()
        {
            Start();
            var row = Row(0);
            row.GentankaTextBox.Text = "5";
            foreach (var c in new[] { Tuple.Create("1", "12", "-13"), Tuple.Create("2", "13", "-12"), Tuple.Create("3", "13", "-13") })
            {
                BaseForm.round = c.Item1;
                row.SuryoTextBox.Text = "2.5";
                Assert.Equal(c.Item2, row.GenkakingakuTextBox.Text);
                row.SuryoTextBox.Text = "-2.5";
                Assert.Equal(c.Item3, row.GenkakingakuTextBox.Text);
            }
            // 2進の誤差を落としてから切り捨てる
            BaseForm.round = "1";
            row.GentankaTextBox.Text = "100";
            row.SuryoTextBox.Text = "1.15";
            Assert.Equal("115", row.GenkakingakuTextBox.Text);
            // 訂正後数量があればそちらで計算する
            row.TeiseigoSuryoTextBox.Text = "2";
            Assert.Equal("200", row.GenkakingakuTextBox.Text);
            row.TeiseigoSuryoTextBox.Text = "";

            // 上限は入り、下限は入らない（伝票種類 4）
            row.GentankaTextBox.Text = "1";
            row.SuryoTextBox.Text = "100000";
            Assert.Equal("100000", row.GenkakingakuTextBox.Text);
            var messages = Ui.Answering(() => row.SuryoTextBox.Text = "100001");
            Assert.Equal(new[] { "数量の値が許容範囲外です。自動計算を中止します。" }, messages);
            Assert.Equal("100000", row.GenkakingakuTextBox.Text);
            row.SuryoTextBox.Text = "1";
            row.GentankaTextBox.Text = "10000000";
            Assert.Equal("10000000", row.GenkakingakuTextBox.Text);
            messages = Ui.Answering(() => row.GentankaTextBox.Text = "-10000000");
            Assert.Equal(new[] { "単価の値が許容範囲外です。自動計算を中止します。" }, messages);
        }

        [Fact]
        public void CorrectedQuantityShowsOnlyCorrectedTotalsOnTypesThatHaveThem()
        {
            Start();
            EnterSlip("丸山ストア", "1001", "特選りんご", "10", "120");
            Row(1).ShohinNameTextBox.Text = "みかん";
            Row(1).SuryoTextBox.Text = "1.5";
            Row(1).GentankaTextBox.Text = "10";
            Assert.Equal("11.5", Box("SuryoGoukeiTextBox").Text);
            Assert.Equal("1215", Box("GenkakingakuGoukeiTextBox").Text);

            // 伝票種類 4 では訂正後の合計は出ない
            Row(0).TeiseigoSuryoTextBox.Text = "8";
            Assert.Equal("", Box("TeiseigoGenkakingakuGoukeiTextBox").Text);
            Assert.Equal("975", Box("GenkakingakuGoukeiTextBox").Text);

            Ui.Set(main, "denpyotype", 0);
            Row(1).TeiseigoSuryoTextBox.Text = "1";
            Assert.Equal("", Box("GenkakingakuGoukeiTextBox").Text);
            Assert.Equal("970", Box("TeiseigoGenkakingakuGoukeiTextBox").Text);
            Assert.Equal("9", Box("TeiseigoSuryoGoukeiTextBox").Text);
            Assert.Equal("○", Box("TeiseiYesTextBox").Text);
            Assert.Equal("", Box("TeiseiNoTextBox").Text);
        }

        [Fact]
        public void TotalCheckNamesTheSlipsWhoseTotalsDisagree()
        {
            Start();
            Func<string> check = () => (string)Ui.Call(main, "CheckGoukeiSub");
            EnterSlip("丸山ストア", "1001", "特選りんご", "10", "120");
            Box("GenkakingakuGoukeiTextBox").Text = "1100";
            Ui.Click(Button("MoveToNextButton"));
            EnterSlip("青葉マート", "1002", "緑茶500ml", "5", "80");
            Ui.Click(Button("MoveToNextButton"));
            EnterSlip("緑町ストア", "1003", "みかん", "3", "100");
            Box("SuryoGoukeiTextBox").Text = "4";
            Assert.True((bool)Ui.Call(main, "setScreenDataToArray", Ui.Get<int>(main, "intCurrentArrayNo")));
            Assert.Equal(" 1 3", check());

            // 保存は確かめてから続けるかを聞き、取り消せば書かない
            string file = Path.Combine(dir, "data", "矛盾.csv");
            var messages = Ui.Answering(() => Ui.Click(Button("DataSaveButton")), f =>
            {
                if (Ui.FileDialogAnswer(file)(f))
                    return true;
                if (f.GetType().Name != "MessageBoxForm" || !f.Text.Contains("処理継続"))
                    return false;
                f.DialogResult = DialogResult.Cancel;
                return true;
            });
            Assert.Equal(new[] { "処理をキャンセルしました" }, messages);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void SlipsThatPrintDataCouldNotTakeAreRefused()
        {
            Start();
            EnterSlip("丸山,ストア", "1001", "特選りんご", "10", "120");
            Assert.Equal(new[] { "カンマは使用できません。【丸山,ストア】" }, Ui.Answering(() => Ui.Click(Button("PrintButton"))));
            Box("ShameiTextBox").Text = "丸山ストア";
            Row(0).GenkakingakuTextBox.Text = "12.5";
            Assert.Equal(new[] { "金額は整数、数量は数字で入力してください。" }, Ui.Answering(() => Ui.Click(Button("PrintButton"))));
        }

        [Fact]
        public void ReadingSplitsLongSlipsAndSkipsShortLines()
        {
            Start();
            var sb = new StringBuilder(BaseForm.CONST_HEAD + "\n");
            for (int i = 1; i <= 6; i++)
                sb.Append("9," + i + ",2026/12/01,丸山ストア" + new string(',', 37) + "品" + i + new string(',', 12) + "\n");
            sb.Append("短い行,1,2\n");
            string file = Path.Combine(dir, "data", "長い伝票.csv");
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
            Ui.Answering(() => Ui.Click(Button("DataReadingButton")), Ui.FileDialogAnswer(file));
            Assert.Equal(10, Ui.Get<int>(main, "arraynumber"));
            Assert.Equal("品5", Row(4).ShohinNameTextBox.Text);
            Ui.Click(Button("MoveToNextButton"));
            Assert.Equal("品6", Row(0).ShohinNameTextBox.Text);
            Assert.Equal("丸山ストア", Box("ShameiTextBox").Text);
            Assert.Equal("", Row(1).ShohinNameTextBox.Text);
        }

        [Fact]
        public void BaseControlHelpersCountShiftJisBytesAndReadParameters()
        {
            var c = new W5101ChumonMeisai();
            Assert.True(c.ZenkakuAll("見本です"));
            Assert.True(c.ZenkakuAll("見本\r\nです"));
            Assert.False(c.ZenkakuAll("a見本"));
            Assert.True(c.HankakuAll("ｱｲｳ1"));
            Assert.True(c.HankakuAll("ｱｲｳ\r\n1"));
            Assert.False(c.HankakuAll("ｱ本"));
            Assert.True(c.isDateTime("2026/1/5"));
            Assert.False(c.isDateTime("2026-01-05"));
            Assert.Equal("2", c.getParamValue("A=1,B=2", "B"));
            Assert.Equal("", c.getParamValue("A=1", "C"));
        }
    }
}
