/*
 * Tests frmAnalisaRegularizacao, which lists one user's pending moviment rows and approves them
 * into workday or refuses them by deleting them. Each test opens the form for user 1. Some tests
 * then press the approve-all or refuse-all button. Others double-click a row, which opens
 * frmAlterarRegularizacao modally. Because that dialog blocks, its action is first registered
 * through AoAbrir, and Tela's timer runs it on the open dialog. Results are read back from both
 * tables.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SisPon.cs;
using Xunit;

namespace SisPon.Tests
{
    public class RegularizacaoTests : Tela
    {
        public RegularizacaoTests()
        {
            // @p1 and @p2/@p3 are reused, so the third row gives user 2 the same day and entry as
            // user 1. It should never appear on user 1's screen.
            Sql("INSERT INTO moviment (iduser, numbday, inputhour, typemoviment) VALUES (@p0, @p1, @p2, @p3), (@p0, @p1, @p4, @p5), (@p6, @p1, @p2, @p3);",
                1, 3, new DateTime(2026, 3, 3, 8, 0, 0), "Entrada", new DateTime(2026, 3, 3, 23, 30, 0), "Saída Noturna", 2);
        }

        private frmAnalisaRegularizacao abreDoFuncionario1()
        {
            return Abre(new frmAnalisaRegularizacao { Iduser = 1 });
        }

        /// <summary>
        /// Returns the workday code and time in the same text form the assertions use, such as "ME
        /// 03/03/2026 08:00".
        /// </summary>
        private static object workday(int idworkday)
        {
            return Sql("SELECT typemoviment || ' ' || to_char(inputhour, 'DD/MM/YYYY HH24:MI') FROM workday WHERE idworkday = @p0;", idworkday);
        }

        /// <summary>
        /// Double-clicks a row of the list, which opens frmAlterarRegularizacao.
        /// </summary>
        private static void duploClique(frmAnalisaRegularizacao f, int linha)
        {
            // OnCellDoubleClick is protected, so it is called by reflection. It raises
            // CellDoubleClick as a real double-click on column 0 would.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Controle<DataGridView>(f, "gdmoviment"), new object[] { new DataGridViewCellEventArgs(0, linha) });
        }

        [Fact]
        public void ListaAsRegularizacoesDoFuncionario()
        {
            DataGridView grade = Controle<DataGridView>(abreDoFuncionario1(), "gdmoviment");

            // Only user 1's two rows are listed; user 2's is filtered out.
            Assert.Equal(2, grade.Rows.Count);
            Assert.Equal(new[] { "numbday", "inputhour", "typemoviment" }, grade.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            // The cell holds formatted text, not a DateTime.
            Assert.Equal("03/03/2026 23:30", grade.Rows[1].Cells["inputhour"].Value);
            Assert.Equal("Saída Noturna", grade.Rows[1].Cells["typemoviment"].Value);
        }

        [Fact]
        public void AprovarTodosViramBatidasComSeusCodigos()
        {
            Sql("INSERT INTO moviment (iduser, numbday, inputhour, typemoviment) VALUES (1, 4, @p0, @p1);", new DateTime(2026, 3, 4, 9, 0, 0), "Saída no feriado");
            Controle<Button>(abreDoFuncionario1(), "btnaprovartodos").PerformClick();

            // The count of 1 is user 2's untouched row; all three of user 1's rows were consumed.
            Assert.Equal(1L, Sql("SELECT count(*) FROM moviment;"));
            // RESTART IDENTITY makes idworkday run 1, 2, 3 in insert order. Entrada becomes ME,
            // Saída Noturna becomes MSN, and Saída no feriado becomes FEDS.
            Assert.Equal("ME 03/03/2026 08:00", workday(1));
            Assert.Equal("MSN 03/03/2026 23:30", workday(2));
            Assert.Equal("FEDS 04/03/2026 09:00", workday(3));
        }

        [Fact]
        public void RecusarTodosApagaSemBater()
        {
            Controle<Button>(abreDoFuncionario1(), "btnrecusartodos").PerformClick();

            // Refusing deletes user 1's rows and creates no workday.
            Assert.Equal(1L, Sql("SELECT count(*) FROM moviment;"));
            Assert.Equal(0L, Sql("SELECT count(*) FROM workday;"));
        }

        [Fact]
        public void AlterarAHoraEAprovarUmaRegularizacao()
        {
            frmAnalisaRegularizacao f = abreDoFuncionario1();
            DateTime mostrada = DateTime.MinValue;
            // Registered before the double-click, because the modal dialog would block the test
            // otherwise.
            AoAbrir<frmAlterarRegularizacao>(d =>
            {
                DateTimePicker hora = Controle<DateTimePicker>(d, "dtphora");
                mostrada = hora.Value;
                // Only the time of day counts: with 2000-01-01 22:15 picked, the workday keeps the
                // row's date, 03/03/2026, and takes 22:15.
                hora.Value = new DateTime(2000, 1, 1, 22, 15, 0);
                Controle<Button>(d, "btnaprovar").PerformClick();
            });
            duploClique(f, 1);

            Assert.Equal(new DateTime(2026, 3, 3, 23, 30, 0), mostrada);
            Assert.Equal(new[] { "Sucesso!" }, Mensagens);
            Assert.Equal("MSN 03/03/2026 22:15", workday(1));
            // The grid is reloaded after approval, leaving the 08:00 row.
            Assert.Equal(1, Controle<DataGridView>(f, "gdmoviment").Rows.Count);
        }

        /// <summary>
        /// A double-click on the header opens nothing; on a sorted list it opens the row shown.
        /// </summary>
        [Fact]
        public void DuploCliqueAbreALinhaMostrada()
        {
            frmAnalisaRegularizacao f = abreDoFuncionario1();
            DataGridView grade = Controle<DataGridView>(f, "gdmoviment");
            // Windows raises the event for a header too, with row -1; Mono's grid does not raise it.
            typeof(frmAnalisaRegularizacao).GetMethod("gdmoviment_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { grade, new DataGridViewCellEventArgs(0, -1) });
            // Descending by time puts the 23:30 row at index 0, while the 08:00 row stays first in
            // the underlying data. MSN at 23:30 below shows the dialog opens the displayed row.
            grade.Sort(grade.Columns["inputhour"], ListSortDirection.Descending);
            AoAbrir<frmAlterarRegularizacao>(d => Controle<Button>(d, "btnaprovar").PerformClick());
            duploClique(f, 0);

            Assert.Equal(new[] { "Sucesso!" }, Mensagens);
            Assert.Equal("MSN 03/03/2026 23:30", workday(1));
        }

        [Fact]
        public void RecusarUmaRegularizacaoApagaSoEla()
        {
            frmAnalisaRegularizacao f = abreDoFuncionario1();
            AoAbrir<frmAlterarRegularizacao>(d => Controle<Button>(d, "btnrecusar").PerformClick());
            // Unsorted row 0 is the 08:00 Entrada. Refusing it leaves Saída Noturna and user 2's
            // row, with no workday made.
            duploClique(f, 0);

            Assert.Equal(new[] { "Sucesso!" }, Mensagens);
            Assert.Equal(new[] { 2L, 0L }, new[] { (long)Sql("SELECT count(*) FROM moviment;"), (long)Sql("SELECT count(*) FROM workday;") });
            Assert.Equal("Saída Noturna", Sql("SELECT typemoviment FROM moviment WHERE iduser = 1;"));
        }
    }
}
