/*
 * Fills a drop-down with the employees when the window loads and opens the other screens as modal
 * dialogs. The activation, printer and hour-bank screens open without an employee. The biometrics
 * and corrections screens first get an id from funcionarioSelecionado and open only when that id
 * is not 0.
 */
using System;
using System.Windows.Forms;

namespace SisPon.cs
{
    /// <summary>
    /// Main window: picks an employee and opens the screens.
    /// </summary>
    public partial class frmPrincipal : FormPai
    {
        public frmPrincipal()
        {
            InitializeComponent();
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            User u = new User();

            // The first table of getUser feeds the list. DisplayMember and ValueMember name its
            // nameuser and iduser columns, so SelectedValue carries the id.
            cmbFuncionario.DataSource = u.getUser().Tables[0];
            cmbFuncionario.DisplayMember = "nameuser";
            cmbFuncionario.ValueMember = "iduser";
        }

        /// <summary>
        /// Returns the chosen employee's id, or 0 after asking for one.
        /// </summary>
        private int funcionarioSelecionado()
        {
            // An index of -1 means no row is chosen. The warning shows and 0 comes back, which
            // both button handlers take as a sign to open nothing.
            if (cmbFuncionario.SelectedIndex.Equals(-1))
            {
                MessageBox.Show("Selecione um funcionário!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            return Convert.ToInt32(cmbFuncionario.SelectedValue);
        }

        private void btnativacao_Click(object sender, EventArgs e)
        {
            new frmAtivacao().ShowDialog();
        }

        private void btnimpressora_Click(object sender, EventArgs e)
        {
            new frmAlterarImpressora().ShowDialog();
        }

        private void btnbancohoras_Click(object sender, EventArgs e)
        {
            new frmBancoHoras().ShowDialog();
        }

        private void btnbiometria_Click(object sender, EventArgs e)
        {
            int iduser = funcionarioSelecionado();
            if (iduser != 0)
            {
                // The object initializer sets Iduser before ShowDialog, and this window waits
                // until the dialog closes.
                new frmCadBiometria { Iduser = iduser }.ShowDialog();
            }
        }

        private void btnregularizacao_Click(object sender, EventArgs e)
        {
            int iduser = funcionarioSelecionado();
            if (iduser != 0)
            {
                new frmAnalisaRegularizacao { Iduser = iduser }.ShowDialog();
            }
        }
    }
}
