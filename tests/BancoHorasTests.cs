/*
 * Drives the hour-bank screen against the test database. Saving with no employee picked warns and
 * writes nothing. Picking the first employee and typing a balance saves one row dated to the first
 * day of last month, and that employee then drops out of the list.
 */
using System;
using System.Windows.Forms;
using SisPon.cs;
using Xunit;

namespace SisPon.Tests
{
    public class BancoHorasTests : Tela
    {
        [Fact]
        public void GuardaOSaldoDoFuncionarioEscolhido()
        {
            Sql("INSERT INTO tb_user (nameuser, typeuser) VALUES (@p0, @p1), (@p2, @p1);", "Ana", 0, "Bruno");
            frmBancoHoras f = Abre(new frmBancoHoras());
            ComboBox cmb = Controle<ComboBox>(f, "cmbNomeFunc");
            Button salvar = Controle<Button>(f, "button1");
            Assert.Equal(new[] { "Ana", "Bruno" }, Nomes(cmb));

            cmb.SelectedIndex = -1;
            salvar.PerformClick();
            // PostgreSQL returns count(*) as bigint, hence the long 0L.
            Assert.Equal(0L, Sql("SELECT count(*) FROM hourbank;"));

            cmb.SelectedIndex = 0;
            // 12,50 typed into the mask "#9999,99", its first three places left blank.
            Controle<MaskedTextBox>(f, "txtAcumulado").Text = "___12,50";
            salvar.PerformClick();

            DateTime mesPassado = DateTime.Today.AddMonths(-1);
            Assert.Equal(12.5f, Sql("SELECT acumulado FROM hourbank WHERE iduser = 1;"));
            Assert.Equal(new DateTime(mesPassado.Year, mesPassado.Month, 1), Sql("SELECT dtupdate FROM hourbank WHERE iduser = 1;"));
            Assert.Equal(1L, Sql("SELECT count(*) FROM hourbank;"));
            Assert.Equal(new[] { "Selecione um funcionário!", "Sucesso!" }, Mensagens);
            // Only Bruno remains, since Ana now has an hourbank row.
            Assert.Equal(new[] { "Bruno" }, Nomes(cmb));
        }
    }
}
