using System;
using System.Data;
using Npgsql;

namespace SisPon.cs
{
    /// <summary>
    /// A punch correction waiting for the manager. typemoviment holds the label shown to him
    /// ("Entrada", "Saída", ...); once approved, the row becomes a punch in workday.
    /// </summary>
    class Moviment
    {
        private Int32 idmoviment;
        private Int32 iduser;
        private DateTime inputhour;

        public int Idmoviment { get => idmoviment; set => idmoviment = value; }
        public int Iduser { get => iduser; set => iduser = value; }
        public DateTime Inputhour { get => inputhour; set => inputhour = value; }

        public Moviment()
        {

        }

        /// <summary>
        /// The pending corrections of Iduser, oldest first. idmoviment must stay the first column,
        /// because frmAnalisaRegularizacao reads it by index.
        /// </summary>
        public DataSet getMovimentRegularizarByFunc()
        {
            string sql = "SELECT idmoviment, iduser, numbday, to_char(inputhour, 'DD/MM/YYYY HH24:MI') as inputhour, typemoviment FROM moviment WHERE iduser = @iduser ORDER BY moviment.inputhour;";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            cmd.Parameters.AddWithValue("@iduser", iduser);
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd);
            DataSet result = new DataSet();
            da.Fill(result);

            return result;
        }

        /// <summary>
        /// Approves a correction: it goes into workday with the movement code given (ME, MS, ...)
        /// and leaves moviment. Returns 0 when there is no such correction.
        /// </summary>
        public int regularizarMoviment(string typemoviment, int idmoviment)
        {
            string sql = "INSERT INTO workday (iduser, numbday, inputhour, typemoviment) SELECT iduser, numbday, inputhour, @typemoviment FROM moviment WHERE idmoviment = @idmoviment; " +
                "DELETE FROM moviment WHERE idmoviment = @idmoviment;";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            cmd.Parameters.AddWithValue("@typemoviment", typemoviment);
            cmd.Parameters.AddWithValue("@idmoviment", idmoviment);
            return cmd.ExecuteNonQuery();
        }

        public int deletarMoviment()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM moviment WHERE idmoviment = @idmoviment;", Program.conn);
            cmd.Parameters.AddWithValue("@idmoviment", idmoviment);
            return cmd.ExecuteNonQuery();
        }

        public void loadMoviment()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT iduser, inputhour FROM moviment WHERE idmoviment = @idmoviment;", Program.conn);
            cmd.Parameters.AddWithValue("@idmoviment", idmoviment);
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                if (reader.Read())
                {
                    this.iduser = Convert.ToInt32(reader["iduser"]);
                    this.inputhour = Convert.ToDateTime(reader["inputhour"]);
                }
            }
        }

        public int alteraHora()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE moviment SET inputhour = @inputhour WHERE idmoviment = @idmoviment;", Program.conn);
            cmd.Parameters.AddWithValue("@inputhour", inputhour);
            cmd.Parameters.AddWithValue("@idmoviment", idmoviment);
            return cmd.ExecuteNonQuery();
        }
    }
}
