/*
 * Holds one absence record for a user on a date, and writes or reads it in the absence table
 * through Banco, which runs SQL on the shared Program.conn connection. Values are put into the SQL
 * text by string replacement of the ?name placeholders before the query runs.
 */
using System;

namespace SisPon.cs
{
    class Absence
    {
        private int idabsence;

        public int Idabsence
        {
            get { return idabsence; }
            set { idabsence = value; }
        }
        
        private int iduser;

        public int Iduser
        {
            get { return iduser; }
            set { iduser = value; }
        }

        private int numbday;

        public int Numbday
        {
            get { return numbday; }
            set { numbday = value; }
        }

        private DateTime dtabsence;

        public DateTime dtAbsence
        {
            get { return dtabsence; }
            set { dtabsence = value; }
        }

        private double absencetime;

        public double absenceTime
        {
            get { return absencetime; }
            set { absencetime = value; }
        }

        public int insertAbsence()
        {
            Banco b = new Banco();
            string sql = "INSERT INTO absence (iduser, numbday, dtabsence, absencetime)"+
                "VALUES (?iduser, ?numbday, '?dtabsence', ?absencetime);";
            sql = sql.Replace("?iduser", iduser.ToString());
            sql = sql.Replace("?numbday", numbday.ToString());
            // Only the date part is written, quoted as yyyy-MM-dd, so the time of day is dropped;
            // for example 5 May 2024 17:30 becomes '2024-05-05'.
            sql = sql.Replace("?dtabsence", dtabsence.Date.ToString("yyyy-MM-dd"));
            // ToString follows the current culture, which may use a comma as the decimal
            // separator, so it is turned into a dot for the SQL literal; 1,5 becomes 1.5.
            sql = sql.Replace("?absencetime", absencetime.ToString().Replace(",","."));
            return b.insereQuery(sql);
        }

        public double getAbsenceTime(int iduser, DateTime dtabsence)
        {
            Banco b = new Banco();
            string sql = "SELECT absencetime FROM absence WHERE iduser = ?iduser AND dtabsence = '?dtabsence'";
            sql = sql.Replace("?iduser", iduser.ToString());
            sql = sql.Replace("?dtabsence", dtabsence.Date.ToString("yyyy-MM-dd"));
            System.Data.DataSet res = b.Query(sql);
            // Only the first matching row is read; with no row for that user and date the method
            // returns 0, the same as a stored time of zero.
            if (res.Tables[0].Rows.Count > 0)
            {
                return Convert.ToDouble(res.Tables[0].Rows[0]["absencetime"]);
            }
            return 0D;
        }
    }
}
