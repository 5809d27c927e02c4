/*
 * Captures fingerprints for the employee in iduser with the NBioAPI device and stores each one as
 * text through Biometria, tagged with a finger number from 1 to 10. The counter numbiometria is
 * shared by all the handlers and shown in labelnum. The enrol handler raises it before capturing,
 * and checaErro lowers it again when a step fails. The skip button moves it on and wraps from 10
 * back to 1, and the delete button resets it. A caller that hides btncadastrar before loading gets
 * a view with only the Ok button.
 */
using NITGEN.SDK.NBioBSP;
using System;
using System.Windows.Forms;

namespace SisPon.cs
{
    public partial class frmCadBiometria : FormPai
    {
        private int iduser;
        /// <summary>
        /// Holds the next finger to enrol, starting at 1. It is public, so the caller can read or
        /// set it.
        /// </summary>
        public int numbiometria = 1;

        public frmCadBiometria()
        {
            InitializeComponent();
        }

        public int Iduser
        {
            get { return iduser; }
            set { iduser = value; }
        }

        /// <summary>
        /// A nonzero SDK return code counts as failure. This undoes the increment made at the start
        /// of the enrol handler, so the same finger is captured again on the next click.
        /// </summary>
        private bool checaErro(uint ret, string erro)
        {
            if (ret != 0)
            {
                MessageBox.Show("Ocorreu um erro na biometria.\n\n" + erro, "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
                numbiometria--;
                return true;
            }
            return false;
        }

        private void btncadastrar_Click(object sender, EventArgs e)
        {
            if (numbiometria.Equals(1))
            {
                MessageBox.Show("Após cadastrar uma biometria, pressione \"Cadastrar\" para cadastrar outra digital", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Raised before capturing, so numbiometria - 1 is the finger being enrolled. On the
            // first click it goes from 1 to 2, Dedo is 1, and the label then reads 2.
            numbiometria++;

            NBioAPI NitgenAPI = new NBioAPI();
            uint ret = 0;

            ret = NitgenAPI.OpenDevice(NITGEN.SDK.NBioBSP.NBioAPI.Type.DEVICE_ID.AUTO_DETECT);
            if (checaErro(ret, "Open device"))
                return;

            NBioAPI.Type.HFIR hFIR;
            ret = NitgenAPI.Capture(out hFIR);
            if (checaErro(ret, "Capture"))
                return;

            NBioAPI.Type.FIR_TEXTENCODE hTextFIR;
            ret = NitgenAPI.GetTextFIRFromHandle(hFIR, out hTextFIR, true);
            if (checaErro(ret, "Get FIR"))
                return;

            Biometria b = new Biometria();

            b.Dedo = numbiometria - 1;
            b.FIR = hTextFIR.TextFIR;
            b.Iduser = iduser;

            // When the insert returns zero or less, nothing is shown and the counter stays
            // advanced.
            if (b.insertBiometria() > 0)
            {
                MessageBox.Show("Biometria cadastrada com sucesso!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.SuspendLayout();
                labelnum.Text = numbiometria.ToString();
                this.ResumeLayout();
            }

            // After the tenth finger the counter is 11. Both buttons are disabled, and the label
            // is held at 10.
            if (numbiometria.Equals(11))
            {
                MessageBox.Show("Todas as digitais foram cadastradas!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btncadastrar.Enabled = false;
                btnignorar.Enabled = false;
                this.SuspendLayout();
                labelnum.Text = "10";
                this.ResumeLayout();
            }
        }

        private void btnignorar_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            numbiometria++;

            // Skipping past finger 10 wraps back to finger 1.
            if (numbiometria.Equals(11))
            {
                numbiometria = 1;
            }

            labelnum.Text = numbiometria.ToString();
            this.ResumeLayout();
        }

        private void btnexcluir_Click(object sender, EventArgs e)
        {
            // The counter goes back to finger 1 even when no rows are deleted, and enrolling is
            // offered again.
            numbiometria = 1;
            labelnum.Text = numbiometria.ToString();
            btncadastrar.Enabled = btnignorar.Enabled = true;
            Biometria b = new Biometria();
            b.Iduser = iduser;

            if (b.deletarBiometria() > 0)
            {
                MessageBox.Show("Todas as biometrias deste funcionário foram deletadas.", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void frmCadBiometria_Load(object sender, EventArgs e)
        {
            // Reads the visibility the caller set before Show, so a hidden enrol button turns the
            // form into the Ok-only view.
            if (this.btncadastrar.Visible.Equals(false))
            {
                this.btnok.Visible = true;
                AcceptButton = btnok;
            }
            else
            {
                this.btnok.Visible = false;
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
