/*
 * Activates the system from a key typed by the user. BancoExterno validates the key and reports
 * rental and payment flags for it, and the first line of initial.txt in the startup folder decides
 * what happens next. When that line is "0", the form closes without writing anything. Otherwise
 * the key is marked as used, initial.txt is rewritten, and the enterprise record receives the
 * biometric flag and the rental and paid-month values. An invalid key exits the application. Any
 * exception shows its message and also exits.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SisPon.cs
{
    public partial class frmAtivacao : FormPai
    {
        public frmAtivacao()
        {
            InitializeComponent();
        }

        private void frmAtivacao_Load(object sender, EventArgs e)
        {

        }

        private void btnAtivacao_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty key only shows a prompt; the form stays open for another try.
                if (!textBox1.Text.Equals(""))
                {
                    StreamWriter sw;
                    BancoExterno be = new BancoExterno();
                    if (be.verificaChave(textBox1.Text))
                    {
                        // Only the first line is read. A missing or empty file leads to an
                        // exception, and the catch block then exits the application.
                        StreamReader sr = new StreamReader(Application.StartupPath + @"\initial.txt");
                        string linha = sr.ReadLine();
                        sr.Close();
                        sr.Dispose();

                        int mes_aluguel;
                        int mes_pago;

                        // Both flags are fetched before the branch, but only the non-"0" path uses
                        // them.
                        be.conferePagamentos(out mes_aluguel, out mes_pago, textBox1.Text);

                        be.confereBiometria(textBox1.Text);

                        if (linha.Equals("0"))
                        {
                            //Informando que é a primeira ativacao
                            this.Close();
                        }
                        else
                        {
                            // A return of zero or less only shows a warning; activation still goes
                            // on.
                            if (be.setaChaveUtilizada() <= 0)
                                MessageBox.Show("Entre em contato com o suporte técnico para informar a compra!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            //Informando que é uma nova chave
                            String aux = linha;
                            // Recreates initial.txt and writes the first line back unchanged, so
                            // it keeps the value read above.
                            sw = new StreamWriter(Application.StartupPath + @"\initial.txt");
                            sw.WriteLine(aux);
                            Enterprise ent = new Enterprise();
                            ent.Identerprise = 0;
                            // getEnterprise returns a new object that replaces ent; its Dtsignup
                            // is used for the second line written below.
                            ent = ent.getEnterprise();
                            ent.biometriaCod = (Program.acessoBiometria ? 1 : 0);
                            ent.modifyBiometric();

                            if (mes_aluguel.Equals(1))
                            {
                                ent.Aluguel = 1;
                            }
                            else
                                ent.Aluguel = 0;

                            // A paid flag of 1 stores the current month number, for example 3 in
                            // March; any other value stores 0.
                            if (mes_pago == 1)
                                ent.mesPago = DateTime.Now.Month;
                            else
                                ent.mesPago = 0;
                            ent.updateMesPago();
                            // Hour and minute are joined with no padding: 9:05 gives "95" and
                            // 14:30 gives "1430".
                            sw.WriteLine(ent.Dtsignup.Hour.ToString() + ent.Dtsignup.Minute.ToString());

                            sw.Close();
                            sw.Dispose();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Sua chave não está válida, ou já foi utilizada.", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                    }

                    // Both the "0" path and the new-key path reach this restart message.
                    MessageBox.Show("Por favor, inicie o aplicativo novamente para a verificação da chave de ativação", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Digite a chave de ativação!", "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Ocorreu um erro ao ativar o sistema.\n\nContacte o suporte técnico.\n\n" + er.Message, "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
    }
}
