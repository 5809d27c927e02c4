namespace SisPon.cs
{
    partial class frmAnalisaRegularizacao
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
            this.gdmoviment = new System.Windows.Forms.DataGridView();
            this.btnaprovartodos = new System.Windows.Forms.Button();
            this.btnrecusartodos = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gdmoviment)).BeginInit();
            this.SuspendLayout();
            // 
            // gdmoviment
            // 
            this.gdmoviment.AllowUserToAddRows = false;
            this.gdmoviment.AllowUserToDeleteRows = false;
            this.gdmoviment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdmoviment.Location = new System.Drawing.Point(12, 12);
            this.gdmoviment.Name = "gdmoviment";
            this.gdmoviment.ReadOnly = true;
            this.gdmoviment.Size = new System.Drawing.Size(587, 199);
            this.gdmoviment.TabIndex = 0;
            this.gdmoviment.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdmoviment_CellDoubleClick);
            // 
            // btnaprovartodos
            // 
            this.btnaprovartodos.Location = new System.Drawing.Point(193, 233);
            this.btnaprovartodos.Name = "btnaprovartodos";
            this.btnaprovartodos.Size = new System.Drawing.Size(105, 23);
            this.btnaprovartodos.TabIndex = 1;
            this.btnaprovartodos.Text = "&Aprovar todos";
            this.btnaprovartodos.UseVisualStyleBackColor = true;
            this.btnaprovartodos.Click += new System.EventHandler(this.btnaprovartodos_Click);
            // 
            // btnrecusartodos
            // 
            this.btnrecusartodos.Location = new System.Drawing.Point(304, 233);
            this.btnrecusartodos.Name = "btnrecusartodos";
            this.btnrecusartodos.Size = new System.Drawing.Size(108, 23);
            this.btnrecusartodos.TabIndex = 2;
            this.btnrecusartodos.Text = "&Recusar todos";
            this.btnrecusartodos.UseVisualStyleBackColor = true;
            this.btnrecusartodos.Click += new System.EventHandler(this.btnrecusartodos_Click);
            // 
            // frmAnalisaRegularizacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 269);
            this.Controls.Add(this.btnrecusartodos);
            this.Controls.Add(this.btnaprovartodos);
            this.Controls.Add(this.gdmoviment);
            this.Name = "frmAnalisaRegularizacao";
            this.Text = "SisPon - Verificar Regularizações";
            this.Load += new System.EventHandler(this.frmAnalisaRegularizacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdmoviment)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gdmoviment;
        private System.Windows.Forms.Button btnaprovartodos;
        private System.Windows.Forms.Button btnrecusartodos;
    }
}
