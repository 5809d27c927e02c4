/*
 * Tests four small screens on empty tables with message boxes captured by Tela. They cover
 * activation key rejection, saving the printer name and printing a test page, the biometrics
 * finger counter with its register, skip and delete buttons, and the OK-only layout when register
 * is hidden.
 */
using System;
using System.Windows.Forms;
using SisPon.cs;
using Xunit;

namespace SisPon.Tests
{
    public class AtivacaoTests : Tela
    {
        [Fact]
        public void ChaveVaziaEChaveRecusada()
        {
            frmAtivacao f = Abre(new frmAtivacao());
            Button ativar = Controle<Button>(f, "btnAtivacao");

            // The first click has an empty box; the second sends a key the form rejects.
            ativar.PerformClick();
            Controle<TextBox>(f, "textBox1").Text = "AAAA-BBBB-CCCC";
            ativar.PerformClick();

            Assert.Equal("Digite a chave de ativação!", Mensagens[0]);
            Assert.Equal("Sua chave não está válida, ou já foi utilizada.", Mensagens[1]);
        }
    }

    public class ImpressoraTests : Tela
    {
        public ImpressoraTests()
        {
            // The printer name starts empty, so the "SisPon" shown in the box comes from the form,
            // not from the table.
            new Enterprise { Razaosocial = "Empresa", Cnpj = "12345678000199", Street = "Rua A", City = "Cidade", State = "SP", Dtsignup = DateTime.Now, Printername = "" }.insertEnterprise();
        }

        [Fact]
        public void GuardaAImpressoraEImprimeOTeste()
        {
            frmAlterarImpressora f = Abre(new frmAlterarImpressora());
            TextBox impressora = Controle<TextBox>(f, "txtImpressora");
            Assert.Equal("SisPon", impressora.Text);

            // Saves the box text, then prints a test page. Tela cancels any print dialog.
            Controle<Button>(f, "btnsalvar").PerformClick();

            Assert.Equal("SisPon", Sql("SELECT printername FROM enterprise;"));
            Assert.Equal(new[] { "Sucesso! Será enviado uma impressão de teste." }, Mensagens);
        }

        [Fact]
        public void ImpressoraQueNaoExisteNaoImprime()
        {
            frmAlterarImpressora f = Abre(new frmAlterarImpressora());
            Controle<TextBox>(f, "txtImpressora").Text = "Inexistente";
            Controle<Button>(f, "btnsalvar").PerformClick();

            Assert.Equal("Inexistente", Sql("SELECT printername FROM enterprise;"));
            // Index 1: another message box opens before the print failure. Only the start of the
            // failure text is checked.
            Assert.StartsWith("Não foi possível imprimir!", Mensagens[1]);
        }
    }

    public class BiometriaTests : Tela
    {
        /// <summary>
        /// C# runs field initializers before Tela's constructor, so this form opens before the
        /// tables are truncated and the timer starts. It is for user 7.
        /// </summary>
        private frmCadBiometria f = Abre(new frmCadBiometria { Iduser = 7 });

        /// <summary>
        /// Returns labelnum, the finger number the form offers next.
        /// </summary>
        private string clica(string botao)
        {
            Controle<Button>(f, botao).PerformClick();
            return f.labelnum.Text;
        }

        [Fact]
        public void CadastraAsDigitaisEmOrdem()
        {
            // Starting at finger 1, each register stores the current finger and advances: 1 is
            // stored and the label shows 2, then 2 is stored and it shows 3.
            Assert.Equal("2", clica("btncadastrar"));
            Assert.Equal("3", clica("btncadastrar"));

            Assert.Equal(new[] { "Após cadastrar uma biometria, pressione \"Cadastrar\" para cadastrar outra digital",
                "Biometria cadastrada com sucesso!", "Biometria cadastrada com sucesso!" }, Mensagens);
            // fir <> '' counts only rows holding a stored template.
            Assert.Equal("1,2", Sql("SELECT string_agg(dedo::text, ',' ORDER BY dedo) FROM biometria WHERE iduser = 7 AND fir <> '';"));
        }

        [Fact]
        public void IgnorarVoltaDoDezAoUm()
        {
            // Skipping advances 2 through 10, then wraps to 1, writing nothing.
            for (int i = 2; i <= 10; i++)
            {
                Assert.Equal(i.ToString(), clica("btnignorar"));
            }
            Assert.Equal("1", clica("btnignorar"));
            Assert.Equal(0L, Sql("SELECT count(*) FROM biometria;"));
        }

        [Fact]
        public void ADecimaDigitalEncerraOCadastro()
        {
            // Jumps straight to the last finger. After it, the label stays 10 and both buttons are
            // disabled.
            f.numbiometria = 10;
            Assert.Equal("10", clica("btncadastrar"));

            Assert.Equal(10, Sql("SELECT dedo FROM biometria;"));
            Assert.Equal("Todas as digitais foram cadastradas!", Mensagens[1]);
            Assert.False(f.btncadastrar.Enabled || f.btnignorar.Enabled);
        }

        [Fact]
        public void ExcluirApagaAsDigitaisDoFuncionario()
        {
            // Parameters are reused: users 7 and 8 each get finger 1 with fir "x". The skip moves
            // the label to 2, so excluir's reset to 1 is visible.
            Sql("INSERT INTO biometria (iduser, fir, dedo) VALUES (@p0, @p1, @p2), (@p3, @p1, @p2);", 7, "x", 1, 8);
            clica("btnignorar");

            Assert.Equal("1", clica("btnexcluir"));
            Assert.Equal(new[] { "Todas as biometrias deste funcionário foram deletadas." }, Mensagens);
            Assert.Equal(8, Sql("SELECT iduser FROM biometria;"));
        }

        [Fact]
        public void ComCadastrarEscondidoSoOfereceOk()
        {
            // Hiding register before Show makes the form offer btnok and use it as the
            // AcceptButton.
            frmCadBiometria g = new frmCadBiometria();
            g.btncadastrar.Visible = false;
            Abre(g);

            Assert.True(Controle<Button>(g, "btnok").Visible);
            Assert.Same(Controle<Button>(g, "btnok"), g.AcceptButton);
        }
    }
}
