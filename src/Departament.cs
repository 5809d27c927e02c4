/*
 * Models a department of an enterprise on the departament and tb_user tables, using Banco or
 * Program.conn directly. The id constructor loads one row at once, while the empty constructor
 * leaves the fields to be set before insert or delete. The manager lookups take the department's
 * user with typeuser 1. deleteDepartament removes the rows of the department's users from six
 * tables, then the users, then the department itself.
 */
using System;
using System.Data;
using Npgsql;

namespace SisPon.cs
{
    class Departament
    {
        private int iddepartament;

        public int Iddepartament
        {
            get { return iddepartament; }
            set { iddepartament = value; }
        }
        private int identerprise;

        public int Identerprise
        {
            get { return identerprise; }
            set { identerprise = value; }
        }
        private string namedepartament;

        public string Namedepartament
        {
            get { return namedepartament; }
            set { namedepartament = value; }
        }


        /// <summary>
        /// Reads the first row for the id; if no department has that id, Rows[0] throws, so callers
        /// must pass an existing id.
        /// </summary>
        public Departament(int id)
        {
            string sql = "SELECT * FROM departament WHERE iddepartament = ?iddepartament;";
            sql = sql.Replace("?iddepartament", id.ToString());
            Banco banco = new Banco();
            DataSet res = banco.Query(sql);

            iddepartament = Convert.ToInt32(res.Tables[0].Rows[0]["iddepartament"]);
            namedepartament = res.Tables[0].Rows[0]["namedepartament"].ToString();
            identerprise = Convert.ToInt32(res.Tables[0].Rows[0]["identerprise"]);
        }

        public Departament()
        {

        }

        /// <summary>
        /// The manager is the tb_user row with typeuser 1 in this department; with several such
        /// users the first row returned is used, and with none the result is an empty string.
        /// </summary>
        public string getGestor()
        {
            string sql = "SELECT nameuser FROM tb_user WHERE iddepartament = ?iddepartament AND typeuser = 1;";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            Banco banco = new Banco();
            DataSet res = banco.Query(sql);
            if (res.Tables[0].Rows.Count > 0)
            {
                return res.Tables[0].Rows[0]["nameuser"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Same lookup as getGestor but returns the user id, or 0 when the department has no
        /// manager.
        /// </summary>
        public int getIDGestor()
        {
            string sql = "SELECT iduser FROM tb_user WHERE iddepartament = ?iddepartament AND typeuser = 1;";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            Banco banco = new Banco();
            DataSet res = banco.Query(sql);
            if (res.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(res.Tables[0].Rows[0]["iduser"]);
            }
            return 0;
        }

        /// <summary>
        /// Returns every department of every enterprise, with no filter on identerprise.
        /// </summary>
        public DataSet getDepartament()
        {
            string sql = "SELECT * FROM departament;";
            Banco b = new Banco();
            return b.Query(sql);
        }
        
        public int insertDepartament()
        {
            string sql = "INSERT INTO departament (identerprise, namedepartament) VALUES (?identerprise, @namedepartament);";
            sql = sql.Replace("?identerprise", identerprise.ToString());
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            // Single quotes in the name are stored as '['; the call returns the affected row
            // count.
            cmd.Parameters.AddWithValue("@namedepartament", namedepartament.Replace("'","["));
            return cmd.ExecuteNonQuery();
        }

        public int deleteDepartament()
        {
            Banco b = new Banco();
            // Rows that point at the department's users are deleted first, and the users only
            // after that, which matters where the schema enforces those references; each statement
            // runs on its own, so if one throws, the deletes before it stay applied.
            string sql = "DELETE FROM biometria WHERE iduser IN (SELECT iduser FROM tb_user WHERE iddepartament = ?iddepartament)";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            b.insereQuery(sql);
            sql = "DELETE FROM absence WHERE iduser IN (SELECT iduser FROM tb_user WHERE iddepartament = ?iddepartament)";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            b.insereQuery(sql);
            sql = "DELETE FROM workday WHERE iduser IN (SELECT iduser FROM tb_user WHERE iddepartament = ?iddepartament)";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            b.insereQuery(sql);
            sql = "DELETE FROM moviment WHERE iduser IN (SELECT iduser FROM tb_user WHERE iddepartament = ?iddepartament)";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            b.insereQuery(sql);
            sql = "DELETE FROM hourbank WHERE iduser IN (SELECT iduser FROM tb_user WHERE iddepartament = ?iddepartament)";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            b.insereQuery(sql);
            sql = "DELETE FROM holiday WHERE iduser IN (SELECT iduser FROM tb_user WHERE iddepartament = ?iddepartament)";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            b.insereQuery(sql);
            // The users go only after the six tables above have dropped their rows for them.
            sql = "DELETE FROM tb_user WHERE iddepartament = ?iddepartament";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            b.insereQuery(sql);
            sql = "DELETE FROM departament WHERE iddepartament = ?iddepartament";
            sql = sql.Replace("?iddepartament", iddepartament.ToString());
            // Only the count of the last delete is returned, 1 when the department existed and 0
            // otherwise; the earlier counts are discarded.
            return b.insereQuery(sql);
        }
    }
}
