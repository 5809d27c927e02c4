/*
 * Sets an opening hour-bank balance for an employee chosen from the list returned by
 * User.getUserNoHourBank. A save builds a Hourbank in which every counter is zero except
 * Acumulado, which is read from the masked field. The record is dated the first day of the
 * previous month and is then inserted. The combo and the field are reloaded after every attempt.
 */
using System;
using System.Windows.Forms;

namespace SisPon.cs
{
    public partial class frmBancoHoras : FormPai
    {
        private void carregarForm()
        {
            // Loading the combo clears the field and rebinds the list, so the employee list is
            // fetched again after each save.
            txtAcumulado.Clear();

            User u = new User();

            cmbNomeFunc.Text = "";
            cmbNomeFunc.DataSource = u.getUserNoHourBank().Tables[0];
            cmbNomeFunc.DisplayMember = "nameuser";
            cmbNomeFunc.ValueMember = "iduser";
            cmbNomeFunc.Refresh();
        }

        public frmBancoHoras()
        {
            InitializeComponent();
        }

        private void frmBancoHoras_Load(object sender, EventArgs e)
        {
            carregarForm();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (cmbNomeFunc.SelectedIndex.Equals(-1))
            {
                MessageBox.Show("Selecione um funcionário!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                Hourbank h = new Hourbank();
                h.Compensationhours = h.Dsrhours = h.Actuallyworked = 0;

                if (!DateTime.Now.Month.Equals(1))
                {
                    // Dates the balance to the first of the previous month; a save made in January
                    // gives December 1 of the year before.
                    h.Dtupdate = new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, 1);
                }
                else
                {
                    h.Dtupdate = new DateTime(DateTime.Now.Year - 1, 12, 1);
                }

                // Unfilled mask positions (the "_" prompt) become 0 and dots become commas before
                // parsing. For example, "_0012,30" becomes "00012,30", which is 12.3 under a
                // culture whose decimal separator is a comma.
                h.Acumulado = Convert.ToSingle(txtAcumulado.Text.Replace("_", "0").Replace(".", ","));            
                h.Excusedabsence = h.Extraworkday = h.Nighthours = 0;
                h.Pago = h.Unexcusedabsence = h.Workedhour = 0;
                h.Iduser = Convert.ToInt32(cmbNomeFunc.SelectedValue);

                if (h.insertHourbank() > 0)
                {
                    MessageBox.Show("Sucesso!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Não foi possível inserir!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Erro: " + er.Message, "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even after an error, so a failed save still clears the typed hours.
                carregarForm();
            }
        }
    }
}
