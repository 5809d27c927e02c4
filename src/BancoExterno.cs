/*
 * Talks to a separate MySQL database whose enterprise table is looked up by activation key (chave)
 * or by cnpj, over one connection opened in the constructor from the application settings and kept
 * for the object's lifetime. verificaChave accepts only an existing, unused key and remembers its
 * identerprise, which setaChaveUtilizada then marks as used, so that call must come first. The
 * other methods read the biometria flag into Program.acessoBiometria and the rent and payment
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace SisPon.cs
{
    class BancoExterno
    {
        private const string connectionstring = "Server=licencas.example;" +
        "Database=app_licencas;" +
        "Uid=app_user;" +
        "Pwd=<password>;";

        /// <summary>
        /// Set only by a successful verificaChave; otherwise it stays 0 and setaChaveUtilizada
        /// updates the row with identerprise 0.
        /// </summary>
        private int identerprise;

        private MySqlConnection conn;

        public BancoExterno()
        {
            conn = new MySqlConnection(Properties.Settings.Default.conexaoLicencas);
            conn.Open();            
        }

        public void confereBiometria(string chave)
        {
            string sql = "SELECT biometriacod, identerprise FROM enterprise WHERE chave = @chave;";
            // Single quotes in the key become '[' and surrounding spaces are trimmed before
            // binding, so a key only matches rows stored in that same form.
            System.Data.DataSet res = executaSelect(sql, new MySqlParameter("@chave", chave.Replace("'", "[").Trim()));

            // When no row matches the key, Program.acessoBiometria keeps whatever value it had
            // before.
            if (res.Tables[0].Rows.Count > 0)
            {
                // Only the exact text "1" grants biometric access; any other value, including an
                // empty or null column, revokes it.
                if (res.Tables[0].Rows[0]["biometriacod"].ToString().Equals("1"))
                {
                    Program.acessoBiometria = true;
                }
                else
                {
                    Program.acessoBiometria = false;
                }
            }
        }

        public bool verificaChave(string chave)
        {
            string sql = "SELECT * FROM enterprise WHERE chave = @chave;";
            System.Data.DataSet res = executaSelect(sql, new MySqlParameter("@chave", chave.Replace("'", "[").Trim()));
            if (res.Tables[0].Rows.Count > 0)
            {
                // A key is accepted only if its row exists and chaveutilizada is 0; a used or
                // unknown key returns false and leaves identerprise unchanged.
                if (Convert.ToInt32(res.Tables[0].Rows[0]["chaveutilizada"]).Equals(0))
                {
                    identerprise = Convert.ToInt32(res.Tables[0].Rows[0]["identerprise"]);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Binds the given parameters to the command and fills a new DataSet; callers read the rows
        /// of Tables[0].
        /// </summary>
        private System.Data.DataSet executaSelect(string sql, params MySqlParameter[] parametros)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            cmd.Parameters.AddRange(parametros);
            MySqlDataAdapter da = new MySqlDataAdapter(cmd);
            System.Data.DataSet tabela = new System.Data.DataSet();
            da.Fill(tabela);

            return tabela;
        }

        public int setaChaveUtilizada()
        {
            // Sets both chaveutilizada and sistemacomprado to 1 for the enterprise found by
            // verificaChave and returns the row count, 0 when no row has that id.
            string sql = "UPDATE enterprise SET chaveutilizada = 1, sistemacomprado = 1 WHERE identerprise = ?identerprise;";
            sql = sql.Replace("?identerprise", identerprise.ToString());
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            return cmd.ExecuteNonQuery();
        }

        public bool getPagamento(string cnpj)
        {
            // Any exception, such as a lost connection, gives false, the same answer as an unknown
            // cnpj or an unpaid month.
            try
            {
                string sql = "SELECT mespago FROM enterprise WHERE cnpj = @cnpj;";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@cnpj", cnpj);
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // The month counts as paid only when mespago reads as "1".
                    if (reader["mespago"].ToString().Equals("1"))
                    {
                        reader.Close();
                        return true;
                    }
                    else
                    {
                        reader.Close();
                        return false;
                    }
                }
                else
                {
                    reader.Close();
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        
        public void conferePagamentos(out int aluguel, out int mespago, string chave)
        {
            // Unlike confereBiometria and verificaChave, the key here has its quotes replaced but
            // is not trimmed.
            string sql = "SELECT  aluguel, mespago FROM enterprise WHERE chave = @chaveativacao;";
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@chaveativacao", chave.Replace("'","["));
            MySqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                aluguel = Convert.ToInt32(reader["aluguel"]);
                mespago = Convert.ToInt32(reader["mespago"]);
            }
            else
            {
                // With no row for the key, the defaults are aluguel 0 and mespago 1.
                aluguel = 0;
                mespago = 1;
            }
            // The reader is closed before returning, since the MySQL connection allows only one
            // open reader at a time.
            reader.Close();
        }
    }
}
