namespace SisPon.cs
{
    partial class frmPrincipal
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
            this.cmbFuncionario = new System.Windows.Forms.ComboBox();
            this.btnativacao = new System.Windows.Forms.Button();
            this.btnimpressora = new System.Windows.Forms.Button();
            this.btnbancohoras = new System.Windows.Forms.Button();
            this.btnbiometria = new System.Windows.Forms.Button();
            this.btnregularizacao = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Funcionário:";
            // 
            // cmbFuncionario
            // 
            this.cmbFuncionario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFuncionario.FormattingEnabled = true;
            this.cmbFuncionario.Location = new System.Drawing.Point(36, 39);
            this.cmbFuncionario.Name = "cmbFuncionario";
            this.cmbFuncionario.Size = new System.Drawing.Size(212, 21);
            this.cmbFuncionario.TabIndex = 1;
            // 
            // btnativacao
            // 
            this.btnativacao.Location = new System.Drawing.Point(36, 80);
            this.btnativacao.Name = "btnativacao";
            this.btnativacao.Size = new System.Drawing.Size(212, 25);
            this.btnativacao.TabIndex = 2;
            this.btnativacao.Text = "&Ativar sistema";
            this.btnativacao.UseVisualStyleBackColor = true;
            this.btnativacao.Click += new System.EventHandler(this.btnativacao_Click);
            // 
            // btnimpressora
            // 
            this.btnimpressora.Location = new System.Drawing.Point(36, 111);
            this.btnimpressora.Name = "btnimpressora";
            this.btnimpressora.Size = new System.Drawing.Size(212, 25);
            this.btnimpressora.TabIndex = 3;
            this.btnimpressora.Text = "&Impressora";
            this.btnimpressora.UseVisualStyleBackColor = true;
            this.btnimpressora.Click += new System.EventHandler(this.btnimpressora_Click);
            // 
            // btnbancohoras
            // 
            this.btnbancohoras.Location = new System.Drawing.Point(36, 142);
            this.btnbancohoras.Name = "btnbancohoras";
            this.btnbancohoras.Size = new System.Drawing.Size(212, 25);
            this.btnbancohoras.TabIndex = 4;
            this.btnbancohoras.Text = "&Banco de horas";
            this.btnbancohoras.UseVisualStyleBackColor = true;
            this.btnbancohoras.Click += new System.EventHandler(this.btnbancohoras_Click);
            // 
            // btnbiometria
            // 
            this.btnbiometria.Location = new System.Drawing.Point(36, 173);
            this.btnbiometria.Name = "btnbiometria";
            this.btnbiometria.Size = new System.Drawing.Size(212, 25);
            this.btnbiometria.TabIndex = 5;
            this.btnbiometria.Text = "Cadastrar bio&metria";
            this.btnbiometria.UseVisualStyleBackColor = true;
            this.btnbiometria.Click += new System.EventHandler(this.btnbiometria_Click);
            // 
            // btnregularizacao
            // 
            this.btnregularizacao.Location = new System.Drawing.Point(36, 204);
            this.btnregularizacao.Name = "btnregularizacao";
            this.btnregularizacao.Size = new System.Drawing.Size(212, 25);
            this.btnregularizacao.TabIndex = 6;
            this.btnregularizacao.Text = "&Regularizações";
            this.btnregularizacao.UseVisualStyleBackColor = true;
            this.btnregularizacao.Click += new System.EventHandler(this.btnregularizacao_Click);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 247);
            this.Controls.Add(this.btnregularizacao);
            this.Controls.Add(this.btnbiometria);
            this.Controls.Add(this.btnbancohoras);
            this.Controls.Add(this.btnimpressora);
            this.Controls.Add(this.btnativacao);
            this.Controls.Add(this.cmbFuncionario);
            this.Controls.Add(this.label1);
            this.Name = "frmPrincipal";
            this.Text = "SisPon";
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFuncionario;
        private System.Windows.Forms.Button btnativacao;
        private System.Windows.Forms.Button btnimpressora;
        private System.Windows.Forms.Button btnbancohoras;
        private System.Windows.Forms.Button btnbiometria;
        private System.Windows.Forms.Button btnregularizacao;
    }
}
