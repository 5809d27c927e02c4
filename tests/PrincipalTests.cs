/*
 * Checks that frmPrincipal lists only users of type 0 and 1 in its employee combo, and warns once
 * when biometrics are asked for with no employee chosen.
 */
using System.Windows.Forms;
using SisPon.cs;
using Xunit;

namespace SisPon.Tests
{
    public class PrincipalTests : Tela
    {
        [Fact]
        public void ListaOsFuncionariosEPedeUmParaABiometria()
        {
            Sql("INSERT INTO tb_user (nameuser, typeuser) VALUES (@p0, @p1), (@p2, @p3), (@p4, @p5);", "Ana", 0, "Bruno", 1, "Admin", 2);
            frmPrincipal f = Abre(new frmPrincipal());
            ComboBox cmb = Controle<ComboBox>(f, "cmbFuncionario");

            Assert.Equal(new[] { "Ana", "Bruno" }, Nomes(cmb));

            // Index -1 clears the selection, so the click takes the no-employee branch.
            cmb.SelectedIndex = -1;
            Controle<Button>(f, "btnbiometria").PerformClick();
            Assert.Equal(new[] { "Selecione um funcionário!" }, Mensagens);
        }
    }
}
