/*
 * Runs SQL text on the shared Program.conn connection: Query fills and returns a DataSet with the
 * result tables, and insereQuery executes a statement and returns the affected row count.
 */
using System.Data;
using Npgsql;
using System.Windows.Forms;

namespace SisPon.cs
{
    public class Banco
    {
        public Banco()
        {
        }

        public void runBackup()
        {
            
        }

        public void runRestore()
        {
            
        }
        
        public DataSet Query(string sql){
		
			Npgsql.NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
			NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd);
			DataSet tabela = new DataSet();					
			da.Fill(tabela);
			
			return tabela;
        }
        
		public int insereQuery(string sql){
		
			NpgsqlCommand cmd = new NpgsqlCommand(sql, Program.conn);
			// ExecuteNonQuery needs Program.conn to be open already.
			return cmd.ExecuteNonQuery();
			
		}
    }
}
