/*
 * Shows one employee's pending movement corrections in a read-only grid and lets the user edit
 * one, approve them all or refuse them all. The Load handler fills the shared DataSet ds from
 * Moviment for the employee in iduser, so Iduser must be set before the form is shown. The other
 * handlers read rows from ds rather than from the grid's cells. A double-click opens an edit
 * dialog for one row and then reruns Load. Each bulk button sends one Moviment call per row and
 * then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SisPon.cs
{
    public partial class frmAnalisaRegularizacao : FormPai
    {
        private int iduser;
        private bool flag;
        private int mes;
        /// <summary>
        /// Filled by the Load handler and replaced on every reload; the double-click and both bulk
        /// handlers depend on it being loaded.
        /// </summary>
        private DataSet ds;

        public int Iduser
        {
            get { return iduser; }
            set { iduser = value; }
        }

        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public int Mes
        {
            get { return mes; }
            set { mes = value; }
        }

        public frmAnalisaRegularizacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the pending corrections for iduser. Only the grid loses the idmoviment and iduser
        /// columns; ds.Tables[0] keeps them, and its DefaultView holds the rows in the grid's order.
        /// </summary>
        private void frmAnalisaRegularizacao_Load(object sender, EventArgs e)
        {
            Moviment m = new Moviment();
            m.Iduser = iduser;
            ds = m.getMovimentRegularizarByFunc();

            gdmoviment.DataSource = ds.Tables[0];
            gdmoviment.Columns.Remove("idmoviment");
            gdmoviment.Columns.Remove("iduser");
            gdmoviment.Columns["numbday"].HeaderText = "Dia";
            gdmoviment.Columns["inputhour"].HeaderText = "Data/Hora";
            gdmoviment.Columns["typemoviment"].HeaderText = "Tipo do movimento";
        }

        private void gdmoviment_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a column header gives row -1: there is no movement to open.
            if (e.RowIndex < 0)
                return;

            frmAlterarRegularizacao f = new frmAlterarRegularizacao();

            // Reads column 0 of the table's view, not of the grid, as the movement id. The view
            // follows the grid's sorting. This relies on the query returning idmoviment first.
            f.Idmoviment = Convert.ToInt32(ds.Tables[0].DefaultView[e.RowIndex][0]);

            // Turns the displayed label into the code that the edit form expects, e.g. "Saída
            // Noturna" becomes "MSN". A label not listed here leaves Typemoviment unset.
            switch (ds.Tables[0].DefaultView[e.RowIndex]["typemoviment"].ToString())
            {
                case "Entrada": f.Typemoviment = "ME";
                    break;
                case "Saída": f.Typemoviment = "MS";
                    break;
                case "Entrada Noturna": f.Typemoviment = "MEN";
                    break;
                case "Saída Noturna": f.Typemoviment = "MSN";
                    break;
                case "Entrada no feriado": f.Typemoviment = "FEDE";
                    break;
                case "Entrada noturna no feriado": f.Typemoviment = "FEDEN";
                    break;
                case "Saída no feriado": f.Typemoviment = "FEDS";
                    break;
                case "Saída noturna no feriado": f.Typemoviment = "FEDSN";
                    break;
            }

            // ShowDialog blocks until the edit form closes. Load then refetches ds and rebinds the
            // grid, so changes made in the dialog show up.
            f.ShowDialog();
            f.Dispose();
            frmAnalisaRegularizacao_Load(sender, e);
        }

        private void btnaprovartodos_Click(object sender, EventArgs e)
        {
            Moviment m = new Moviment();
            // Declared outside the loop, so a row whose label matches no case is sent with the
            // previous row's code, or with "" if it is the first row.
            string tipomoviment = "";

            // The bound is the grid's row count, but rows are read from the table in its own
            // order, not the grid's sorted order. Every row is sent, so the order does not affect
            // which rows get approved.
            for (int i = 0; i < gdmoviment.Rows.Count; i++)
            {
                switch (ds.Tables[0].Rows[i]["typemoviment"].ToString())
                {
                    case "Entrada": tipomoviment = "ME";
                        break;
                    case "Saída": tipomoviment = "MS";
                        break;
                    case "Entrada Noturna": tipomoviment = "MEN";
                        break;
                    case "Saída Noturna": tipomoviment = "MSN";
                        break;
                    case "Entrada no feriado": tipomoviment = "FEDE";
                        break;
                    case "Entrada noturna no feriado": tipomoviment = "FEDEN";
                        break;
                    case "Saída no feriado": tipomoviment = "FEDS";
                        break;
                    case "Saída noturna no feriado": tipomoviment = "FEDSN";
                        break;
                }

                // One call per row, passing the type code together with the row's idmoviment.
                m.regularizarMoviment(tipomoviment, Convert.ToInt32(ds.Tables[0].Rows[i]["idmoviment"]));
            }
            Close();
        }

        private void btnrecusartodos_Click(object sender, EventArgs e)
        {
            Moviment m = new Moviment();

            for (int i = 0; i < gdmoviment.Rows.Count; i++)
            {
                // A single Moviment instance is reused: its Idmoviment is set before each delete,
                // so each call removes the current row's movement.
                m.Idmoviment = Convert.ToInt32(ds.Tables[0].Rows[i]["idmoviment"]);
                m.deletarMoviment();
            }

            Close();
        }
    }
}
