/*
 * A one-row entry control that keeps a row number given at construction and receives a Main form
 * and a basis date through setters. When focus leaves any of five amount and quantity text boxes,
 * a check runs. An empty box passes. Any other text goes to isNumeric, and a failure shows a
 * message and puts focus back on that box.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TouitsuProg
{
    public partial class W5101ChumonMeisai : BaseControl
    {
        /// <summary>
        /// 明細識別番号の取得
        /// </summary>
        public int MeisaiNo
        {
            get 
            { 
                // Stays 0 when the parameterless constructor was used, since only the int
                // constructor assigns no.
                return no;
            }
        }

        private DataRow meisai;
        private int no = 0;
        private Main chumon;
        private DateTime basisDate;

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public W5101ChumonMeisai() 
        {
            // This constructor skips InitScreen, so error icons keep the ErrorProvider's default
            // alignment.
            InitializeComponent();
        }

        public W5101ChumonMeisai(int no)
        {
            this.no = no;
            InitializeComponent();
            
            // InitScreen must come after InitializeComponent, because Controls stays empty until
            // the designer code has added the child controls.
            InitScreen();
        }

        /// <summary>
        /// 注文Formのセット
        /// </summary>
        /// <param name="chumon"></param>
        public void setchumon(Main chumon) 
        {
            this.chumon = chumon;
        }

        /// <summary>
        /// 基準日のセット
        /// </summary>
        /// <param name="date"></param>
        public void setBasisDate(DateTime date)
        {
            this.basisDate = date;
        }

        /// <summary>
        /// 画面項目初期化
        /// </summary>
        private void InitScreen()
        {
            foreach (Control ctl in this.Controls)
            {
                // The exact type-name match skips any control derived from TextBox; buttons and
                // the label are left alone.
                if (ctl.GetType().FullName == "System.Windows.Forms.TextBox")
                {
                    this.errorProvider.SetIconAlignment((TextBox)ctl, ErrorIconAlignment.MiddleLeft);
                }
            }
        }

        private void GentankaTextBox_Validated(object sender, EventArgs e)
        {
            // An empty box counts as valid, so the field may be left blank.
            if (GentankaTextBox.Text.Length == 0)
                return ;
            if (!isNumeric(GentankaTextBox.Text))
            {
                MessageBox.Show("原単価は半角数字で入力してください。");
                // Validated fires after focus has already left, so Focus pulls the user back to
                // the box; the rejected text stays in place.
                GentankaTextBox.Focus();
            }
           
        }

        private void SuryoTextBox_Validated(object sender, EventArgs e)
        {
            if (SuryoTextBox.Text.Length == 0)
                return;
            if (!isNumeric(SuryoTextBox.Text))
            {
                MessageBox.Show("数量は半角数字で入力してください。");
                SuryoTextBox.Focus();
            }
        }

        private void GenkakingakuTextBox_Validated(object sender, EventArgs e)
        {
            if (GenkakingakuTextBox.Text.Length == 0)
                return;
            if (!isNumeric(GenkakingakuTextBox.Text))
            {
                MessageBox.Show("原価金額は半角数字で入力してください。");
                GenkakingakuTextBox.Focus();
            }
        }

        private void UritankaTextBox_Validated(object sender, EventArgs e)
        {
            if (UritankaTextBox.Text.Length == 0)
                return;
            if (!isNumeric(UritankaTextBox.Text))
            {
                MessageBox.Show("売単価は半角数字で入力してください。");
                UritankaTextBox.Focus();
            }
        }

        private void BikoBaikakingakuTextBox_Validated(object sender, EventArgs e)
        {
            if (BikoBaikakingakuTextBox.Text.Length == 0)
                return;
            if (!isNumeric(BikoBaikakingakuTextBox.Text))
            {
                MessageBox.Show("売価金額は半角数字で入力してください。");
                BikoBaikakingakuTextBox.Focus();
            }
        }
        
    }
}
