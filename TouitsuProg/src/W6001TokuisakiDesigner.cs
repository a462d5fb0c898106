/*
 * Lays out the customer entry form as ten public text boxes in two columns. Each has a label
 * stating its character limit, and MaxLength matches that limit. Name fields use the hiragana IME,
 * while code and number fields have the IME off or disabled. The register button has no click
 * handler; its OK DialogResult alone ends a modal ShowDialog with OK. The entered values stay in
 * the public text boxes.
 */
namespace TouitsuProg
{
    partial class W6001Tokuisaki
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
            // Releases the container only when disposing is true, then always calls the base
            // Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupKubunTextBox = new System.Windows.Forms.TextBox();
            this.ShameiTextBox = new System.Windows.Forms.TextBox();
            this.TenmeiTextBox = new System.Windows.Forms.TextBox();
            this.ShaMiseCodeTextBox = new System.Windows.Forms.TextBox();
            this.BunruiTextBox = new System.Windows.Forms.TextBox();
            this.DenpyoKubunTextBox = new System.Windows.Forms.TextBox();
            this.TorihikisakiCodeTextBox = new System.Windows.Forms.TextBox();
            this.TorihikisakiMei1TextBox = new System.Windows.Forms.TextBox();
            this.TorihikisakiMei2TextBox = new System.Windows.Forms.TextBox();
            this.BinTextBox = new System.Windows.Forms.TextBox();
            this.TorokuButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // ShameiTextBox
            // 
            this.ShameiTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ShameiTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.ShameiTextBox.Location = new System.Drawing.Point(177, 43);
            this.ShameiTextBox.MaxLength = 20;
            this.ShameiTextBox.Name = "ShameiTextBox";
            this.ShameiTextBox.Size = new System.Drawing.Size(173, 19);
            this.ShameiTextBox.TabIndex = 2;
            // 
            // TenmeiTextBox
            // 
            this.TenmeiTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TenmeiTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TenmeiTextBox.Location = new System.Drawing.Point(177, 75);
            this.TenmeiTextBox.MaxLength = 20;
            this.TenmeiTextBox.Name = "TenmeiTextBox";
            this.TenmeiTextBox.Size = new System.Drawing.Size(173, 19);
            this.TenmeiTextBox.TabIndex = 3;
            // 
            // ShaMiseCodeTextBox
            // 
            this.ShaMiseCodeTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ShaMiseCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ShaMiseCodeTextBox.Location = new System.Drawing.Point(177, 107);
            this.ShaMiseCodeTextBox.MaxLength = 9;
            this.ShaMiseCodeTextBox.Name = "ShaMiseCodeTextBox";
            this.ShaMiseCodeTextBox.Size = new System.Drawing.Size(89, 19);
            this.ShaMiseCodeTextBox.TabIndex = 4;
            // 
            // BunruiTextBox
            // 
            this.BunruiTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BunruiTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.BunruiTextBox.Location = new System.Drawing.Point(177, 139);
            this.BunruiTextBox.MaxLength = 4;
            this.BunruiTextBox.Name = "BunruiTextBox";
            this.BunruiTextBox.Size = new System.Drawing.Size(50, 19);
            this.BunruiTextBox.TabIndex = 5;
            // 
            // DenpyoKubunTextBox
            // 
            this.DenpyoKubunTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.DenpyoKubunTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.DenpyoKubunTextBox.Location = new System.Drawing.Point(177, 171);
            this.DenpyoKubunTextBox.MaxLength = 2;
            this.DenpyoKubunTextBox.Name = "DenpyoKubunTextBox";
            this.DenpyoKubunTextBox.Size = new System.Drawing.Size(31, 19);
            this.DenpyoKubunTextBox.TabIndex = 6;
            // 
            // TorihikisakiCodeTextBox
            // 
            this.TorihikisakiCodeTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TorihikisakiCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TorihikisakiCodeTextBox.Location = new System.Drawing.Point(501, 11);
            this.TorihikisakiCodeTextBox.MaxLength = 9;
            this.TorihikisakiCodeTextBox.Name = "TorihikisakiCodeTextBox";
            this.TorihikisakiCodeTextBox.Size = new System.Drawing.Size(89, 19);
            this.TorihikisakiCodeTextBox.TabIndex = 7;
            // 
            // TorihikisakiMei1TextBox
            // 
            this.TorihikisakiMei1TextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TorihikisakiMei1TextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TorihikisakiMei1TextBox.Location = new System.Drawing.Point(501, 43);
            this.TorihikisakiMei1TextBox.MaxLength = 20;
            this.TorihikisakiMei1TextBox.Name = "TorihikisakiMei1TextBox";
            this.TorihikisakiMei1TextBox.Size = new System.Drawing.Size(173, 19);
            this.TorihikisakiMei1TextBox.TabIndex = 8;
            // 
            // TorihikisakiMei2TextBox
            // 
            this.TorihikisakiMei2TextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TorihikisakiMei2TextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TorihikisakiMei2TextBox.Location = new System.Drawing.Point(501, 75);
            this.TorihikisakiMei2TextBox.MaxLength = 20;
            this.TorihikisakiMei2TextBox.Name = "TorihikisakiMei2TextBox";
            this.TorihikisakiMei2TextBox.Size = new System.Drawing.Size(173, 19);
            this.TorihikisakiMei2TextBox.TabIndex = 9;
            // 
            // BinTextBox
            // 
            this.BinTextBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BinTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.BinTextBox.Location = new System.Drawing.Point(501, 107);
            this.BinTextBox.MaxLength = 2;
            this.BinTextBox.Name = "BinTextBox";
            this.BinTextBox.Size = new System.Drawing.Size(31, 19);
            this.BinTextBox.TabIndex = 10;
            // 
            // TorokuButton
            // 
            this.TorokuButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.TorokuButton.Location = new System.Drawing.Point(591, 207);
            this.TorokuButton.Name = "TorokuButton";
            this.TorokuButton.Size = new System.Drawing.Size(83, 26);
            this.TorokuButton.TabIndex = 11;
            this.TorokuButton.Text = "登録";
            this.TorokuButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "選択グループ区分（半全１０）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.TabIndex = 51;
            this.label2.Text = "社名（半全２０）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "店名（半全２０）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 12);
            this.label4.TabIndex = 53;
            this.label4.Text = "社店コード（半９）";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 12);
            this.label5.TabIndex = 54;
            this.label5.Text = "分類コード（半４）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 12);
            this.label6.TabIndex = 55;
            this.label6.Text = "伝票区分（半２）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(358, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 12);
            this.label7.TabIndex = 56;
            this.label7.Text = "取引先コード（半９）";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(358, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 12);
            this.label8.TabIndex = 57;
            this.label8.Text = "取引先名１（半全２０）";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(358, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 12);
            this.label9.TabIndex = 58;
            this.label9.Text = "取引先名２（半全２０）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(358, 114);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 12);
            this.label10.TabIndex = 59;
            this.label10.Text = "便（半２）";
            // 
            // W6001Tokuisaki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 266);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TorokuButton);
            this.Controls.Add(this.BinTextBox);
            this.Controls.Add(this.TorihikisakiMei2TextBox);
            this.Controls.Add(this.TorihikisakiMei1TextBox);
            this.Controls.Add(this.TorihikisakiCodeTextBox);
            this.Controls.Add(this.DenpyoKubunTextBox);
            this.Controls.Add(this.BunruiTextBox);
            this.Controls.Add(this.ShaMiseCodeTextBox);
            this.Controls.Add(this.TenmeiTextBox);
            this.Controls.Add(this.ShameiTextBox);
            this.Controls.Add(this.GroupKubunTextBox);
            this.Name = "W6001Tokuisaki";
            this.Text = "得意先";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// 一覧の行の値を出し入れするので公開する。
        /// </summary>
        public System.Windows.Forms.TextBox GroupKubunTextBox;
        public System.Windows.Forms.TextBox ShameiTextBox;
        public System.Windows.Forms.TextBox TenmeiTextBox;
        /// <summary>
        /// MaxLength 9 with the IME disabled, matching the nine half-width characters its label
        /// states.
        /// </summary>
        public System.Windows.Forms.TextBox ShaMiseCodeTextBox;
        public System.Windows.Forms.TextBox BunruiTextBox;
        public System.Windows.Forms.TextBox DenpyoKubunTextBox;
        public System.Windows.Forms.TextBox TorihikisakiCodeTextBox;
        public System.Windows.Forms.TextBox TorihikisakiMei1TextBox;
        public System.Windows.Forms.TextBox TorihikisakiMei2TextBox;
        /// <summary>
        /// Two characters at most, like the slip-type box.
        /// </summary>
        public System.Windows.Forms.TextBox BinTextBox;
        /// <summary>
        /// DialogResult が OK なので、押すとモーダルの ShowDialog が OK で終わる。
        /// </summary>
        private System.Windows.Forms.Button TorokuButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
    }
}
