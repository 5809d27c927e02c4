using System;
using System.Windows.Forms;
using Npgsql;

namespace SisPon.cs
{
    static class Program
    {
        /// <summary>
        /// The one connection to the local database, shared by every data class through Banco.
        /// </summary>
        public static NpgsqlConnection conn;

        public static bool acessoBiometria;

        /// <summary>
        /// Id of the user whose e-mail User.notificaEmail(texto, assunto) writes to.
        /// </summary>
        public static int IDuser;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            conn = new NpgsqlConnection(Properties.Settings.Default.conexao);
            conn.Open();
            Application.Run(new frmPrincipal());
        }
    }
}
