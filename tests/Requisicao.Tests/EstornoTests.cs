/*
 * Tests the reversal (estorno) of a closed requisition on the Re_02_00 screen and its effects on
 * the database and, in one case, on a live SMTP server. Each test starts from a recreated database
 * seeded by the constructor. It then calls Fechada, which saves and closes requisition 1 and adds
 * related rows tagged nrocomum 77, plus one row tagged 78 that belongs to another requisition.
 * Dialog answers are registered on Dialogos before the click that raises the dialogs.
 * ConfereEstornada checks stock, lots, the 77 rows and the log, using the log count that Fechada
 * captured.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using padrao;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    /// <summary>
    /// Each test gets its own instance, so the constructor and Dispose run around every test.
    /// </summary>
    public class EstornoTests : IDisposable
    {
        /// <summary>
        /// Count of log_empresa rows taken at the end of Fechada. ConfereEstornada skips that many
        /// rows so it compares only what the reversal wrote. It is zero until Fechada runs.
        /// </summary>
        long logAntes;

        /// <summary>
        /// Seeds P001 without lot control and P002 with a single lot L1 of 10 units, both with
        /// stock 10.
        /// </summary>
        public EstornoTests()
        {
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("P001", "PARAFUSO", estoque: 10);
            Dados.Produto("P002", "TINTA", estoque: 10, controla_lote: true);
            Dados.Lote("P002", "L1", 10, DateTime.Today.AddDays(30));
            Dados.Parametro(5, 0, "", true);   // controle de lote
            Dados.Parametro(39, 0, "", true);  // linhas de log
            // SupervisorEstornaEAvisaPorEmail replaces this value with one that points at a live
            // Smtp instance, keeping the leading '|'.
            Dados.Parametro(57, 0, "|127.0.0.1;1;almox@empresa.com.br;compras@empresa.com.br;almox;senha;False"); // SMTP fora do ar
            // Marks the conta_despesa grid field of type 3 inactive, the same setup the closing
            // tests use.
            Banco.Insere("empresa_grade_itens", new { empresa_id = 1, tipo = 3, campo = "conta_despesa", ativo = false });
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        /// <summary>Requisição 1 fechada pela tela, com os lançamentos de um fechamento com despesas (nrocomum 77).</summary>
        Re_02_00 Fechada(Dialogos d)
        {
            // Salva (o item com lote antes do sem lote), carrega e fecha com F10.
            Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P002", "4"), ("P001", "3"));
            // Answers the two success messages, one from saving and one from closing with F10.
            // SemLiberacaoNaoEstorna shows both of them in d.Mensagens.
            d.Responde(DialogResult.OK).Responde(DialogResult.OK);
            Tela.Clica(tela.btnSalvarRequisicao);
            // Loads requisition 1 back by number, so F10 closes the saved requisition.
            Tela.Digita(tela.txtNumero, "1");
            Tela.Atalho(tela, Keys.F10);
            // There is a single pedido row after one save, so requisition 1 becomes the owner of
            // the rows tagged 77 that are inserted next.
            Banco.Executa("UPDATE pedido SET nrocomum = 77");
            // The 77 row must be removed by the reversal, while the 78 row must survive.
            // ConfereEstornada expects '78' to be the only value left in centro_custo_m.
            Banco.Insere("centro_custo_m", new { empresa_id = 1, nrocomum = 77L, pedido = 1, uso = 3, tipo = (short)10 });
            Banco.Insere("centro_custo_m", new { empresa_id = 1, nrocomum = 78L, pedido = 2, uso = 3, tipo = (short)10 });
            // The reversal must delete this contrapartida row and set situacao to false on the
            // corrente row below.
            Banco.Insere("contrapartida", new { empresa_id = 1, conta = 1L, contra = 2L, nrocomum = 77L });
            Banco.Insere("corrente", new { empresa_id = 1, pedido = 1, nrocomum = 77L, historico_id = 13 });
            // Reloads the requisition so the screen shows the closed state before ckSituacao is
            // asserted.
            Tela.Digita(tela.txtNumero, "1");
            Assert.True(tela.ckSituacao.Checked);
            // Taken after all setup inserts, so none of them counts as a reversal entry.
            logAntes = (long)Banco.Valor("SELECT count(*) FROM log_empresa");
            return tela;
        }

        /// <summary>
        /// P001 back at 10 and the lot back at 10 mean the 3 and 4 units taken at closing were
        /// returned. The log must gain exactly seven entries, with estoque appearing twice.
        /// </summary>
        void ConfereEstornada(Dialogos d, Re_02_00 tela)
        {
            d.Confere();
            Assert.Equal("A Requisição foi estornada com sucesso!", d.Mensagens.Last());
            Assert.False(tela.ckSituacao.Checked);
            Assert.True(tela.btnFechar.Enabled);
            // situacao OR atualizou_estoque is false only when both flags are cleared.
            Assert.Equal(false, Banco.Valor("SELECT situacao OR atualizou_estoque FROM pedido"));
            Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM pedido_item WHERE atualizou_estoque"));
            Assert.Equal(10.0, Banco.Valor("SELECT quantidade FROM estoque WHERE codigo = 'P001'"));
            Assert.Equal(10.0, Banco.Valor("SELECT quantidade FROM produtos_lote"));
            Assert.Equal("78", Banco.Valor("SELECT string_agg(nrocomum::text, ',') FROM centro_custo_m"));
            Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM contrapartida"));
            Assert.Equal(false, Banco.Valor("SELECT situacao FROM corrente"));
            // OFFSET @p0 with logAntes skips the older rows in record_id order. The outer ORDER BY
            // tabela makes the comparison independent of the order of writes.
            Assert.Equal("centro_custo_m,contrapartida,corrente,estoque,estoque,pedido,pedido_item",
                Banco.Valor("SELECT string_agg(tabela, ',' ORDER BY tabela) FROM (SELECT tabela FROM log_empresa ORDER BY record_id OFFSET @p0) l", logAntes));
        }

        [Fact]
        public void SupervisorEstornaEAvisaPorEmail()
        {
            // No Pa_20_00 handler is registered here, so with TipoUsuario 2 the reversal must go
            // through without the supervisor password.
            Mestre.Properties.Settings.Default.TipoUsuario = 2;
            using (var smtp = new Smtp())
            using (var d = new Dialogos())
            {
                // Overrides the constructor's parameter 57 with this server's address.
                Dados.Parametro(57, 0, "|" + smtp.Config());
                Re_02_00 tela = Fechada(d);
                // Yes answers the confirmation and OK answers the success message that
                // ConfereEstornada checks last.
                d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                Tela.Clica(tela.btnEstornar);
                ConfereEstornada(d, tela);
                // Single fails unless exactly one message reached the mailbox.
                string email = smtp.Mensagens.Single();
                Assert.Contains("To: compras@empresa.com.br", email);
                // Texto decodes the base64 parts so the body text can be searched.
                Assert.Contains("Requisição de Materiais 1  estornada em", Smtp.Texto(email));
            }
        }

        [Fact]
        public void SenhaDoSupervisorLibera()
        {
            // The value that Pa_20_00 must receive for the reversal to be allowed.
            Mestre.Properties.Settings.Default.SenhaSupervisor = "1234";
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fechada(d);
                // Fills in and confirms the password form when it opens.
                d.Em<Pa_20_00>(f => { f.txtSenha.Text = "1234"; f.btnOk.PerformClick(); });
                d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                Tela.Clica(tela.btnEstornar);
                ConfereEstornada(d, tela);  // e o SMTP fora do ar não desfaz o estorno
            }
        }

        [Fact]
        public void SemLiberacaoNaoEstorna()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fechada(d);
                // First attempt: the form is cancelled, and the message assertion below shows that
                // this raises no message.
                d.Em<Pa_20_00>(f => f.btnCancelar.PerformClick());
                Tela.Clica(tela.btnEstornar);
                // Sem senha nas configurações nem a senha vazia libera; depois, senha errada.
                foreach (string senha in new[] { "", "4321" })
                {
                    // With an empty setting, an empty password is still rejected. In the second
                    // pass, 4321 is compared against 1234.
                    Mestre.Properties.Settings.Default.SenhaSupervisor = senha == "" ? "" : "1234";
                    // BeginInvoke posts the OK click to the form's message loop instead of running
                    // it inside the callback. Each rejection is answered with OK.
                    d.Em<Pa_20_00>(f => { f.txtSenha.Text = senha; f.BeginInvoke((Action)f.btnOk.PerformClick); }).Responde(DialogResult.OK);
                    Tela.Clica(tela.btnEstornar);
                }
                d.Confere();
                // Only the save, close and rejection messages appear, so the reversal confirmation
                // was never reached.
                Assert.Equal(new[] { "A requisição foi gerada com sucesso!", "A requisição foi gerada com sucesso!", "Senha inválida!", "Senha inválida!" }, d.Mensagens);
                Assert.True(tela.ckSituacao.Checked);
                Assert.Equal(true, Banco.Valor("SELECT situacao FROM pedido"));
                // 7 is 10 minus the 3 taken at closing, so the stock was not returned.
                Assert.Equal(7.0, Banco.Valor("SELECT quantidade FROM estoque WHERE codigo = 'P001'"));
            }
        }
    }

    /// <summary>Servidor SMTP de verdade (aiosmtpd do Debian) numa porta livre; cada mensagem chega em pasta/new.</summary>
    public sealed class Smtp : IDisposable
    {
        /// <summary>
        /// A unique folder per instance. The Mailbox handler writes each message to its new
        /// subfolder, which Mensagens reads.
        /// </summary>
        readonly string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly Process servidor;
        readonly int porta;

        public Smtp()
        {
            // Port 0 lets the operating system choose a free port. The port is read back and
            // released so the server can bind to it.
            var l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            porta = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // -n skips setuid, -l sets the listen address, and -c selects the Mailbox handler with
            // the folder as its argument.
            servidor = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + porta
                + " -c aiosmtpd.handlers.Mailbox " + pasta) { UseShellExecute = false });
            // Retries every 50 ms until a connection succeeds. After 200 failures (about 10
            // seconds) the filter no longer matches and the SocketException propagates.
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", porta)) return; }
                catch (SocketException) when (i < 200) { Thread.Sleep(50); }
            }
        }

        /// <summary>A configuração de e-mail do parâmetro 57, sem o rodapé, apontando para este servidor.</summary>
        public string Config()
        {
            // Callers prepend '|', matching the layout of the constructor's value, but with this
            // instance's port.
            return "127.0.0.1;" + porta + ";almox@empresa.com.br;compras@empresa.com.br;almox;senha;False;False;False;False";
        }

        public string[] Mensagens
        {
            // Reads the folder at call time, so it returns only the messages delivered so far.
            get { return Directory.GetFiles(Path.Combine(pasta, "new")).Select(File.ReadAllText).ToArray(); }
        }

        /// <summary>A mensagem com cada parte em base64 (corpo e anexo) decodificada logo depois dela.</summary>
        public static string Texto(string mensagem)
        {
            // Matches a line ending in base64, the header lines after it, the blank line, and then
            // the run of base64 characters and line breaks. Group 1 has its whitespace stripped,
            // is decoded as UTF-8 and is appended after the match with a newline. Parts that are
            // not base64 stay as they are.
            return Regex.Replace(mensagem, @"base64\r?\n(?:[^\r\n]+\r?\n)*\r?\n([A-Za-z0-9+/=\r\n]+)",
                m => m.Value + Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(m.Groups[1].Value, "\\s", ""))) + "\n");
        }

        public void Dispose()
        {
            // WaitForExit ensures the server has ended before its folder is deleted.
            servidor.Kill();
            servidor.WaitForExit();
            Directory.Delete(pasta, true);
        }
    }
}
