using System.Drawing;
using System.Windows.Forms;

namespace TouitsuProg
{
    /// <summary>
    /// 画面の基底フォーム。設定値、伝票CSVの見出し、一覧ファイル名と伝票の1行分を持つ。
    /// </summary>
    public class BaseForm : Form
    {
        // 起動フォルダー、データ保管フォルダー、伝票CSVの見出し行
        public static string curDir = "";
        public static string dataDir = "";
        public static string head = "";
        // 起動時刻と入力日
        public static string time = "";
        public static string date = "";
        // 端数処理 1:切り捨て 2:切り上げ 3:四捨五入
        public static string round = "";
        // 管理No
        public static int kanriNo = 0;

        // 伝票CSVの見出し行（列の順は DataSave の出力順）。2 は伝票種類 6 用
        public const string CONST_HEAD = "管理No,行No,入力日,社名,店名,社店コード,分類コード,伝票区分,伝票番号,取引先コード,取引先名1,取引先名2,発注年,発注月,発注日,納品年,納品月,納品日,便,D1,D2,E1,E2,F1,G1,G2,H1,L1,数量合計,訂正後数量合計,原価金額合計,売価金額合計,訂正後原価金額合計,訂正後売価金額合計,備考,訂正有,訂正無,実納品年,実納品月,実納品日,商品名,商品コード,入数,ケース,単位,数量,訂正後数量,引合,区分,原単価,原価金額,売単価,売価金額";
        public const string CONST_HEAD2 = "管理No,行No,入力日,社名,店名・訂正,社店コード,分類コード,伝票区分,伝票番号,取引先コード,取引先名1,取引先名2,発注年,発注月,発注日,納品年,納品月,納品日,便,D1,D2,E1,E2,F1,G1,G2,H1,L1,数量合計,訂正後数量合計,原価金額合計,売価金額合計,訂正後原価金額合計,訂正後売価金額合計,備考,訂正有,訂正無,実納品年,実納品月,実納品日,商品名,商品コード,入数,ケース,単位,数量,訂正後数量,引合,区分,原単価,原価金額,売単価,売価金額";

        // データ保管フォルダーの一覧ファイル
        public const string HEADER_ICHIRAN_FILE = "ヘッダー一覧.csv";
        public const string MEISAI_ICHIRAN_FILE = "明細一覧.csv";

        /// <summary>
        /// 伝票の明細1行分。項目の順は伝票CSVの列の順。
        /// </summary>
        public struct screenrecord
        {
            public string DenpyoKanriNo;
            public string GyoNo;
            public string NyuuryokuYMD;
            public string Shamei;
            public string Tenmei;
            public string ShaMiseCode;
            public string BunruiCode;
            public string Denpyokubun;
            public string DenpyoNo;
            public string TorihikisakiCode;
            public string TorihikisakiMei1;
            public string TorihikisakiMei2;
            public string Nen;
            public string Tuki;
            public string Day;
            public string NouhinNen;
            public string NouhinTuki;
            public string NouhinDay;
            public string Bin;
            public string D1;
            public string D2;
            public string E1;
            public string E2;
            public string F1;
            public string G1;
            public string G2;
            public string H1;
            public string L1;
            public string SuryoGoukei;
            public string TeiseigoSuryoGoukei;
            public string GenkakingakuGoukei;
            public string BaikakingakuGoukei;
            public string TeiseigoGenkakingakuGoukei;
            public string TeiseigoBaikakingakuGoukei;
            public string Biko;
            public string TeiseiYes;
            public string TeiseiNo;
            public string JitsuNouhinNen;
            public string JitsuNouhinTuki;
            public string JitsuNouhinDay;
            public string ShohinName;
            public string ShohinCode;
            public string Irisu;
            public string Case;
            public string Tani;
            public string Suryo;
            public string TeiseigoSuryo;
            public string Hikiai;
            public string Kubun;
            public string Gentanka;
            public string Genkakingaku;
            public string Uritanka;
            public string BikoBaikakingaku;
        }

        /// <summary>
        /// 数値チェック（規則は BaseControl.isNumeric）
        /// </summary>
        public bool isNumeric(string moji)
        {
            return BaseControl.isNumeric(moji);
        }

        /// <summary>
        /// テキストボックスの背景色を入力色にする（子コントロールもたどる）
        /// </summary>
        public void AllTextBackcolorSetup(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                if (c is TextBox)
                    c.BackColor = Color.Wheat;
                AllTextBackcolorSetup(c);
            }
        }
    }
}
