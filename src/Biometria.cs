/*
 * Stores fingerprint templates for users in the biometria table: insertBiometria adds one row for
 * the current iduser and finger (dedo), getFIRByUser returns every row of that user, and
 * deletarBiometria removes them all.
 */
using System;
using System.Data;
using Npgsql;

namespace SisPon.cs
{
    class Biometria
    {
        private int idbiometria;

        public int Idbiometria
        {
            get { return idbiometria; }
            set { idbiometria = value; }
        }
        private int iduser;

        public int Iduser
        {
            get { return iduser; }
            set { iduser = value; }
        }
        private string fir;

        public string FIR
        {
            get { return fir; }
            set { fir = value; }
        }
        private int dedo;

        public int Dedo
        {
            get { return dedo; }
            set { dedo = value; }
        }

        public int insertBiometria()
        {
            // iduser and dedo go into the text as numbers, while the fir string is sent as the
            // @fir parameter, so its content reaches the database unchanged.
            string sql = "INSERT INTO biometria (iduser, fir, dedo) VALUES (?iduser, @fir, ?dedo);";
            sql = sql.Replace("?iduser", iduser.ToString());
            sql = sql.Replace("?dedo", dedo.ToString());
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            cmd.Parameters.AddWithValue("@fir", fir);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// May return several rows, one for each template inserted for the user.
        /// </summary>
        public DataSet getFIRByUser()
        {
            Banco banco = new Banco();
            string sql = "SELECT * FROM biometria WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser",iduser.ToString());
            return banco.Query(sql);
        }

        public int deletarBiometria()
        {
            Banco banco = new Banco();
            // Deletes every template of the user, not only the finger held in dedo; returns the
            // number of rows removed.
            string sql = "DELETE FROM biometria WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", iduser.ToString());
            return banco.insereQuery(sql);
        }
    }
}
