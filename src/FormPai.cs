/*
 * Base window for the application's forms: fixed single border, no maximize box, white background,
 * centred on screen, titled SisPon, with the icon from its resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SisPon.cs
{		
	public class FormPai : Form
	{
        private IContainer components;

        public FormPai()
		{
			InitializeComponent();
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Runs after InitializeComponent, so this title replaces the "Form1" set there.
            this.Text = "SisPon";
            this.BackColor = Color.White;
            StartPosition = FormStartPosition.CenterScreen;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPai));
			this.SuspendLayout();
			// 
			// FormPai
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = (Icon)(resources.GetObject("$this.Icon"));
			this.Name = "FormPai";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}	
	}
}
