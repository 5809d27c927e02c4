using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using SisPon.cs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SisPon.Tests
{
    /// <summary>
    /// Each test starts from empty tables, on Program.conn opened from the setting as Main does.
    /// Message boxes are modal: Tela closes each one as it opens and records its text in
    /// Mensagens, cancels the other dialogs of Windows Forms (the print dialog), and runs
    /// on a dialog that the screen opens what AoAbrir asked for.
    /// </summary>
    public abstract class Tela : IDisposable
    {
        private static readonly FieldInfo textoMensagem = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        protected readonly List<string> Mensagens = new List<string>();
        private readonly Dictionary<Type, Action<Form>> acoes = new Dictionary<Type, Action<Form>>();
        // One at a time: a test whose constructor failed leaves its timer to the next test to stop.
        private static Timer timer;

        protected Tela()
        {
            if (Program.conn == null)
            {
                Program.conn = new NpgsqlConnection(SisPon.cs.Properties.Settings.Default.conexao);
                Program.conn.Open();
            }
            Sql("TRUNCATE enterprise, departament, tb_user, biometria, workday, moviment, hourbank, absence, holiday RESTART IDENTITY;");
            timer?.Dispose();
            timer = new Timer { Interval = 20 };
            timer.Tick += verifica;
            timer.Start();
        }

        private void verifica(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                Action<Form> acao;
                if (textoMensagem.DeclaringType.IsInstanceOfType(f))
                {
                    Mensagens.Add((string)textoMensagem.GetValue(f));
                    f.Close();
                }
                else if (f.GetType().Assembly == typeof(Form).Assembly)
                {
                    f.Close();
                }
                else if (f.Visible && acoes.TryGetValue(f.GetType(), out acao))
                {
                    acoes.Remove(f.GetType());
                    f.BeginInvoke(acao, f);
                }
            }
        }

        /// <summary>
        /// Runs acao, once, on the next form of type T that opens, then closes that form.
        /// </summary>
        protected void AoAbrir<T>(Action<T> acao) where T : Form
        {
            acoes[typeof(T)] = f =>
            {
                try
                {
                    acao((T)f);
                }
                finally
                {
                    f.Close();
                }
            };
        }

        protected static T Abre<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static string[] Nomes(ComboBox cmb)
        {
            return cmb.Items.Cast<DataRowView>().Select(r => r["nameuser"].ToString()).ToArray();
        }

        protected static C Controle<C>(Form form, string nome) where C : Control
        {
            return (C)form.Controls.Find(nome, true).Single();
        }

        /// <summary>
        /// Runs sql with the values as the parameters @p0, @p1, ...; returns the first value read.
        /// </summary>
        protected static object Sql(string sql, params object[] valores)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            for (int i = 0; i < valores.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, valores[i]);
            }
            return cmd.ExecuteScalar();
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
            }
        }
    }
}
