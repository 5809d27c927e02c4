namespace SisPon.cs
{
    partial class frmAtivacao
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnAtivacao = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Digite a chave de ativação:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(17, 56);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(255, 20);
            this.textBox1.TabIndex = 1;
            // 
            // btnAtivacao
            // 
            this.btnAtivacao.Location = new System.Drawing.Point(85, 97);
            this.btnAtivacao.Name = "btnAtivacao";
            this.btnAtivacao.Size = new System.Drawing.Size(111, 23);
            this.btnAtivacao.TabIndex = 2;
            this.btnAtivacao.Text = "&Ativar";
            this.btnAtivacao.UseVisualStyleBackColor = true;
            this.btnAtivacao.Click += new System.EventHandler(this.btnAtivacao_Click);
            // 
            // frmAtivacao
            // 
            this.AcceptButton = this.btnAtivacao;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 148);
            this.Controls.Add(this.btnAtivacao);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Name = "frmAtivacao";
            this.Text = "SisPon - Ativar sistema";
            this.Load += new System.EventHandler(this.frmAtivacao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnAtivacao;
    }
}
