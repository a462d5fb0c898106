/*
 * Builds the product (商品) entry dialog: ten text boxes with length caps and input modes, their
 * labels, and a register button that closes the dialog with OK. The text box fields are public, so
 * code outside the form can read what was typed after the dialog closes.
 */
namespace TouitsuProg
{
    partial class W6002Shohin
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
            // components is never assigned in this form's InitializeComponent, so it stays null
            // here and only base.Dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs even when components is null, because the base Dispose is what disposes the
            // child controls added to Controls.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.CaseTextBox = new System.Windows.Forms.TextBox();
            this.IrisuTextBox = new System.Windows.Forms.TextBox();
            this.ShohinNameTextBox = new System.Windows.Forms.TextBox();
            this.ShohinCodeTextBox = new System.Windows.Forms.TextBox();
            this.KubunTextBox = new System.Windows.Forms.TextBox();
            this.UritankaTextBox = new System.Windows.Forms.TextBox();
            this.HikiaiTextBox = new System.Windows.Forms.TextBox();
            this.GentankaTextBox = new System.Windows.Forms.TextBox();
            this.TorokuButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.GroupKubunTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TaniTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // CaseTextBox
            // 
            this.CaseTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.CaseTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.CaseTextBox.Location = new System.Drawing.Point(177, 140);
            this.CaseTextBox.MaxLength = 6;
            this.CaseTextBox.Name = "CaseTextBox";
            this.CaseTextBox.Size = new System.Drawing.Size(77, 19);
            this.CaseTextBox.TabIndex = 5;
            // 
            // IrisuTextBox
            // 
            this.IrisuTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.IrisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.IrisuTextBox.Location = new System.Drawing.Point(177, 108);
            this.IrisuTextBox.MaxLength = 6;
            this.IrisuTextBox.Name = "IrisuTextBox";
            this.IrisuTextBox.Size = new System.Drawing.Size(77, 19);
            this.IrisuTextBox.TabIndex = 4;
            // 
            // ShohinNameTextBox
            // 
            this.ShohinNameTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ShohinNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.ShohinNameTextBox.Location = new System.Drawing.Point(178, 43);
            this.ShohinNameTextBox.MaxLength = 20;
            this.ShohinNameTextBox.Name = "ShohinNameTextBox";
            this.ShohinNameTextBox.Size = new System.Drawing.Size(173, 19);
            this.ShohinNameTextBox.TabIndex = 2;
            // 
            // ShohinCodeTextBox
            // 
            this.ShohinCodeTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ShohinCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ShohinCodeTextBox.Location = new System.Drawing.Point(177, 75);
            this.ShohinCodeTextBox.MaxLength = 13;
            this.ShohinCodeTextBox.Name = "ShohinCodeTextBox";
            this.ShohinCodeTextBox.Size = new System.Drawing.Size(143, 19);
            this.ShohinCodeTextBox.TabIndex = 3;
            // 
            // KubunTextBox
            // 
            this.KubunTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.KubunTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.KubunTextBox.Location = new System.Drawing.Point(177, 232);
            this.KubunTextBox.MaxLength = 2;
            this.KubunTextBox.Name = "KubunTextBox";
            this.KubunTextBox.Size = new System.Drawing.Size(31, 19);
            this.KubunTextBox.TabIndex = 8;
            // 
            // UritankaTextBox
            // 
            this.UritankaTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.UritankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.UritankaTextBox.Location = new System.Drawing.Point(501, 79);
            this.UritankaTextBox.MaxLength = 6;
            this.UritankaTextBox.Name = "UritankaTextBox";
            this.UritankaTextBox.Size = new System.Drawing.Size(89, 19);
            this.UritankaTextBox.TabIndex = 10;
            this.UritankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // HikiaiTextBox
            // 
            this.HikiaiTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.HikiaiTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.HikiaiTextBox.Location = new System.Drawing.Point(177, 204);
            this.HikiaiTextBox.MaxLength = 2;
            this.HikiaiTextBox.Name = "HikiaiTextBox";
            this.HikiaiTextBox.Size = new System.Drawing.Size(31, 19);
            this.HikiaiTextBox.TabIndex = 7;
            // 
            // GentankaTextBox
            // 
            this.GentankaTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.GentankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.GentankaTextBox.Location = new System.Drawing.Point(501, 39);
            this.GentankaTextBox.MaxLength = 9;
            this.GentankaTextBox.Name = "GentankaTextBox";
            this.GentankaTextBox.Size = new System.Drawing.Size(89, 19);
            this.GentankaTextBox.TabIndex = 9;
            this.GentankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TorokuButton
            // 
            this.TorokuButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.TorokuButton.Location = new System.Drawing.Point(501, 207);
            this.TorokuButton.Name = "TorokuButton";
            this.TorokuButton.Size = new System.Drawing.Size(83, 26);
            this.TorokuButton.TabIndex = 11;
            this.TorokuButton.Text = "登録";
            this.TorokuButton.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(143, 12);
            this.label5.TabIndex = 48;
            this.label5.Text = "選択グループ区分（半全１０）";
            // 
            // GroupKubunTextBox
            // 
            this.GroupKubunTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.GroupKubunTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.GroupKubunTextBox.Location = new System.Drawing.Point(177, 11);
            this.GroupKubunTextBox.MaxLength = 10;
            this.GroupKubunTextBox.Name = "GroupKubunTextBox";
            this.GroupKubunTextBox.Size = new System.Drawing.Size(143, 19);
            this.GroupKubunTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "品名・規格（半全２０）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.TabIndex = 51;
            this.label2.Text = "商品コード（半１３）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "色・入り数（半全６）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 12);
            this.label4.TabIndex = 53;
            this.label4.Text = "サイズ・ケース（半全６）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 207);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 12);
            this.label6.TabIndex = 54;
            this.label6.Text = "引合（半全２）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(31, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 12);
            this.label7.TabIndex = 55;
            this.label7.Text = "区分（半全２）";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(418, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 12);
            this.label8.TabIndex = 56;
            this.label8.Text = "原単価（半９）";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(418, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 12);
            this.label9.TabIndex = 57;
            this.label9.Text = "売単価（半６）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(31, 173);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 12);
            this.label10.TabIndex = 59;
            this.label10.Text = "単位（半全２）";
            // 
            // TaniTextBox
            // 
            this.TaniTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TaniTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TaniTextBox.Location = new System.Drawing.Point(177, 170);
            this.TaniTextBox.MaxLength = 2;
            this.TaniTextBox.Name = "TaniTextBox";
            this.TaniTextBox.Size = new System.Drawing.Size(31, 19);
            this.TaniTextBox.TabIndex = 6;
            // 
            // W6002Shohin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 266);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TaniTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TorokuButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.GroupKubunTextBox);
            this.Controls.Add(this.KubunTextBox);
            this.Controls.Add(this.UritankaTextBox);
            this.Controls.Add(this.HikiaiTextBox);
            this.Controls.Add(this.GentankaTextBox);
            this.Controls.Add(this.CaseTextBox);
            this.Controls.Add(this.IrisuTextBox);
            this.Controls.Add(this.ShohinNameTextBox);
            this.Controls.Add(this.ShohinCodeTextBox);
            this.Name = "W6002Shohin";
            this.Text = "商品";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Text box fields are public, so renaming one can break code outside this form. Their
        /// MaxLength values match the counts in the labels (code 13, cost 9, price 6), so change
        /// both together.
        /// </summary>
        public System.Windows.Forms.TextBox CaseTextBox;
        public System.Windows.Forms.TextBox IrisuTextBox;
        public System.Windows.Forms.TextBox ShohinNameTextBox;
        /// <summary>
        /// Code, cost and price boxes use ImeMode.Disable, so they take no Japanese IME input; the
        /// other boxes start in Hiragana.
        /// </summary>
        public System.Windows.Forms.TextBox ShohinCodeTextBox;
        public System.Windows.Forms.TextBox KubunTextBox;
        public System.Windows.Forms.TextBox UritankaTextBox;
        public System.Windows.Forms.TextBox HikiaiTextBox;
        /// <summary>
        /// Cost and price are right-aligned, unlike every other box.
        /// </summary>
        public System.Windows.Forms.TextBox GentankaTextBox;
        /// <summary>
        /// Its DialogResult is OK, so clicking it ends a modal ShowDialog with OK.
        /// </summary>
        private System.Windows.Forms.Button TorokuButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Tab order follows TabIndex, not Controls.Add order, so this box (6) sits between Case
        /// (5) and Hikiai (7).
        /// </summary>
        public System.Windows.Forms.TextBox TaniTextBox;
        /// <summary>
        /// TabIndex 1 makes this the first box in tab order; it uses ImeMode.Off rather than
        /// Disable.
        /// </summary>
        public System.Windows.Forms.TextBox GroupKubunTextBox;
    }
}
