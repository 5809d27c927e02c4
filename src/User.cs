/*
 * Maps a tb_user row onto the fields of one object and runs SQL for it through Banco. Each method
 * builds a statement by replacing ?name placeholders with field values, then calls Query for
 * reads, which returns a DataSet, or insereQuery for writes, which returns its int result. Most
 * methods read the fields as keys or values, so callers set Iduser, Cpfuser or Passworduser first.
 * getUserById and liberaAcesso work the other way and fill the fields from the first matching row.
 * Single quotes in text are doubled or swapped for '[' or ']' before embedding, and reads of email
 * turn ']' back into quotes. The notificaEmail overloads send mail over SMTP to the configured
 * servidorEmail host and show any failure in a message box.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using SisPon.cs;

namespace SisPon.cs
{
    class User
    {
        // define atributos
        private string email;
        private Int32 iduser;
        private Int32 iddepartament;
        private string nameuser;
        private string cpfuser;
        private string passworduser;
        private string pis;
        private DateTime dtingress;
        private Int32 typeuser;
        /// <summary>
        /// Written only by insertGestor and alteraRegularizacao, and read back only by getUserById.
        /// </summary>
        private Int32 regularizacao;

        // getters and setters
        public string Email { get => email; set => email = value; }
        public int Iduser { get => iduser; set => iduser = value; }
        public int Iddepartament { get => iddepartament; set => iddepartament = value; }
        public string Nameuser { get => nameuser; set => nameuser = value; }
        public string Cpfuser { get => cpfuser; set => cpfuser = value; }
        public string Passworduser { get => passworduser; set => passworduser = value; }
        public string Pis { get => pis; set => pis = value; }
        public DateTime Dtingress { get => dtingress; set => dtingress = value; }
        public int Typeuser { get => typeuser; set => typeuser = value; }
        public int Regularizacao { get => regularizacao; set => regularizacao = value; }

        // constructor
        public User()
        {

        }

        public DataSet getUserNoHourBank()
        {
            // Lists every user that has no hourbank row at all, skipping rows whose typeuser is 2.
            // The GROUP BY only collapses the subquery's duplicate ids.
            string sql = "SELECT iduser, nameuser FROM tb_user WHERE iduser NOT IN (SELECT iduser FROM hourbank GROUP BY iduser) AND typeuser <> 2;";
            Banco bd = new Banco();
            return bd.Query(sql);

        }

        /// <summary>
        /// Removes the user's rows from workday, biometria, moviment, hourbank and absence before
        /// the tb_user row itself, so no rows in those tables are left with this iduser. Each step
        /// is its own insereQuery call, and its result is discarded.
        /// </summary>
        public void deleteUser()
        {
            Banco bd = new Banco();
            string sql = "DELETE FROM workday WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            bd.insereQuery(sql);

            sql = "DELETE FROM biometria WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            bd.insereQuery(sql);

            sql = "DELETE FROM moviment WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            bd.insereQuery(sql);

            sql = "DELETE FROM hourbank WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            bd.insereQuery(sql);

            sql = "DELETE FROM absence WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            bd.insereQuery(sql);

            sql = "DELETE FROM tb_user WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            bd.insereQuery(sql);
        }

        /// <summary>
        /// Returns true when no tb_user row has this CPF, so the CPF is free, and false when at
        /// least one row already has it. Cpfuser must be set before calling.
        /// </summary>
        public bool verifyCPF()
        {
            string sql = "SELECT * FROM tb_user WHERE cpfuser = '?cpfuser';";
            sql = sql.Replace("?cpfuser", this.cpfuser.Replace("'", "''"));

            Banco bd = new Banco();
            DataSet result = bd.Query(sql);

            if (result.Tables[0].Rows.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes every editable column except passworduser and regularizacao to the row with
        /// Iduser, and returns the insereQuery result. dtingress keeps only the date, so 2021-03-05
        /// 14:30 is written as '2021-03-05'.
        /// </summary>
        public int atualizaUser()
        {
            string sql = "UPDATE tb_user SET ";
            sql += "nameuser = '?nameuser', ";
            sql += "iddepartament = ?iddepartament, ";
            sql += "cpfuser = '?cpfuser', ";
            sql += "pis = '?pis', ";
            sql += "typeuser = ?typeuser, ";
            sql += "email = '?email', ";
            sql += "dtingress = '?dtingress' WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            // The ']' swap for email is reversed by the ']'-to-quote replacement in liberaAcesso,
            // getUserById and getEmailById, so an address round-trips unchanged.
            sql = sql.Replace("?email", this.email.Replace("'", "]"));
            sql = sql.Replace("?nameuser", this.nameuser.Replace("'", "]"));
            sql = sql.Replace("?iddepartament", this.iddepartament.ToString());
            sql = sql.Replace("?cpfuser", this.cpfuser.Replace("'", "]"));
            sql = sql.Replace("?pis", this.pis.Replace("'", "]"));
            sql = sql.Replace("?typeuser", this.typeuser.ToString());
            sql = sql.Replace("?dtingress", this.dtingress.Date.ToString("yyyy-MM-dd"));
            var bd = new Banco();

            return bd.insereQuery(sql);
        }

        /// <summary>
        /// Inserts a new tb_user row from the fields. The password is stored as the md5 of its
        /// text, and quotes in it become '[', the same swap that liberaAcesso and confereSenha
        /// apply before comparing. iduser is not among the inserted columns, so getID, which looks
        /// up the row by CPF, is how the new id is read back.
        /// </summary>
        public int insertGestor()
        {
            string sql = "INSERT INTO tb_user (iddepartament, nameuser, cpfuser, passworduser, pis, dtingress, typeuser, regularizacao, email) " +
                "VALUES (?iddepartament, '?nameuser', '?cpfuser', md5('?passworduser'), '?pis', '?dtingress', ?typeuser, ?regularizacao, '?email')";
            sql = sql.Replace("?iddepartament", this.iddepartament.ToString());
            sql = sql.Replace("?nameuser", this.nameuser.Replace("'", "["));
            sql = sql.Replace("?cpfuser", this.cpfuser.Replace("'", "''"));
            sql = sql.Replace("?passworduser", this.passworduser.Replace("'", "["));
            sql = sql.Replace("?pis", this.pis.Replace("'", "["));
            // Only the date part is kept and the time is written as zeros, so 2021-03-05 14:30
            // becomes '2021-03-05 00:00:00'.
            sql = sql.Replace("?dtingress", this.dtingress.Date.ToString("yyyy-MM-dd HH:mm:ss"));
            sql = sql.Replace("?typeuser", this.typeuser.ToString());
            sql = sql.Replace("?regularizacao", this.regularizacao.ToString());
            sql = sql.Replace("?email", this.email.Replace("'", "]"));

            Banco bd = new Banco();
            return bd.insereQuery(sql);
        }

        /// <summary>
        /// Returns the first iduser whose cpfuser matches, with quotes doubled as in insertGestor
        /// and verifyCPF. With no matching row, Rows[0] throws IndexOutOfRangeException rather than
        /// returning a sentinel.
        /// </summary>
        public int getID()
        {
            Banco bd = new Banco();
            return Convert.ToInt32(bd.Query("SELECT iduser FROM tb_user WHERE cpfuser = '" + this.cpfuser.Replace("'", "''") + "';").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Builds a Departament from the current iddepartament field and returns only its name. The
        /// overload below uses its argument instead of the field and returns the whole object.
        /// </summary>
        public string getDepartament()
        {
            Departament aux = new Departament(iddepartament);
            return aux.Namedepartament;
        }

        public Departament getDepartament(int iddepartament)
        {
            return new Departament(iddepartament);
        }

        /// <summary>
        /// Matches Cpfuser and the md5 of Passworduser against tb_user. It returns -1 when no row
        /// matches; otherwise it loads the row into the fields and returns typeuser. regularizacao
        /// is not read, so it keeps its previous value. After a match, Passworduser holds the
        /// stored hash rather than the typed text.
        /// </summary>
        public int liberaAcesso()
        {
            string sql = "SELECT * FROM tb_user WHERE cpfuser = '?cpfuser' AND passworduser = md5('?passworduser');";
            sql = sql.Replace("?cpfuser", this.cpfuser.Replace("'", "["));
            sql = sql.Replace("?passworduser", this.passworduser.Replace("'", "["));

            Banco bd = new Banco();
            DataSet result = bd.Query(sql);
            DataRow aux = null;

            if (result.Tables[0].Rows.Count > 0)
                aux = result.Tables[0].Rows[0];
            else
                return -1;

            this.cpfuser = aux["cpfuser"].ToString();
            this.dtingress = Convert.ToDateTime(aux["dtingress"]);
            this.iddepartament = Convert.ToInt32(aux["iddepartament"]);
            this.iduser = Convert.ToInt32(aux["iduser"]);
            this.nameuser = aux["nameuser"].ToString();
            this.passworduser = aux["passworduser"].ToString();
            this.pis = aux["pis"].ToString();
            this.typeuser = Convert.ToInt32(aux["typeuser"]);
            this.email = aux["email"].ToString().Replace("]", "'");

            return typeuser;
        }

        /// <summary>
        /// Stores the md5 of Passworduser for the row with Iduser, so Passworduser must hold the
        /// new plain text. A value loaded by liberaAcesso or getUserById is already the stored hash
        /// and would be hashed again.
        /// </summary>
        public int alteraSenha()
        {
            string sql = "UPDATE tb_user SET passworduser = md5('?passworduser') WHERE iduser = ?iduser;";
            sql = sql.Replace("?passworduser", this.passworduser.Replace("'", "["));
            sql = sql.Replace("?iduser", this.iduser.ToString());

            Banco bd = new Banco();
            return bd.insereQuery(sql);
        }

        /// <summary>
        /// Returns true only when the row with Iduser holds the md5 of Passworduser, checking the
        /// password by id rather than by CPF as liberaAcesso does.
        /// </summary>
        public bool confereSenha()
        {
            string sql = "SELECT * FROM tb_user WHERE iduser = ?iduser AND passworduser = md5('?passworduser');";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            sql = sql.Replace("?passworduser", this.passworduser.Replace("'", "["));

            Banco bd = new Banco();
            DataSet result = bd.Query(sql);

            if (result.Tables[0].Rows.Count > 0)
                return true;

            return false;
        }

        public DataSet getUser()
        {
            // Returns every row except those with typeuser 2. getGestor and getFunc below narrow
            // this to typeuser 1 and typeuser 0.
            string sql = "SELECT * FROM tb_user WHERE typeuser <> 2;";

            Banco bd = new Banco();
            return bd.Query(sql);
        }

        public DataSet getGestor()
        {
            string sql = "SELECT * FROM tb_user WHERE typeuser = 1;";

            Banco bd = new Banco();
            return bd.Query(sql);
        }

        public DataSet getFunc()
        {
            string sql = "SELECT * FROM tb_user WHERE typeuser = 0;";

            Banco bd = new Banco();
            return bd.Query(sql);
        }

        /// <summary>
        /// Fills every field, including regularizacao, from the row with Iduser and returns this
        /// same object. It returns null when no row exists and leaves the fields as they were.
        /// </summary>
        public User getUserById()
        {
            string sql = "SELECT * FROM tb_user WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());

            Banco bd = new Banco();
            DataSet result = bd.Query(sql);
            DataRow aux = null;

            if(result.Tables[0].Rows.Count > 0)
                aux = result.Tables[0].Rows[0];
            else
                return null;

            this.iduser = Convert.ToInt32(aux["iduser"]);
            this.cpfuser = aux["cpfuser"].ToString();
            this.dtingress = Convert.ToDateTime(aux["dtingress"]);
            this.iddepartament = Convert.ToInt32(aux["iddepartament"]);
            this.nameuser = aux["nameuser"].ToString();
            this.passworduser = aux["passworduser"].ToString();
            this.pis = aux["pis"].ToString();
            this.typeuser = Convert.ToInt32(aux["typeuser"]);
            this.regularizacao = Convert.ToInt32(aux["regularizacao"]);
            this.email = aux["email"].ToString().Replace("]","'");

            return this;
        }

        /// <summary>
        /// Changes only the database column to num. The regularizacao field on this object keeps
        /// its old value.
        /// </summary>
        public int alteraRegularizacao(int num)
        {
            string sql = "UPDATE tb_user SET regularizacao = ?num WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());
            sql = sql.Replace("?num", num.ToString());

            Banco bd = new Banco();
            return bd.insereQuery(sql);
        }

        /// <summary>
        /// Returns users of the department whose typeuser is 0 or 1. getUserByDepartamentLessGestor
        /// below keeps only typeuser 0.
        /// </summary>
        public DataSet getUserByDepartament(int departament)
        {
            string sql = "SELECT * FROM tb_user WHERE iddepartament = ?iddepartament AND typeuser in (0,1);";
            sql = sql.Replace("?iddepartament", departament.ToString());

            Banco bd = new Banco();
            return bd.Query(sql);
        }

        public DataSet getUserByDepartamentLessGestor(int departament)
        {
            string sql = "SELECT * FROM tb_user WHERE iddepartament = ?iddepartament AND typeuser = 0;";
            sql = sql.Replace("?iddepartament", departament.ToString());

            Banco bd = new Banco();
            return bd.Query(sql);
        }

        /// <summary>
        /// Returns the email for Iduser with ']' turned back into quotes, or an empty string when
        /// no row matches. The overload below takes the id as an argument and leaves the field
        /// untouched.
        /// </summary>
        public String getEmailById()
        {
            string sql = "SELECT email FROM tb_user WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", this.iduser.ToString());

            Banco bd = new Banco();
            DataSet result = bd.Query(sql);

            if(result.Tables[0].Rows.Count > 0)
            {
                return result.Tables[0].Rows[0]["email"].ToString().Replace("]","'");
            }
            return "";
        }

        public String getEmailById(int iduser)
        {
            string sql = "SELECT email FROM tb_user WHERE iduser = ?iduser;";
            sql = sql.Replace("?iduser", iduser.ToString());

            Banco bd = new Banco();
            DataSet result = bd.Query(sql);

            if (result.Tables[0].Rows.Count > 0)
            {
                return result.Tables[0].Rows[0]["email"].ToString().Replace("]", "'");
            }
            return "";
        }

        /// <summary>
        /// Sends texto to the user whose id is in Program.IDuser. Iduser is overwritten with that
        /// id before the address lookup, so the object's previous id is lost. Every failure is
        /// caught and shown in a message box rather than rethrown. That includes an unknown id,
        /// whose empty address makes To.Add throw.
        /// </summary>
        public void notificaEmail(string texto, string assunto)
        {
            using (MailMessage mail = new MailMessage())
            {
                using (SmtpClient smtp = new SmtpClient())
                {
                    try
                    {
                        mail.From = new MailAddress("notificacao@mail.example");
                        mail.Subject = assunto;
                        mail.Body = texto;
                        this.Iduser = Program.IDuser;
                        mail.To.Add(this.getEmailById());

                        // Port, SSL and credentials are set here in code; only the host comes from
                        // the servidorEmail application setting, which defaults to localhost.
                        smtp.Port = 26;
                        smtp.UseDefaultCredentials = false;
                        smtp.EnableSsl = true;
                        smtp.Credentials = new NetworkCredential("notificacao@mail.example", "<SMTP_PASSWORD>");
                        smtp.Host = Properties.Settings.Default.servidorEmail;
                        smtp.Send(mail);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Não foi possível notificar o funcionário!\n\nMotivo: " + ex.Message, "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same sending and error path as the overload above, but to the address passed
        /// in, and leaves Iduser unchanged.
        /// </summary>
        public void notificaEmail(string email, string texto, string assunto)
        {
            using (MailMessage mail = new MailMessage())
            {
                using (SmtpClient smtp = new SmtpClient())
                {
                    try
                    {
                        mail.From = new MailAddress("notificacao@mail.example");
                        mail.Subject = assunto;
                        mail.Body = texto;
                        mail.To.Add(email);

                        smtp.Port = 26;
                        smtp.UseDefaultCredentials = false;
                        smtp.EnableSsl = true;
                        smtp.Credentials = new NetworkCredential("notificacao@mail.example", "<SMTP_PASSWORD>");
                        smtp.Host = Properties.Settings.Default.servidorEmail;
                        smtp.Send(mail);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Não foi possível notificar o funcionário!\n\nMotivo: " + ex.Message, "SisPon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
    }
}
