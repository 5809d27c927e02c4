/*
 * Keeps one employee's hour-bank figures in memory and writes them as a new row of the hourbank
 * table through insertHourbank. The caller fills the properties first and then calls
 * insertHourbank once. Each value goes as a named parameter over the connection that Program.Main
 * opens.
 */
using System;
using Npgsql;

namespace SisPon.cs
{
    /// <summary>
    /// One row of the hourbank table: an employee's hour bank, with its balance (acumulado) and
    /// the counters of the month that dtupdate names.
    /// </summary>
    class Hourbank
    {
        /// <summary>
        /// Goes unchecked into the iduser column, so 0 or an unknown id reaches the database as it
        /// is.
        /// </summary>
        private int iduser;

        public int Iduser
        {
            get { return iduser; }
            set { iduser = value; }
        }

        /// <summary>
        /// The running balance in hours, kept as a single-precision float. The hour-bank screen
        /// test saves 12,50 and reads back 12.5, which a float holds exactly.
        /// </summary>
        private float acumulado;

        public float Acumulado
        {
            get { return acumulado; }
            set { acumulado = value; }
        }

        private float compensationhours;

        public float Compensationhours
        {
            get { return compensationhours; }
            set { compensationhours = value; }
        }

        private float dsrhours;

        public float Dsrhours
        {
            get { return dsrhours; }
            set { dsrhours = value; }
        }

        private float actuallyworked;

        public float Actuallyworked
        {
            get { return actuallyworked; }
            set { actuallyworked = value; }
        }

        private float excusedabsence;

        public float Excusedabsence
        {
            get { return excusedabsence; }
            set { excusedabsence = value; }
        }

        private float extraworkday;

        public float Extraworkday
        {
            get { return extraworkday; }
            set { extraworkday = value; }
        }

        private float nighthours;

        public float Nighthours
        {
            get { return nighthours; }
            set { nighthours = value; }
        }

        private float pago;

        public float Pago
        {
            get { return pago; }
            set { pago = value; }
        }

        private float unexcusedabsence;

        public float Unexcusedabsence
        {
            get { return unexcusedabsence; }
            set { unexcusedabsence = value; }
        }

        private float workedhour;

        public float Workedhour
        {
            get { return workedhour; }
            set { workedhour = value; }
        }

        /// <summary>
        /// The month the counters belong to. The hour-bank screen test expects day 1 of the month
        /// before the current one here.
        /// </summary>
        private DateTime dtupdate;

        public DateTime Dtupdate
        {
            get { return dtupdate; }
            set { dtupdate = value; }
        }

        /// <summary>
        /// Returns the inserted row count. Callers treat a value above 0 as success.
        /// </summary>
        public int insertHourbank()
        {
            // The column list and the VALUES placeholders follow the same order, twelve of each. A
            // new column needs its placeholder in the other list and its own AddWithValue below.
            string sql = "INSERT INTO hourbank (iduser, acumulado, compensationhours, dsrhours, actuallyworked, excusedabsence, extraworkday, nighthours, pago, unexcusedabsence, workedhour, dtupdate) " +
                "VALUES (@iduser, @acumulado, @compensationhours, @dsrhours, @actuallyworked, @excusedabsence, @extraworkday, @nighthours, @pago, @unexcusedabsence, @workedhour, @dtupdate);";
            // Runs on Program.conn, which Main opens before the first form is shown. No
            // transaction is opened here, so the row stands on its own once the statement
            // succeeds.
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
            cmd.Parameters.AddWithValue("@iduser", iduser);
            cmd.Parameters.AddWithValue("@acumulado", acumulado);
            cmd.Parameters.AddWithValue("@compensationhours", compensationhours);
            cmd.Parameters.AddWithValue("@dsrhours", dsrhours);
            cmd.Parameters.AddWithValue("@actuallyworked", actuallyworked);
            cmd.Parameters.AddWithValue("@excusedabsence", excusedabsence);
            cmd.Parameters.AddWithValue("@extraworkday", extraworkday);
            cmd.Parameters.AddWithValue("@nighthours", nighthours);
            cmd.Parameters.AddWithValue("@pago", pago);
            cmd.Parameters.AddWithValue("@unexcusedabsence", unexcusedabsence);
            cmd.Parameters.AddWithValue("@workedhour", workedhour);
            cmd.Parameters.AddWithValue("@dtupdate", dtupdate);
            // ExecuteNonQuery returns the number of rows the INSERT affected, which is 1 on
            // success. A database error throws instead of returning 0.
            return cmd.ExecuteNonQuery();
        }
    }
}
