/*
 * Designer half of the selection dialog. It builds a list box, a select button and an instruction
 * label. Both the button's Click and the list box's DoubleClick go to the same handler, so either
 * one stores the selected line in Tag and closes the form.
 */
namespace TouitsuProg
{
    partial class W1003Ichiran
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
            // Frees the components container only on an explicit Dispose. When it is called with
            // disposing false, only the base cleanup runs.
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
            this.IchiranListBox = new System.Windows.Forms.ListBox();
            this.SentakuButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // IchiranListBox
            // 
            this.IchiranListBox.FormattingEnabled = true;
            this.IchiranListBox.HorizontalScrollbar = true;
            this.IchiranListBox.Location = new System.Drawing.Point(12, 30);
            this.IchiranListBox.Name = "IchiranListBox";
            this.IchiranListBox.Size = new System.Drawing.Size(760, 340);
            this.IchiranListBox.TabIndex = 1;
            this.IchiranListBox.DoubleClick += new System.EventHandler(this.SentakuButton_Click);
            // 
            // SentakuButton
            // 
            this.SentakuButton.Location = new System.Drawing.Point(689, 380);
            this.SentakuButton.Name = "SentakuButton";
            this.SentakuButton.Size = new System.Drawing.Size(83, 26);
            this.SentakuButton.TabIndex = 2;
            this.SentakuButton.Text = "選択";
            this.SentakuButton.UseVisualStyleBackColor = true;
            this.SentakuButton.Click += new System.EventHandler(this.SentakuButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "行を選んで「選択」を押してください";
            // 
            // W1003Ichiran
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 418);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SentakuButton);
            this.Controls.Add(this.IchiranListBox);
            this.Name = "W1003Ichiran";
            this.Text = "一覧";
            this.Load += new System.EventHandler(this.W1003Ichiran_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// 一覧ファイルの行。選んだ行が Tag で返る。
        /// </summary>
        public System.Windows.Forms.ListBox IchiranListBox;
        private System.Windows.Forms.Button SentakuButton;
        private System.Windows.Forms.Label label1;
    }
}
