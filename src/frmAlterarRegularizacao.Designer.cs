namespace SisPon.cs
{
    partial class frmAlterarRegularizacao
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
            this.dtphora = new System.Windows.Forms.DateTimePicker();
            this.btnaprovar = new System.Windows.Forms.Button();
            this.btnrecusar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hora:";
            // 
            // dtphora
            // 
            this.dtphora.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtphora.Location = new System.Drawing.Point(36, 42);
            this.dtphora.Name = "dtphora";
            this.dtphora.ShowUpDown = true;
            this.dtphora.Size = new System.Drawing.Size(212, 20);
            this.dtphora.TabIndex = 1;
            // 
            // btnaprovar
            // 
            this.btnaprovar.Location = new System.Drawing.Point(55, 83);
            this.btnaprovar.Name = "btnaprovar";
            this.btnaprovar.Size = new System.Drawing.Size(84, 23);
            this.btnaprovar.TabIndex = 2;
            this.btnaprovar.Text = "&Aprovar";
            this.btnaprovar.UseVisualStyleBackColor = true;
            this.btnaprovar.Click += new System.EventHandler(this.btnaprovar_Click);
            // 
            // btnrecusar
            // 
            this.btnrecusar.Location = new System.Drawing.Point(145, 83);
            this.btnrecusar.Name = "btnrecusar";
            this.btnrecusar.Size = new System.Drawing.Size(84, 23);
            this.btnrecusar.TabIndex = 3;
            this.btnrecusar.Text = "&Recusar";
            this.btnrecusar.UseVisualStyleBackColor = true;
            this.btnrecusar.Click += new System.EventHandler(this.btnrecusar_Click);
            // 
            // frmAlterarRegularizacao
            // 
            this.AcceptButton = this.btnaprovar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 124);
            this.Controls.Add(this.btnrecusar);
            this.Controls.Add(this.btnaprovar);
            this.Controls.Add(this.dtphora);
            this.Controls.Add(this.label1);
            this.Name = "frmAlterarRegularizacao";
            this.Text = "SisPon - Alterar Regularização";
            this.Load += new System.EventHandler(this.frmAlterarRegularizacao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtphora;
        private System.Windows.Forms.Button btnaprovar;
        private System.Windows.Forms.Button btnrecusar;
    }
}
