/*
 * Lets the user choose the enterprise's printer: on load it shows the print dialog and copies the
 * chosen printer name into the text box. Save stores that name through Enterprise.atualizaPrinter
 * and, on success, prints a test page with the enterprise's name, CNPJ and address. The test text
 * is passed through the textoimpressao field, which the PrintPage handler draws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SisPon.cs
{
	public class frmAlterarImpressora : FormPai
	{
		private IContainer components;
		private Label label1;
		private TextBox txtImpressora;
		private Button btnsalvar;
		private PrintDocument printDocument1;
		private PrintDialog printDialog1;

		public frmAlterarImpressora()
		{
			InitializeComponent();
		}
		void btnsalvar_Click(object sender, EventArgs e)
		{
			Enterprise empresa = new Enterprise();
			// A new Enterprise has identerprise 0, so getEnterprise loads the first enterprise in
			// the table.
			empresa = empresa.getEnterprise();
			empresa.Printername = txtImpressora.Text.Trim();
			if(empresa.atualizaPrinter() > 0){
				MessageBox.Show("Sucesso! Será enviado uma impressão de teste.", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Must be set before Print is called, because Print raises PrintPage, which reads
                // this field.
                textoimpressao = "Impressão de teste\n\n" + empresa.Razaosocial+"\nCNPJ: "+empresa.Cnpj+"\n"+empresa.Street+", "+empresa.City+"/"+empresa.State+"\n\n"+
                                    "Fim da impressão de teste";
                // A printing error is only shown; the printer name saved above stays in the
                // database.
                try
                {
                    printDocument1.PrinterSettings.PrinterName = empresa.Printername;
                    printDocument1.Print();
                }
                catch (Exception ex){
                    MessageBox.Show("Não foi possível imprimir! Erro: "+ex.Message, "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
			}
			else
			{
				MessageBox.Show("Ocorreu um erro!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// The form closes whether the save succeeded or not.
			Close();
		}
		void frmAlterarImpressora_Load(object sender, EventArgs e)
		{
			Enterprise empresa = new Enterprise();
			empresa = empresa.getEnterprise();
            // The dialog result is not checked; if the user cancels, the box still gets the
            // printer name held in the dialog's settings.
            printDialog1.ShowDialog();
			txtImpressora.Text = printDialog1.PrinterSettings.PrinterName;
			
		}

        void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font("Verdana", 8))
            {                
                // Draws the whole text on a single page in 8 pt Verdana, wrapped inside the page
                // margins; no further pages are requested.
                e.Graphics.DrawString(textoimpressao, font, Brushes.Black, e.MarginBounds);
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.btnsalvar = new System.Windows.Forms.Button();
			this.txtImpressora = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printDialog1
			// 
			this.printDialog1.AllowPrintToFile = false;
			this.printDialog1.UseEXDialog = true;
			// 
			// btnsalvar
			// 
			this.btnsalvar.Location = new System.Drawing.Point(99, 83);
			this.btnsalvar.Name = "btnsalvar";
			this.btnsalvar.Size = new System.Drawing.Size(78, 25);
			this.btnsalvar.TabIndex = 2;
			this.btnsalvar.Text = "&Salvar";
			this.btnsalvar.UseVisualStyleBackColor = true;
			this.btnsalvar.Click += new System.EventHandler(this.btnsalvar_Click);
			// 
			// txtImpressora
			// 
			this.txtImpressora.Location = new System.Drawing.Point(29, 48);
			this.txtImpressora.Name = "txtImpressora";
			this.txtImpressora.Size = new System.Drawing.Size(231, 20);
			this.txtImpressora.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(26, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Impressora padrão:";
			// 
			// frmAlterarImpressora
			// 
			this.AcceptButton = this.btnsalvar;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 124);
			this.Controls.Add(this.btnsalvar);
			this.Controls.Add(this.txtImpressora);
			this.Controls.Add(this.label1);
			this.Name = "frmAlterarImpressora";
			this.Text = "SisPon - Alterar Impressora";
			this.Load += new System.EventHandler(this.frmAlterarImpressora_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        private string textoimpressao = "";

    }
}
