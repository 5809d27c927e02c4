namespace SisPon.cs
{
    partial class frmBancoHoras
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
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNomeFunc = new System.Windows.Forms.ComboBox();
            this.txtAcumulado = new System.Windows.Forms.MaskedTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Digite as horas:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Selecione o funcionário:";
            // 
            // cmbNomeFunc
            // 
            this.cmbNomeFunc.FormattingEnabled = true;
            this.cmbNomeFunc.Location = new System.Drawing.Point(66, 49);
            this.cmbNomeFunc.Name = "cmbNomeFunc";
            this.cmbNomeFunc.Size = new System.Drawing.Size(172, 21);
            this.cmbNomeFunc.TabIndex = 3;
            // 
            // txtAcumulado
            // 
            this.txtAcumulado.Location = new System.Drawing.Point(66, 100);
            this.txtAcumulado.Mask = "#9999,99";
            this.txtAcumulado.Name = "txtAcumulado";
            this.txtAcumulado.Size = new System.Drawing.Size(172, 20);
            this.txtAcumulado.TabIndex = 4;
            this.txtAcumulado.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(111, 135);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "&Salvar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmBancoHoras
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 170);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtAcumulado);
            this.Controls.Add(this.cmbNomeFunc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmBancoHoras";
            this.Text = "SisPon - Banco de Horas";
            this.Load += new System.EventHandler(this.frmBancoHoras_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbNomeFunc;
        private System.Windows.Forms.MaskedTextBox txtAcumulado;
        private System.Windows.Forms.Button button1;
    }
}
