/*
 * Exercises the data classes directly against the test database: users, departments, enterprise,
 * workday, absence, biometrics, the licence checks and e-mail notification. Each fact seeds rows
 * through the Sql helper, with @p0, @p1 and so on bound in order. It then calls the class under
 * test and compares what it reads back. The mail fact runs a one-shot SMTP listener on loopback
 * port 26, using a certificate built when the class loads. It expects the mail code to switch to
 * TLS right after EHLO.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Mono.Security.X509;
using SisPon.cs;
using Xunit;

namespace SisPon.Tests
{
    public class DadosTests : Tela
    {
        /// <summary>
        /// Reads one column of the first table as strings in row order, so an assert on it also
        /// checks the query's ORDER BY.
        /// </summary>
        private static string[] coluna(DataSet ds, string nome)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[nome].ToString()).ToArray();
        }

        private static void usuarios()
        {
            // Inserts four users, and the later asserts take their ids as 1 to 4 in insert order.
            // Ana is type 1 in department 1. Bia and Caio are type 0, in departments 1 and 2. Root
            // is type 2. All four share the ingress date in @p8.
            Sql("INSERT INTO tb_user (iddepartament, nameuser, typeuser, email, dtingress) VALUES (1, @p0, 1, @p1, @p8), (1, @p2, 0, @p3, @p8), (2, @p4, 0, @p5, @p8), (1, @p6, 2, @p7, @p8);",
                "Ana", "ana@empresa", "Bia", "bia@empresa", "Caio", "caio@empresa", "Root", "root@empresa", new DateTime(2020, 1, 2));
        }

        private static void linhasDe(params int[] idusers)
        {
            foreach (int id in idusers)
            {
                // Gives each id one bare row in all six tables that carry an iduser, so
                // donosDasLinhas can show which rows a delete removed.
                Sql("INSERT INTO workday (iduser) VALUES (@p0); INSERT INTO biometria (iduser) VALUES (@p0); INSERT INTO moviment (iduser) VALUES (@p0); " +
                    "INSERT INTO hourbank (iduser) VALUES (@p0); INSERT INTO absence (iduser) VALUES (@p0); INSERT INTO holiday (iduser) VALUES (@p0);", id);
            }
        }

        private static string donosDasLinhas()
        {
            // Tags each row with a table letter plus its iduser: w workday, b biometria, m
            // moviment, h hourbank, a absence, o holiday, u tb_user. The tags are joined after a
            // sort as text, so user 2's workday row reads w2.
            return (string)Sql("SELECT string_agg(t || iduser, ' ' ORDER BY t || iduser) FROM (SELECT 'w' t, iduser FROM workday UNION ALL SELECT 'b', iduser FROM biometria " +
                "UNION ALL SELECT 'm', iduser FROM moviment UNION ALL SELECT 'h', iduser FROM hourbank UNION ALL SELECT 'a', iduser FROM absence " +
                "UNION ALL SELECT 'o', iduser FROM holiday UNION ALL SELECT 'u', iduser FROM tb_user) x;");
        }

        [Fact]
        public void UsuarioCadastraEntraETrocaASenha()
        {
            // verifyCPF is true while the CPF is unused and false once insertGestor has stored it.
            // The first user stored gets id 1.
            User g = new User { Iddepartament = 1, Nameuser = "Ana", Cpfuser = "111", Passworduser = "segredo", Pis = "9", Dtingress = new DateTime(2024, 3, 4), Typeuser = 1, Email = "ana@empresa" };
            Assert.True(g.verifyCPF());
            Assert.Equal(1, g.insertGestor());
            Assert.False(g.verifyCPF());
            Assert.Equal(1, g.getID());

            // liberaAcesso returns the user's id when CPF and password match and -1 when they do
            // not.
            Assert.Equal(1, new User { Cpfuser = "111", Passworduser = "segredo" }.liberaAcesso());
            Assert.Equal(-1, new User { Cpfuser = "111", Passworduser = "errada" }.liberaAcesso());

            User u = new User { Iduser = 1, Passworduser = "segredo" };
            Assert.True(u.confereSenha());
            u.Passworduser = "nova";
            // After alteraSenha the old password no longer passes confereSenha and the new one
            // does.
            Assert.Equal(1, u.alteraSenha());
            Assert.False(new User { Iduser = 1, Passworduser = "segredo" }.confereSenha());
            Assert.True(u.confereSenha());
        }

        [Fact]
        public void UsuarioAtualizaELeDeVolta()
        {
            usuarios();
            User u = new User { Iduser = 2 }.getUserById();
            Assert.Equal("Bia", u.Nameuser);
            // Both fields contain an apostrophe. The read-back expects the name's apostrophe
            // stored as ']' and the e-mail's kept as it is.
            u.Nameuser = "Bia D'Ávila";
            u.Email = "bia'd@empresa";
            u.Cpfuser = u.Pis = "";
            u.Dtingress = new DateTime(2024, 3, 4);
            Assert.Equal(1, u.atualizaUser());
            // alteraRegularizacao writes its argument into Regularizacao, which the read-back
            // expects to be 3.
            Assert.Equal(1, u.alteraRegularizacao(3));

            u = new User { Iduser = 2 }.getUserById();
            Assert.Equal(new object[] { "Bia D]Ávila", "bia'd@empresa", new DateTime(2024, 3, 4), 3 }, new object[] { u.Nameuser, u.Email, u.Dtingress, u.Regularizacao });
            // An unknown id yields null rather than an empty User.
            Assert.Null(new User { Iduser = 99 }.getUserById());
        }

        [Fact]
        public void UsuarioListasEmailsEDepartamento()
        {
            usuarios();
            // Only Bia gets an hour-bank row, so getUserNoHourBank lists Ana and Caio.
            Sql("INSERT INTO hourbank (iduser) VALUES (2);");
            new Departament { Identerprise = 1, Namedepartament = "RH" }.insertDepartament();
            User u = new User { Iduser = 3, Iddepartament = 1 };

            // Root, of type 2, appears in none of these lists.
            Assert.Equal(new[] { "Ana", "Bia", "Caio" }, coluna(u.getUser(), "nameuser"));
            Assert.Equal(new[] { "Ana" }, coluna(u.getGestor(), "nameuser"));
            Assert.Equal(new[] { "Bia", "Caio" }, coluna(u.getFunc(), "nameuser"));
            Assert.Equal(new[] { "Ana", "Bia" }, coluna(u.getUserByDepartament(1), "nameuser"));
            // Department 1 holds Ana and Bia, and leaving out the manager leaves only Bia.
            Assert.Equal(new[] { "Bia" }, coluna(u.getUserByDepartamentLessGestor(1), "nameuser"));
            Assert.Equal(new[] { "Ana", "Caio" }, coluna(u.getUserNoHourBank(), "nameuser"));
            // With no argument, getEmailById uses the object's own Iduser, 3, which is Caio. An
            // unknown id returns the empty string.
            Assert.Equal("caio@empresa", u.getEmailById());
            Assert.Equal("ana@empresa", u.getEmailById(1));
            Assert.Equal("", u.getEmailById(99));
            // The department inserted above gets id 1, and both u and getDepartament(1) point at
            // it.
            Assert.Equal("RH", u.getDepartament());
            Assert.Equal("RH", u.getDepartament(1).Namedepartament);
        }

        [Fact]
        public void ExcluirUsuarioApagaSuasLinhas()
        {
            usuarios();
            linhasDe(1, 2);
            new User { Iduser = 1 }.deleteUser();

            // User 1's rows are gone from every table except holiday, where o1 remains. User 2
            // keeps all of his rows.
            Assert.Equal("a2 b2 h2 m2 o1 o2 u2 u3 u4 w2", donosDasLinhas());
        }

        /// <summary>
        /// The mail server's own certificate, made for the test and trusted by it alone.
        /// </summary>
        private static readonly X509Certificate2 certificado = criaCertificado();

        private static X509Certificate2 criaCertificado()
        {
            // A fresh 2048-bit RSA key signs its own certificate for CN=localhost, valid from one
            // day before now to one day after.
            RSA chave = new RSACryptoServiceProvider(2048);
            X509CertificateBuilder construtor = new X509CertificateBuilder(3) { SerialNumber = new byte[] { 1 }, IssuerName = "CN=localhost", SubjectName = "CN=localhost",
                NotBefore = DateTime.Now.AddDays(-1), NotAfter = DateTime.Now.AddDays(1), SubjectPublicKey = chave };
            // The PKCS12 bundle carries the certificate together with its private key.
            // X509Certificate2 thus loads the key that SslStream needs to act as server.
            PKCS12 pacote = new PKCS12 { Password = "teste" };
            pacote.AddCertificate(new Mono.Security.X509.X509Certificate(construtor.Sign(chave)));
            pacote.AddPkcs8ShroudedKeyBag(chave);
            return new X509Certificate2(pacote.GetBytes(), "teste");
        }

        /// <summary>
        /// Takes one mail on port 26 of this machine, offering STARTTLS, and returns the whole
        /// conversation.
        /// </summary>
        private static Task<string> servidorDeEmail()
        {
            // Listening starts before the task runs, so a client connecting right after this
            // method returns is not refused.
            TcpListener escuta = new TcpListener(IPAddress.Loopback, 26);
            escuta.Start();
            return Task.Run(() =>
            {
                StringBuilder conversa = new StringBuilder();
                using (TcpClient cliente = escuta.AcceptTcpClient())
                {
                    // Listening stops after the first client. Each call therefore takes exactly
                    // one mail, and the port is free for the next call.
                    escuta.Stop();
                    Stream canal = cliente.GetStream();
                    StreamReader leitor = new StreamReader(canal);
                    StreamWriter escritor = new StreamWriter(canal) { AutoFlush = true, NewLine = "\r\n" };
                    escritor.WriteLine("220 localhost");
                    bool dados = false;
                    // The loop ends on QUIT or on a closed connection. Every line, message body
                    // included, is recorded before it is answered.
                    for (string linha = leitor.ReadLine(); linha != null && !linha.StartsWith("QUIT"); linha = leitor.ReadLine())
                    {
                        conversa.AppendLine(linha);
                        // Inside DATA, body lines get no reply until the lone dot that ends the
                        // message.
                        if (dados && linha != ".")
                        {
                            continue;
                        }
                        if (linha == "STARTTLS")
                        {
                            escritor.WriteLine("220 pronto");
                            // After the 220 reply, the same socket is wrapped in TLS with the test
                            // certificate. Reader and writer then move to the encrypted stream,
                            // and later lines are still recorded as plain text.
                            SslStream cifrado = new SslStream(canal);
                            cifrado.AuthenticateAsServer(certificado);
                            leitor = new StreamReader(cifrado);
                            escritor = new StreamWriter(cifrado) { AutoFlush = true, NewLine = "\r\n" };
                            continue;
                        }
                        dados = linha.StartsWith("DATA");
                        // EHLO gets a two-line reply that offers STARTTLS. DATA gets 354, the
                        // closing dot gets 250 recebido, and any other command gets 250 ok.
                        escritor.WriteLine(linha.StartsWith("EHLO") ? "250-localhost\r\n250 STARTTLS" : dados ? "354 envie" : linha == "." ? "250 recebido" : "250 ok");
                    }
                    escritor.WriteLine("221 tchau");
                }
                return conversa.ToString();
            });
        }

        [Fact]
        public void NotificaPorEmail()
        {
            usuarios();
            // Program.IDuser 2 is Bia, so the two-argument notificaEmail must write to her
            // address.
            Program.IDuser = 2;
            // Accepts only a certificate whose hash matches the one this class built. It is reset
            // to null after the second mail.
            ServicePointManager.ServerCertificateValidationCallback = (s, c, cadeia, erros) => c.GetCertHashString() == certificado.GetCertHashString();
            Task<string> conversa = servidorDeEmail();
            new User().notificaEmail("Seu ponto foi ajustado", "Ponto");
            // The credentials go only inside TLS: STARTTLS comes right after the greeting.
            Assert.Matches("^EHLO .*\r?\nSTARTTLS\r?\n", conversa.Result);
            Assert.Contains("RCPT TO:<bia@empresa>", conversa.Result);
            Assert.Contains("Subject: Ponto", conversa.Result);
            Assert.Contains("Seu ponto foi ajustado", conversa.Result);

            conversa = servidorDeEmail();
            // The three-argument form takes the recipient address directly.
            new User().notificaEmail("caio@empresa", "Banco de horas fechado", "Banco");
            ServicePointManager.ServerCertificateValidationCallback = null;
            Assert.Matches("^EHLO .*\r?\nSTARTTLS\r?\n", conversa.Result);
            Assert.Contains("RCPT TO:<caio@empresa>", conversa.Result);
            Assert.Contains("Subject: Banco", conversa.Result);
            Assert.Contains("Banco de horas fechado", conversa.Result);

            // No listener is running now, so sending fails and exactly one message appears,
            // starting with the failure text.
            new User().notificaEmail("caio@empresa", "Sem servidor", "Banco");
            Assert.StartsWith("Não foi possível notificar o funcionário!", Mensagens.Single());
        }

        [Fact]
        public void DepartamentoGestorEExclusao()
        {
            // The apostrophe in the name is expected to read back as '['.
            Assert.Equal(1, new Departament { Identerprise = 5, Namedepartament = "Vendas'Sul" }.insertDepartament());
            new Departament { Identerprise = 5, Namedepartament = "RH" }.insertDepartament();
            Departament d = new Departament(1);
            Assert.Equal(new object[] { "Vendas[Sul", 5 }, new object[] { d.Namedepartament, d.Identerprise });
            // With no users yet, department 1 has no manager: the name is empty and the id is 0.
            Assert.Equal("", d.getGestor());
            Assert.Equal(0, d.getIDGestor());
            Assert.Equal(2, d.getDepartament().Tables[0].Rows.Count);

            usuarios();
            linhasDe(1, 2, 3);
            Assert.Equal("Ana", d.getGestor());
            Assert.Equal(1, d.getIDGestor());

            // Deleting department 1 takes users 1 and 2 with all their rows. Caio, in department
            // 2, keeps his rows, and only RH stays listed.
            Assert.Equal(1, d.deleteDepartament());
            Assert.Equal("a3 b3 h3 m3 o3 u3 w3", donosDasLinhas());
            Assert.Equal(new[] { "RH" }, coluna(d.getDepartament(), "namedepartament"));
        }

        private static Enterprise empresa(string razaosocial)
        {
            // Dtsignup carries a time of day, so the read-back also checks that hours and minutes
            // survive.
            return new Enterprise { Razaosocial = razaosocial, Cnpj = "12345678000199", Street = "Rua A", City = "Cidade", State = "SP", Dtsignup = new DateTime(2024, 3, 4, 14, 5, 0), Numberrep = 2, Printername = "" };
        }

        [Fact]
        public void EmpresaGravaELe()
        {
            // The first insert runs under the month-first ISO date style and the second under the
            // session default. The read-back of the first row checks that its date and time were
            // stored unchanged.
            Sql("SET DateStyle = 'ISO, MDY';");
            Assert.True(empresa("Primeira").insertEnterprise());
            Sql("RESET DateStyle;");
            Assert.True(empresa("Segunda").insertEnterprise());

            // With Identerprise left at 0, getEnterprise returns the first enterprise, id 1.
            Enterprise e = new Enterprise().getEnterprise();
            Assert.Equal(new object[] { 1, "Primeira", new DateTime(2024, 3, 4, 14, 5, 0), 2 }, new object[] { e.Identerprise, e.Razaosocial, e.Dtsignup, e.Numberrep });
            Assert.Equal("Segunda", new Enterprise { Identerprise = 2 }.getEnterprise().Razaosocial);

            e.Printername = "HP'1";
            e.biometriaCod = 1;
            e.mesPago = 12;
            e.Aluguel = 1;
            Assert.Equal(1, e.atualizaPrinter());
            Assert.Equal(1, e.modifyBiometric());
            Assert.Equal(1, e.updateMesPago());
            e = new Enterprise { Identerprise = 1 }.getEnterprise();
            Assert.Equal(new object[] { "HP[1", 1, 12, 1 }, new object[] { e.Printername, e.biometriaCod, e.mesPago, e.Aluguel });
        }

        [Fact]
        public void DiaDeTrabalhoGravaAlteraListaEApaga()
        {
            // Each tuple holds iduser, day of the month, hour and type. The rows get idworkday 1
            // to 4 in this order.
            foreach (var b in new[] { Tuple.Create(1, 2, 8, "E"), Tuple.Create(1, 1, 13, "S"), Tuple.Create(1, 1, 9, "E"), Tuple.Create(2, 1, 7, "E") })
            {
                Assert.Equal(1, new Workday { Iduser = b.Item1, Numbday = b.Item2, Inputhour = new DateTime(2026, 3, b.Item2, b.Item3, 0, 0), Typemoviment = b.Item4 }.insertWorkday());
            }

            Workday w = new Workday { Idworkday = 2 };
            w.loadWorkday();
            Assert.Equal(new object[] { 1, 1, "S", new DateTime(2026, 3, 1, 13, 0, 0) }, new object[] { w.Iduser, w.Numbday, w.Typemoviment, w.Inputhour });
            w.Inputhour = new DateTime(2026, 3, 4, 10, 15, 0);
            w.Numbday = 4;
            // Under the month-first date style, updateWorkday must still store day 4 at 10:15, as
            // the select below checks.
            Sql("SET DateStyle = 'ISO, MDY';");
            Assert.Equal(1, w.updateWorkday());
            Sql("RESET DateStyle;");
            Assert.Equal(new DateTime(2026, 3, 4, 10, 15, 0), Sql("SELECT inputhour FROM workday WHERE idworkday = 2;"));

            w = new Workday { Iduser = 1, Numbday = 1 };
            // Lists all of user 1's punches ordered by time. Id 3 is 09:00 on day 1, id 1 is 08:00
            // on day 2, and id 2 has moved to day 4. inputhour comes back formatted as DD/MM/YYYY
            // HH24:MI.
            Assert.Equal(new[] { "3", "1", "2" }, coluna(w.getWorkdayByUser(), "idworkday"));
            Assert.Equal("04/03/2026 10:15", coluna(w.getWorkdayByUser(), "inputhour")[2]);
            // Numbday 1 now matches only id 3, since id 2 moved to day 4.
            Assert.Equal(new[] { "3" }, coluna(w.getWorkdayByNumbdayIduser(), "idworkday"));
            w.Numbday = 2;
            Assert.Equal(new[] { "1" }, coluna(w.getWorkdayByUserNumbday(), "idworkday"));

            Assert.Equal(1, new Workday { Idworkday = 3 }.deleteWorkday());
            Assert.Equal(3L, Sql("SELECT count(*) FROM workday;"));
        }

        [Fact]
        public void AusenciaGravaELeOTempo()
        {
            Assert.Equal(1, new Absence { Iduser = 1, Numbday = 4, dtAbsence = new DateTime(2026, 3, 4, 10, 0, 0), absenceTime = 1.5 }.insertAbsence());

            // The lookup goes by user and calendar day, so the 10:00 time part does not matter.
            // The second lookup swaps the day and month of the first and finds no absence, giving
            // 0.
            Assert.Equal(1.5, new Absence().getAbsenceTime(1, new DateTime(2026, 3, 4)));
            Assert.Equal(0, new Absence().getAbsenceTime(1, new DateTime(2026, 4, 3)));
        }

        [Fact]
        public void BiometriaGravaLeEApaga()
        {
            new Biometria { Iduser = 1, Dedo = 1, FIR = "AAA" }.insertBiometria();
            new Biometria { Iduser = 1, Dedo = 2, FIR = "BBB" }.insertBiometria();
            new Biometria { Iduser = 2, Dedo = 1, FIR = "CCC" }.insertBiometria();

            Biometria b = new Biometria { Iduser = 1 };
            // The fingerprint texts come back in insert order. deletarBiometria reports the two
            // rows of user 1 and leaves user 2's row alone.
            Assert.Equal(new[] { "AAA", "BBB" }, coluna(b.getFIRByUser(), "fir"));
            Assert.Equal(2, b.deletarBiometria());
            Assert.Equal(new[] { "CCC" }, coluna(new Biometria { Iduser = 2 }.getFIRByUser(), "fir"));
        }

        [Fact]
        public void LicencaSemChaveRecusaTudo()
        {
            BancoExterno be = new BancoExterno();
            int aluguel, mespago;

            // In this test setup every licence check refuses. The key and the payment both come
            // back false, and conferePagamentos gives aluguel 0 and mespago 1. confereBiometria
            // leaves acessoBiometria as it found it.
            Assert.False(be.verificaChave("AAAA-BBBB"));
            Assert.False(be.getPagamento("12345678000199"));
            be.conferePagamentos(out aluguel, out mespago, "AAAA-BBBB");
            Assert.Equal(new[] { 0, 1 }, new[] { aluguel, mespago });
            Program.acessoBiometria = true;
            be.confereBiometria("AAAA-BBBB");
            Assert.True(Program.acessoBiometria);
        }
    }
}
