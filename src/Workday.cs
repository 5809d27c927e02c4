/*
 * Holds one workday row, a user's time entry with an idworkday, iduser, numbday, an inputhour
 * timestamp and a typemoviment text, and reads or writes it through Banco using
 * placeholder-substituted SQL. Writes and loadWorkday key on idworkday, while the listing queries
 * filter by iduser and optionally numbday. Within a day, listings are ordered by the hour and
 * minute of inputhour, so neither the date nor the seconds affect the order.
 */
using System;
using System.Linq;
using SisPon.cs;
using System.Data;
using System.Data.OleDb;

namespace SisPon.cs
{
    class Workday
    {
        private Int32 idworkday;
        private Int32 iduser;
        private Int32 numbday;
        private DateTime inputhour;
        private string typemoviment;

        public int Idworkday { get => idworkday; set => idworkday = value; }
        public int Iduser { get => iduser; set => iduser = value; }
        public int Numbday { get => numbday; set => numbday = value; }

        public DateTime Inputhour { get => inputhour; set => inputhour = value; }
        public string Typemoviment { get => typemoviment; set => typemoviment = value; }

        public Workday()
        {

        }

        /// <summary>
        /// Deletes only the row with idworkday and returns the insereQuery result.
        /// </summary>
        public int deleteWorkday()
        {
            string sql = "DELETE FROM workday WHERE idworkday = ?idworkday";
            sql = sql.Replace("?idworkday", this.idworkday.ToString());

            Banco bd = new Banco();
            return bd.insereQuery(sql);
        }

        /// <summary>
        /// Overwrites numbday, typemoviment and inputhour of the row with idworkday; iduser is
        /// never changed. Seconds are kept, so 07:05:30 is written as '... 07:05:30'.
        /// </summary>
        public int updateWorkday()
        {
            string sql = "UPDATE workday SET numbday = ?numbday, typemoviment = '?typemoviment', inputhour = '?inputhour' WHERE idworkday = ?idworkday;";
            sql = sql.Replace("?numbday", this.numbday.ToString());
            sql = sql.Replace("?typemoviment", this.typemoviment.Replace("'", "''"));
            sql = sql.Replace("?inputhour", this.inputhour.ToString("yyyy-MM-dd HH:mm:ss"));
            sql = sql.Replace("?idworkday", this.idworkday.ToString());

            Banco bd = new Banco();
            return bd.insereQuery(sql);
        }

        /// <summary>
        /// Fills the fields from the row with idworkday. When no row matches, the fields keep their
        /// current values and nothing signals the miss.
        /// </summary>
        public void loadWorkday()
        {
            string sql = "SELECT * FROM workday WHERE idworkday = ?idworkday;";
            sql = sql.Replace("?idworkday", this.idworkday.ToString());

            Banco bd = new Banco();
            DataSet result = bd.Query(sql);
            DataTable dt = result.Tables[0];

            if (dt.Rows.Count > 0)
            {
                this.idworkday = Convert.ToInt32(dt.Rows[0]["idworkday"]);
                this.iduser = Convert.ToInt32(dt.Rows[0]["iduser"]);
                this.numbday = Convert.ToInt32(dt.Rows[0]["numbday"]);
                this.typemoviment = dt.Rows[0]["typemoviment"].ToString();
                this.inputhour = Convert.ToDateTime(dt.Rows[0]["inputhour"]);
            }

            return;
        }

        /// <summary>
        /// idworkday is not among the inserted columns, so this object's Idworkday keeps its old
        /// value after the insert.
        /// </summary>
        public int insertWorkday()
        {
            string sql = "INSERT INTO workday (iduser, numbday, inputhour, typemoviment) VALUES (?iduser, ?numbday, '?inputhour', '?typemoviment');";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            sql = sql.Replace("?numbday", this.numbday.ToString());
            sql = sql.Replace("?inputhour", this.inputhour.ToString("yyyy-MM-dd HH:mm:ss"));
            sql = sql.Replace("?typemoviment", this.typemoviment.Replace("'", "''"));

            Banco bd = new Banco();
            return bd.insereQuery(sql);
        }

        /// <summary>
        /// Returns entries for one user and numbday by time of day, for example 07:05 before 12:30
        /// whatever their dates. getWorkdayByUserNumbday runs the same filter and order.
        /// </summary>
        public DataSet getWorkdayByNumbdayIduser()
        {
            string sql = "SELECT * FROM workday WHERE numbday = ?numbday AND iduser = ?iduser ORDER BY EXTRACT (HOUR FROM inputhour) ASC, EXTRACT (MINUTE FROM inputhour) ASC";
            sql = sql.Replace("?numbday", this.numbday.ToString());
            sql = sql.Replace("?iduser", this.iduser.ToString());

            Banco bd = new Banco();
            return bd.Query(sql);
        }

        /// <summary>
        /// inputhour is returned as to_char text such as '05/03/2021 07:05', so callers get a
        /// string column rather than a DateTime. Rows are grouped by numbday and then ordered by
        /// time.
        /// </summary>
        public DataSet getWorkdayByUser() // Recuperar todos os dias de trabalho de um certo usuário.
        {
            string sql = "SELECT idworkday, iduser, numbday, typemoviment, to_char(inputhour, 'DD/MM/YYYY HH24:MI') as inputhour FROM workday WHERE iduser = ?iduser ORDER BY numbday, extract(hour from inputhour), extract(minute from inputhour) ASC;";
            sql = sql.Replace("?iduser", this.iduser.ToString());

            Banco bd = new Banco();
            return bd.Query(sql);
        }

        public DataSet getWorkdayByUserNumbday() // recuperar dia de trabalho com e sem hora de entrada/saída.
        {
            string sql = "SELECT * FROM workday WHERE iduser = ?iduser AND numbday = ?numbday ORDER BY extract (hour from inputhour), extract (minute from inputhour) ASC;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            sql = sql.Replace("?numbday", this.numbday.ToString());

            Banco bd = new Banco();
            return bd.Query(sql);
        }
    }
}
