using System;
using System.Windows.Forms;

namespace SisPon.cs
{
    public partial class frmAlterarRegularizacao : FormPai
    {
        private int idmoviment;
        private string typemoviment;
        private Moviment m = new Moviment();

        public int Idmoviment
        {
            get { return idmoviment; }
            set { idmoviment = value; }
        }

        /// <summary>
        /// The movement code (ME, MS, ...) that the correction gets in workday when approved.
        /// </summary>
        public string Typemoviment
        {
            get { return typemoviment; }
            set { typemoviment = value; }
        }

        public frmAlterarRegularizacao()
        {
            InitializeComponent();
        }

        private void frmAlterarRegularizacao_Load(object sender, EventArgs e)
        {
            m.Idmoviment = idmoviment;
            m.loadMoviment();
            dtphora.Value = m.Inputhour;
        }

        /// <summary>
        /// Tells the outcome and closes.
        /// </summary>
        private void conclui(bool sucesso)
        {
            if (sucesso)
            {
                MessageBox.Show("Sucesso!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Ocorreu um erro!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        /// <summary>
        /// Stores the edited time on the correction's own date, then approves it.
        /// </summary>
        private void btnaprovar_Click(object sender, EventArgs e)
        {
            m.Inputhour = m.Inputhour.Date + dtphora.Value.TimeOfDay;
            conclui(m.alteraHora() > 0 && m.regularizarMoviment(typemoviment, idmoviment) > 0);
        }

        private void btnrecusar_Click(object sender, EventArgs e)
        {
            conclui(m.deletarMoviment() > 0);
        }
    }
}
