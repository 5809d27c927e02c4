/*
 * Mirrors one row of the enterprise table in the local database and moves it in and out through
 * Banco or Program.conn. getEnterprise fills every field from the row with the set identerprise,
 * or from the first row of the table when identerprise is 0, and returns the same object, so later
 * update calls use the id it loaded. atualizaPrinter, modifyBiometric and updateMesPago each write
 * one or two columns back to that id, and insertEnterprise adds a new row from all fields but the
 * id.
 */
using System;
using System.Data;
using Npgsql;

namespace SisPon.cs
{
    class Enterprise
    {
        /// <summary>
        /// 0 means no id is known yet, which getEnterprise reads as "take the first enterprise in
        /// the table".
        /// </summary>
        private int identerprise;

        public int Identerprise
        {
            get { return identerprise; }
            set { identerprise = value; }
        }
        private string razaosocial;

        public string Razaosocial
        {
            get { return razaosocial; }
            set { razaosocial = value; }
        }
        private string cnpj;

        public string Cnpj
        {
            get { return cnpj; }
            set { cnpj = value; }
        }
        private string street;

        public string Street
        {
            get { return street; }
            set { street = value; }
        }
        private string city;

        public string City
        {
            get { return city; }
            set { city = value; }
        }
        private string state;

        public string State
        {
            get { return state; }
            set { state = value; }
        }
        private DateTime dtsignup;

        public DateTime Dtsignup
        {
            get { return dtsignup; }
            set { dtsignup = value; }
        }
        private int numberrep;

        public int Numberrep
        {
            get { return numberrep; }
            set { numberrep = value; }
        }

        private string printername;

        public string Printername
        {
            get { return printername; }
            set { printername = value; }
        }

        /// <summary>
        /// Read from and written to the column named biometria, not biometriacod.
        /// </summary>
        private int biometriacod;

        public int biometriaCod
        {
            get { return biometriacod; }
            set { biometriacod = value; }
        }

        private int aluguel;

        public int Aluguel
        {
            get { return aluguel; }
            set { aluguel = value; }
        }

        private int mespago;

        public int mesPago
        {
            get { return mespago; }
            set { mespago = value; }
        }




        /// <summary>
        /// Cria uma instancia de Enterprise
        /// </summary>
        public Enterprise()
        {
        }

        /// <summary>
        /// Busca uma empresa com o id informado, podendo opcionalmente buscar a unica empresa do banco de dados
        /// </summary>
        public Enterprise getEnterprise()
        {
            string sql = "";
            // With an id the query filters on it; without one there is no WHERE, so with several
            // enterprises whichever row the database returns first is loaded.
            if (identerprise != 0)
            {
                sql = "SELECT * FROM enterprise WHERE identerprise = ?identerprise;";
            }
            else
            {
                sql = "SELECT * FROM enterprise;";
            }
            // When the unfiltered query was chosen there is no placeholder to replace, and this
            // call leaves the text unchanged.
            sql = sql.Replace("?identerprise", identerprise.ToString());

            Banco banco = new Banco();
            System.Data.DataSet res = banco.Query(sql);
            System.Data.DataTable resp = res.Tables[0];

            // With no matching row Rows[0] throws; Convert.ToString turns a null column into an
            // empty string, while Convert.ToInt32 and Convert.ToDateTime throw on null.
            identerprise = Convert.ToInt32(resp.Rows[0]["identerprise"]);
            razaosocial = Convert.ToString(resp.Rows[0]["razaosocial"]);
            cnpj = Convert.ToString(resp.Rows[0]["cnpj"]);
            street = Convert.ToString(resp.Rows[0]["street"]);
            city = Convert.ToString(resp.Rows[0]["city"]);
            state = Convert.ToString(resp.Rows[0]["state"]);
            dtsignup = Convert.ToDateTime(resp.Rows[0]["dtsignup"]);
            numberrep = Convert.ToInt32(resp.Rows[0]["numberrep"]);
            printername = Convert.ToString(resp.Rows[0]["printername"]);
            biometriacod = Convert.ToInt32(resp.Rows[0]["biometria"]);
            aluguel = Convert.ToInt32(resp.Rows[0]["aluguel"]);
            mespago = Convert.ToInt32(resp.Rows[0]["mespago"]);
            
            // Returns this same instance, so callers may reassign their variable to the result.
            return this;
        }
        
        public int atualizaPrinter()
        {
            string sql = "UPDATE enterprise SET printername = @printername WHERE identerprise = ?identerprise;";
            sql = sql.Replace("?identerprise", identerprise.ToString());
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            // The printer name is bound as a parameter with single quotes stored as '['; the call
            // returns the number of rows updated.
            cmd.Parameters.AddWithValue("@printername", printername.Replace("'","["));
            return cmd.ExecuteNonQuery();
        }

        public bool insertEnterprise()
        {
            string sql = "INSERT INTO enterprise (razaosocial,cnpj, street, city, state, dtsignup, numberrep, printername, biometria, aluguel, mespago) "+ 
            " VALUES (@razaosocial, @cnpj, @street, @city, @state, '?dt', ?numberrep, @printername, ?biometriacod,?aluguel,?mespago);";
            // The date is written as yyyy-MM-dd, which the server reads the same under any DateStyle.
            // For example, 3 March 2024 14:05 becomes '2024-03-03 14:05:00'.
            sql = sql.Replace("?dt", dtsignup.ToString("yyyy-MM-dd HH:mm:ss"));
            // Numbers and the date go into the SQL text, while the text fields below are bound as
            // parameters with single quotes turned into '['.
            sql = sql.Replace("?numberrep", Convert.ToString(numberrep).Replace("'", "["));
            sql = sql.Replace("?biometriacod", biometriacod.ToString());
            sql = sql.Replace("?aluguel", aluguel.ToString());
            sql = sql.Replace("?mespago", mespago.ToString());
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            cmd.Parameters.AddWithValue("@razaosocial", razaosocial.Replace("'","["));
            cmd.Parameters.AddWithValue("@cnpj", cnpj.Replace("'", "["));
            cmd.Parameters.AddWithValue("@street", street.Replace("'", "["));
            cmd.Parameters.AddWithValue("@city", city.Replace("'", "["));
            cmd.Parameters.AddWithValue("@state", state.Replace("'", "["));
            cmd.Parameters.AddWithValue("@printername", printername.Replace("'", "["));
            // Returns true when at least one row was inserted.
            if (cmd.ExecuteNonQuery() > 0)
            {
                return true;
            }
            return false;
        }

        public int modifyBiometric()
        {
            // Writes the value of biometriacod to the biometria column of this enterprise and
            // returns the row count.
            string sql = "UPDATE enterprise SET biometria = ?biometriacod WHERE identerprise = ?identerprise;";
            sql = sql.Replace("?identerprise", identerprise.ToString());
            sql = sql.Replace("?biometriacod", biometriacod.ToString());
            Banco banco = new Banco();
            return banco.insereQuery(sql);
        }

        public int updateMesPago()
        {
            string sql =
                "UPDATE enterprise SET mespago = ?mespago, aluguel = ?aluguel WHERE identerprise = ?identerprise;";
            // mesPago reads the same mespago field, so both columns take the values currently held
            // by this object.
            sql = sql.Replace("?mespago", mesPago.ToString());
            sql = sql.Replace("?aluguel", aluguel.ToString());
            sql = sql.Replace("?identerprise", identerprise.ToString());
            Banco banco = new Banco();
            return banco.insereQuery(sql);
        }
    }
}
