namespace WKEnviaDIOPS
{
    partial class WKEnviaDiopsDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.arquivoLabel = new System.Windows.Forms.Label();
            this.arquivoTextBox = new System.Windows.Forms.TextBox();
            this.enviarButton = new System.Windows.Forms.Button();
            this.resultadoTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // arquivoLabel
            // 
            this.arquivoLabel.AutoSize = true;
            this.arquivoLabel.Location = new System.Drawing.Point(12, 15);
            this.arquivoLabel.Name = "arquivoLabel";
            this.arquivoLabel.Size = new System.Drawing.Size(46, 13);
            this.arquivoLabel.TabIndex = 0;
            this.arquivoLabel.Text = "Arquivo:";
            // 
            // arquivoTextBox
            // 
            this.arquivoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.arquivoTextBox.Location = new System.Drawing.Point(64, 12);
            this.arquivoTextBox.Name = "arquivoTextBox";
            this.arquivoTextBox.Size = new System.Drawing.Size(404, 20);
            this.arquivoTextBox.TabIndex = 1;
            // 
            // enviarButton
            // 
            this.enviarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.enviarButton.Location = new System.Drawing.Point(393, 40);
            this.enviarButton.Name = "enviarButton";
            this.enviarButton.Size = new System.Drawing.Size(75, 23);
            this.enviarButton.TabIndex = 2;
            this.enviarButton.Text = "Enviar";
            this.enviarButton.UseVisualStyleBackColor = true;
            this.enviarButton.Click += new System.EventHandler(this.enviarButton_Click);
            // 
            // resultadoTextBox
            // 
            this.resultadoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultadoTextBox.Location = new System.Drawing.Point(12, 69);
            this.resultadoTextBox.Multiline = true;
            this.resultadoTextBox.Name = "resultadoTextBox";
            this.resultadoTextBox.ReadOnly = true;
            this.resultadoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.resultadoTextBox.Size = new System.Drawing.Size(456, 101);
            this.resultadoTextBox.TabIndex = 3;
            // 
            // WKEnviaDiopsDlg
            // 
            this.AcceptButton = this.enviarButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 182);
            this.Controls.Add(this.resultadoTextBox);
            this.Controls.Add(this.enviarButton);
            this.Controls.Add(this.arquivoTextBox);
            this.Controls.Add(this.arquivoLabel);
            this.Name = "WKEnviaDiopsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envio do DIOPS Cadastral";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label arquivoLabel;
        internal System.Windows.Forms.TextBox arquivoTextBox;
        internal System.Windows.Forms.Button enviarButton;
        internal System.Windows.Forms.TextBox resultadoTextBox;
    }
}
