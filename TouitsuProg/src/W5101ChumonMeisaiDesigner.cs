/*
 * Designer layout for the row control: it creates sixteen child controls in one 1067 by 21 strip,
 * three of them hidden text boxes, and wires the Validated events of the five numeric boxes to the
 * handlers in the other part of the class.
 */
namespace TouitsuProg
{
    partial class W5101ChumonMeisai
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, which was constructed with it, so disposing
            // components also disposes the provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GenkakingakuTextBox = new System.Windows.Forms.TextBox();
            this.SuryoTextBox = new System.Windows.Forms.TextBox();
            this.ShohinNameTextBox = new System.Windows.Forms.TextBox();
            this.GentankaTextBox = new System.Windows.Forms.TextBox();
            this.ShohinCodeTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.messageLabel = new System.Windows.Forms.Label();
            this.ClearButton = new System.Windows.Forms.Button();
            this.HikiaiTextBox = new System.Windows.Forms.TextBox();
            this.IrisuTextBox = new System.Windows.Forms.TextBox();
            this.CaseTextBox = new System.Windows.Forms.TextBox();
            this.UritankaTextBox = new System.Windows.Forms.TextBox();
            this.BikoBaikakingakuTextBox = new System.Windows.Forms.TextBox();
            this.KubunTextBox = new System.Windows.Forms.TextBox();
            this.SentakuButton = new System.Windows.Forms.Button();
            this.TaniTextBox = new System.Windows.Forms.TextBox();
            this.TeiseigoSuryoTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // GenkakingakuTextBox
            // 
            this.GenkakingakuTextBox.BackColor = System.Drawing.Color.Wheat;
            this.GenkakingakuTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.GenkakingakuTextBox.Location = new System.Drawing.Point(575, 0);
            this.GenkakingakuTextBox.MaxLength = 8;
            this.GenkakingakuTextBox.Name = "GenkakingakuTextBox";
            this.GenkakingakuTextBox.Size = new System.Drawing.Size(127, 19);
            this.GenkakingakuTextBox.TabIndex = 8;
            this.GenkakingakuTextBox.TabStop = false;
            this.GenkakingakuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GenkakingakuTextBox.Validated += new System.EventHandler(this.GenkakingakuTextBox_Validated);
            // 
            // SuryoTextBox
            // 
            this.SuryoTextBox.BackColor = System.Drawing.Color.Gold;
            this.SuryoTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SuryoTextBox.Location = new System.Drawing.Point(383, 0);
            this.SuryoTextBox.MaxLength = 5;
            this.SuryoTextBox.Name = "SuryoTextBox";
            this.SuryoTextBox.Size = new System.Drawing.Size(63, 19);
            this.SuryoTextBox.TabIndex = 5;
            this.SuryoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SuryoTextBox.Validated += new System.EventHandler(this.SuryoTextBox_Validated);
            // 
            // ShohinNameTextBox
            // 
            this.ShohinNameTextBox.BackColor = System.Drawing.Color.Wheat;
            this.ShohinNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.ShohinNameTextBox.Location = new System.Drawing.Point(234, 0);
            this.ShohinNameTextBox.MaxLength = 20;
            this.ShohinNameTextBox.Name = "ShohinNameTextBox";
            this.ShohinNameTextBox.Size = new System.Drawing.Size(148, 19);
            this.ShohinNameTextBox.TabIndex = 4;
            // 
            // GentankaTextBox
            // 
            this.GentankaTextBox.BackColor = System.Drawing.Color.Wheat;
            this.GentankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.GentankaTextBox.Location = new System.Drawing.Point(463, 0);
            this.GentankaTextBox.MaxLength = 7;
            this.GentankaTextBox.Name = "GentankaTextBox";
            this.GentankaTextBox.Size = new System.Drawing.Size(111, 19);
            this.GentankaTextBox.TabIndex = 7;
            this.GentankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GentankaTextBox.Validated += new System.EventHandler(this.GentankaTextBox_Validated);
            // 
            // ShohinCodeTextBox
            // 
            this.ShohinCodeTextBox.BackColor = System.Drawing.Color.YellowGreen;
            this.ShohinCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ShohinCodeTextBox.Location = new System.Drawing.Point(69, 0);
            this.ShohinCodeTextBox.MaxLength = 10;
            this.ShohinCodeTextBox.Name = "ShohinCodeTextBox";
            this.ShohinCodeTextBox.Size = new System.Drawing.Size(153, 19);
            this.ShohinCodeTextBox.TabIndex = 3;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.messageLabel.ForeColor = System.Drawing.Color.Red;
            this.messageLabel.Location = new System.Drawing.Point(473, 47);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(14, 11);
            this.messageLabel.TabIndex = 10;
            this.messageLabel.Text = "   ";
            // 
            // ClearButton
            // 
            this.ClearButton.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ClearButton.Location = new System.Drawing.Point(34, -1);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(35, 20);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.TabStop = false;
            this.ClearButton.Text = "クリア";
            this.ClearButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClearButton.UseVisualStyleBackColor = true;
            // 
            // HikiaiTextBox
            // 
            this.HikiaiTextBox.BackColor = System.Drawing.Color.Wheat;
            this.HikiaiTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.HikiaiTextBox.Location = new System.Drawing.Point(703, 0);
            this.HikiaiTextBox.MaxLength = 2;
            this.HikiaiTextBox.Name = "HikiaiTextBox";
            this.HikiaiTextBox.Size = new System.Drawing.Size(64, 19);
            this.HikiaiTextBox.TabIndex = 9;
            // 
            // IrisuTextBox
            // 
            this.IrisuTextBox.BackColor = System.Drawing.Color.Wheat;
            this.IrisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.IrisuTextBox.Location = new System.Drawing.Point(304, 0);
            this.IrisuTextBox.MaxLength = 4;
            this.IrisuTextBox.Name = "IrisuTextBox";
            this.IrisuTextBox.Size = new System.Drawing.Size(32, 19);
            this.IrisuTextBox.TabIndex = 2;
            this.IrisuTextBox.Visible = false;
            // 
            // CaseTextBox
            // 
            this.CaseTextBox.BackColor = System.Drawing.Color.Wheat;
            this.CaseTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.CaseTextBox.Location = new System.Drawing.Point(912, 3);
            this.CaseTextBox.MaxLength = 50;
            this.CaseTextBox.Name = "CaseTextBox";
            this.CaseTextBox.Size = new System.Drawing.Size(17, 19);
            this.CaseTextBox.TabIndex = 3;
            this.CaseTextBox.Visible = false;
            // 
            // UritankaTextBox
            // 
            this.UritankaTextBox.BackColor = System.Drawing.Color.Wheat;
            this.UritankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.UritankaTextBox.Location = new System.Drawing.Point(768, 0);
            this.UritankaTextBox.MaxLength = 7;
            this.UritankaTextBox.Name = "UritankaTextBox";
            this.UritankaTextBox.Size = new System.Drawing.Size(112, 19);
            this.UritankaTextBox.TabIndex = 10;
            this.UritankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.UritankaTextBox.Validated += new System.EventHandler(this.UritankaTextBox_Validated);
            // 
            // BikoBaikakingakuTextBox
            // 
            this.BikoBaikakingakuTextBox.BackColor = System.Drawing.Color.Wheat;
            this.BikoBaikakingakuTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.BikoBaikakingakuTextBox.Location = new System.Drawing.Point(881, 0);
            this.BikoBaikakingakuTextBox.MaxLength = 8;
            this.BikoBaikakingakuTextBox.Name = "BikoBaikakingakuTextBox";
            this.BikoBaikakingakuTextBox.Size = new System.Drawing.Size(126, 19);
            this.BikoBaikakingakuTextBox.TabIndex = 11;
            this.BikoBaikakingakuTextBox.TabStop = false;
            this.BikoBaikakingakuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.BikoBaikakingakuTextBox.Validated += new System.EventHandler(this.BikoBaikakingakuTextBox_Validated);
            // 
            // KubunTextBox
            // 
            this.KubunTextBox.BackColor = System.Drawing.Color.Wheat;
            this.KubunTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.KubunTextBox.Location = new System.Drawing.Point(1007, 0);
            this.KubunTextBox.MaxLength = 2;
            this.KubunTextBox.Name = "KubunTextBox";
            this.KubunTextBox.Size = new System.Drawing.Size(59, 19);
            this.KubunTextBox.TabIndex = 12;
            // 
            // SentakuButton
            // 
            this.SentakuButton.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SentakuButton.Location = new System.Drawing.Point(0, -1);
            this.SentakuButton.Name = "SentakuButton";
            this.SentakuButton.Size = new System.Drawing.Size(35, 20);
            this.SentakuButton.TabIndex = 0;
            this.SentakuButton.TabStop = false;
            this.SentakuButton.Text = "選択";
            this.SentakuButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SentakuButton.UseVisualStyleBackColor = true;
            // 
            // TaniTextBox
            // 
            this.TaniTextBox.BackColor = System.Drawing.Color.Wheat;
            this.TaniTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TaniTextBox.Location = new System.Drawing.Point(446, 0);
            this.TaniTextBox.MaxLength = 1;
            this.TaniTextBox.Name = "TaniTextBox";
            this.TaniTextBox.Size = new System.Drawing.Size(16, 19);
            this.TaniTextBox.TabIndex = 6;
            // 
            // TeiseigoSuryoTextBox
            // 
            this.TeiseigoSuryoTextBox.BackColor = System.Drawing.Color.Wheat;
            this.TeiseigoSuryoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TeiseigoSuryoTextBox.Location = new System.Drawing.Point(430, -1);
            this.TeiseigoSuryoTextBox.MaxLength = 50;
            this.TeiseigoSuryoTextBox.Name = "TeiseigoSuryoTextBox";
            this.TeiseigoSuryoTextBox.Size = new System.Drawing.Size(15, 19);
            this.TeiseigoSuryoTextBox.TabIndex = 4;
            this.TeiseigoSuryoTextBox.Visible = false;
            // 
            // W5101ChumonMeisai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TeiseigoSuryoTextBox);
            this.Controls.Add(this.TaniTextBox);
            this.Controls.Add(this.SentakuButton);
            this.Controls.Add(this.KubunTextBox);
            this.Controls.Add(this.BikoBaikakingakuTextBox);
            this.Controls.Add(this.UritankaTextBox);
            this.Controls.Add(this.CaseTextBox);
            this.Controls.Add(this.IrisuTextBox);
            this.Controls.Add(this.HikiaiTextBox);
            this.Controls.Add(this.ClearButton);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.GenkakingakuTextBox);
            this.Controls.Add(this.SuryoTextBox);
            this.Controls.Add(this.ShohinNameTextBox);
            this.Controls.Add(this.GentankaTextBox);
            this.Controls.Add(this.ShohinCodeTextBox);
            this.Name = "W5101ChumonMeisai";
            this.Size = new System.Drawing.Size(1067, 21);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The child controls are public fields, so code outside the class can read and set the
        /// row's boxes directly.
        /// </summary>
        public System.Windows.Forms.TextBox GenkakingakuTextBox;
        public System.Windows.Forms.TextBox SuryoTextBox;
        public System.Windows.Forms.TextBox GentankaTextBox;
        public System.Windows.Forms.TextBox ShohinCodeTextBox;
        /// <summary>
        /// The ErrorProvider is not added to Controls; InitScreen only sets its icon alignment for
        /// each text box.
        /// </summary>
        public System.Windows.Forms.ErrorProvider errorProvider;
        public System.Windows.Forms.Label messageLabel;
        public System.Windows.Forms.TextBox HikiaiTextBox;
        public System.Windows.Forms.TextBox ShohinNameTextBox;
        public System.Windows.Forms.Button ClearButton;
        public System.Windows.Forms.TextBox IrisuTextBox;
        public System.Windows.Forms.TextBox CaseTextBox;
        public System.Windows.Forms.TextBox BikoBaikakingakuTextBox;
        public System.Windows.Forms.TextBox UritankaTextBox;
        public System.Windows.Forms.TextBox KubunTextBox;
        public System.Windows.Forms.Button SentakuButton;
        public System.Windows.Forms.TextBox TaniTextBox;
        public System.Windows.Forms.TextBox TeiseigoSuryoTextBox;
    }
}
