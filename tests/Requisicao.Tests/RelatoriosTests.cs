/*
 * Checks the reports the Re_02_00 form produces for a saved requisition: on screen, as a PDF in a
 * chosen folder, by e-mail, and as the list of sales orders made from it. It also checks saving
 * and reloading the form's report and mail settings. The constructor builds two products,
 * parameter 57, an inactive conta_despesa grid column, account 300 and a chain of cost centres.
 * Salva then saves requisition 1 and links P001 to account 300 and centre 2. Relatorio reads and
 * closes the newest report window, so each report must be read before the next one is produced.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class RelatoriosTests : IDisposable
    {
        public RelatoriosTests()
        {
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("P001", "PARAFUSO", custo_medio: 2.5, custo_mercadoria: 2.5);
            Dados.Produto("P002", "PORCA", custo_medio: 1, custo_mercadoria: 1);
            Dados.Parametro(57, 0, "Rodapé da empresa|;;;;;;False");
            Banco.Insere("empresa_grade_itens", new { empresa_id = 1, tipo = 3, campo = "conta_despesa", ativo = false });
            Dados.Conta(300, "MATERIAL DE CONSUMO");
            // Each Centro call returns an id that is passed as the third argument of the next
            // call, so 2 MANUTENÇÃO sits under 1 FÁBRICA, which sits under 9 EMPRESA.
            Dados.Centro(2, "MANUTENÇÃO", Dados.Centro(1, "FÁBRICA", Dados.Centro(9, "EMPRESA")));
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        /// <summary>A requisição 1 salva pela tela; P001 x 3 com a despesa 300 e o centro MANUTENÇÃO, P002 x 2.</summary>
        static Re_02_00 Salva(Dialogos d)
        {
            Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"), ("P002", "2"));
            // OK answers the save message.
            d.Responde(DialogResult.OK);
            Tela.Clica(tela.btnSalvarRequisicao);
            // The account and the cost centre are written straight to the database after saving,
            // so the reports pick them up from the stored rows.
            Banco.Executa("UPDATE pedido_item SET conta_despesa = 300 WHERE codigo = 'P001'");
            // Centre 2 takes all 3 units of P001 in requisition 1, which is uso 3.
            Banco.Insere("centro_custo_m", new { empresa_id = 1, auxiliar = (short)2, id_pedido = 1L, quantidade = 3.0, pedido = 1, uso = 3, tipo = (short)10 });
            return tela;
        }

        static void Menu(Re_02_00 tela, Control botao, string item)
        {
            // A left click at 5,5 opens the button's menu before the named entry is clicked, and
            // Processa lets the resulting window open.
            Tela.Evento(botao, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Tela.Campo<ToolStripMenuItem>(tela, item).PerformClick();
            Tela.Processa();
        }

        /// <summary>Fecha a última janela de relatório aberta e devolve seu texto.</summary>
        static string Relatorio()
        {
            // Last picks the newest of the windows named relatorio, which matters when earlier
            // ones are still open.
            Form janela = Application.OpenForms.Cast<Form>().Last(f => f.Name == "relatorio");
            string texto = janela.Controls["visualizador"].Text;
            janela.Close();
            return texto;
        }

        [Fact]
        public void RelatorioNaTela()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Salva(d);
                Menu(tela, tela.btnImprimir, "mnDetalhado");
                string texto = Relatorio();
                Assert.Contains("texto_pedido: Rodapé da empresa\nrequisitante: 12345678901-JOSE DA SILVA\npedido: 1\n", texto);
                // The P001 line shows 3 × 2,50 = 7,50, the account MATERIAL DE CONSUMO, and 3
                // units in MANUTENÇÃO.
                Assert.Contains("1 | P001 | PARAFUSO | ACME | UN | 3,000 | 2,50 | 7,50 | MATERIAL DE CONSUMO | MANUTENÇÃO: 3 |  | ", texto);
                Menu(tela, tela.btnImprimir, "agrupadoPorCentroToolStripMenuItem");
                Assert.Contains("MANUTENÇÃO: 3 | MANUTENÇÃO: 3", Relatorio());
                Menu(tela, tela.btnImprimir, "mnSimples");
                Assert.Contains("Simples", Relatorio());
                // With the hierarchy box checked, F5 prints each centre together with its parent.
                tela.ckHierarquiaCentro.Checked = true;
                Tela.Atalho(tela, Keys.F5);
                Assert.Contains("| MANUTENÇÃO=>FÁBRICA: 3,00 |", Relatorio());
                d.Confere();
            }
        }

        [Fact]
        public void PDFNaPastaEscolhida()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Salva(d);
                // Cancelada a escolha da pasta, nada é gerado.
                d.Em<Form>(f => f.Close());
                Menu(tela, tela.btnPDF, "mnDetalhado");
                // Reflection reads the private owner field that holds the FolderBrowserDialog,
                // sets its path, and clicks the accept button.
                Func<Dialogos> escolhe = () => d.Em<Form>(f =>  // o FolderBrowserDialog do Mono é um Form que guarda o diálogo em "owner"
                {
                    ((FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).SelectedPath = pasta;
                    ((Button)f.AcceptButton).PerformClick();
                });
                // No declines opening the file, which leaves two messages: the one from saving and
                // the success message.
                escolhe().Responde(DialogResult.No);
                Menu(tela, tela.btnPDF, "mnDetalhado");
                d.Confere();
                Assert.Equal(2, d.Mensagens.Count);
                Assert.StartsWith("Arquivo gerado com sucesso!", d.Mensagens.Last());
                Assert.Contains("1 | P001 | PARAFUSO", File.ReadAllText(Path.Combine(pasta, "Requisição 1 - REQUISITANTE JOSE DA SILVA.pdf")));
                Directory.Delete(pasta, true);

                // Numa pasta em que o arquivo não pode ser gravado, o erro não vem seguido de sucesso.
                escolhe().Responde(DialogResult.OK);
                Menu(tela, tela.btnPDF, "mnDetalhado");
                d.Confere();
                Assert.Equal(3, d.Mensagens.Count);
            }
        }

        [Fact]
        public void EmailComORelatorio()
        {
            using (var smtp = new Smtp())
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Salva(d);
                // Cada configuração que falta tem sua mensagem, e nada é enviado.
                string[] v = smtp.Config().Split(';');
                // Indexes 0 to 5 of the configuration go to the server, port, sender, recipient,
                // user and password boxes, as paired in this array.
                var campos = new (TextBox campo, string valor)[] { (tela.txtSmtp, v[0]), (tela.txtEmail, v[2]),
                    (tela.txtEmailDestinatario, v[3]), (tela.txtUsuario, v[4]), (tela.txtSenha, v[5]), (tela.txtPorta, v[1]) };
                // Each pass presses F7 while the current box is still empty, so the n-th message
                // names the n-th box, and then fills that box. Yes accepts sending and OK closes
                // the complaint.
                foreach (var c in campos)
                {
                    d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                    Tela.Atalho(tela, Keys.F7);
                    c.campo.Text = c.valor;
                }
                // The third word of each message must follow the array order, with the port last,
                // and no mail may reach the server.
                Assert.Equal("SMTP,endereco,endereco,nome,senha,porta", string.Join(",", d.Mensagens.Where(m => m.StartsWith("Coloque")).Select(m => m.Split(' ')[2])));
                Assert.Empty(smtp.Mensagens);
                d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                Menu(tela, tela.btnEnviarEmail, "mnDetalhado");
                d.Confere();
                Assert.Equal("E-mail enviado com sucesso!", d.Mensagens.Last());
                Assert.Contains("1 | P001 | PARAFUSO", Smtp.Texto(smtp.Mensagens.Single()));
                // The PDF made for the e-mail must not remain in the application folder.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Requisição de materiais - 1 - Requisitante - JOSE DA SILVA.pdf")));
            }
        }

        [Fact]
        public void ConfiguracoesSalvasELidasAoAbrir()
        {
            const string salvo = "Obrigado|smtp.empresa.com.br;587;almox@empresa.com.br;compras@empresa.com.br;almox;segredo;True;False;False;False";
            Func<Re_02_00, TextBox[]> campos = t => new TextBox[] { t.txtRodapePedido, t.txtSmtp, t.txtPorta, t.txtEmail, t.txtEmailDestinatario, t.txtUsuario, t.txtSenha };
            // O parâmetro 57 lançado como o README diz.
            Banco.Executa("DELETE FROM empresa_parametro WHERE item = 57;" + string.Join("", File.ReadAllLines(Path.Combine(Banco.Raiz, "README.md")).Where(l => l.StartsWith("    INSERT INTO"))));
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                // The string is split on both separators. The footer, host, port, sender,
                // recipient, user and password fill the seven boxes, and the values after them are
                // not typed in.
                string[] v = salvo.Split('|', ';');
                for (int i = 0; i < 7; i++)
                    campos(tela)[i].Text = v[i];
                tela.ckSSL.Checked = true;
                // The settings tab must be selected before its save button is clicked.
                Tela.Campo<TabControl>(tela, "tabControl1").SelectedTab = Tela.Campo<TabPage>(tela, "tabConfiguracao");
                d.Responde(DialogResult.OK);
                Tela.Clica(Tela.Campo<Control>(tela, "btnSalvar"));
                // The stored string must match salvo exactly, including the flags that follow the
                // seven typed values.
                Assert.Equal(salvo, Banco.Valor("SELECT campo_string FROM empresa_parametro WHERE item = 57"));
                tela.Close();
                // A new form instance must read the values back from the parameter.
                tela = Tela.AbreRequisicao();
                d.Confere();
                Assert.Equal(v.Take(7), campos(tela).Select(c => c.Text));
                Assert.True(tela.ckSSL.Checked);
            }
        }

        [Fact]
        public void PedidosFeitosDaRequisicao()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Salva(d);
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnImpPed);
                // Before any sales order exists, the button shows only this message.
                Assert.Equal("Nenhum pedido a ser impresso!", d.Mensagens.Last());
                int vendedor = Dados.Requisitante("MARIA VENDEDORA", "98765432100");
                Banco.Insere("empresa_clientes", new { empresa_id = 1, cliente_id = vendedor, tipo_cadastro = 4, numero = 5 });
                // Sales order 40, uso 1, names requisition 1 in pedido_original and seller number
                // 5, which matches MARIA VENDEDORA's company link.
                Banco.Insere("pedido", new { empresa_id = 1, uso = 1, pedido = 40, cliente_id = vendedor, vendedor = 5, pedido_original = "1" });
                Banco.Insere("pedido_item", new { empresa_id = 1, uso = 1, pedido = 40, item = (short)1, codigo = "P001", quantidade = 4.0, unitario = 2.5 });
                Tela.Clica(tela.btnImpPed);
                d.Confere();
                // The order line shows 4 × 2.5 = 10,00, and the pattern is anchored to the end of
                // the report text.
                Assert.Matches(@"Pedidos da Requisição\n.*\n1 \| JOSE DA SILVA \| .* \| 40 \| .* \| MARIA VENDEDORA \| P001 \| 4 \| 10,00\n$", Relatorio());
            }
        }
    }
}
