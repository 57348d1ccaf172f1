/*
 * Tests for the requisition screen Re_02_00, run against a freshly recreated database. Each test
 * builds requisitions through Fluxo and Tela, queues answers to the message boxes the screen
 * raises in Dialogos, and then checks both the screen and the tables pedido, pedido_item,
 * centro_custo_m and log_empresa. Answers must be queued before the click or keystroke that raises
 * the dialog, and d.Confere checks them at the end. The constructor seeds the same data before
 * each test, and Dispose closes the screen afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class SalvarTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each one starts from Banco.Recria with
        /// the same seed. That seed is one requisitante and two products, P001 with average cost
        /// 2.5 and P002 with average cost 1.
        /// </summary>
        public SalvarTests()
        {
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("P001", "PARAFUSO", estoque: 10, custo_medio: 2.5);
            Dados.Produto("P002", "PORCA", estoque: 5, custo_medio: 1);
        }

        public void Dispose()
        {
            // Closes the screen a test leaves open, in the same way Salva does before it builds a
            // requisition.
            Tela.Fecha();
        }

        /// <summary>Monta e salva uma requisição numa tela nova; devolve a tela com ela recarregada.</summary>
        static Re_02_00 Salva(Dialogos d, params (string, string)[] itens)
        {
            // Closing first gives each call a fresh screen, so two Salva calls in one test save
            // requisitions 1 and 2, which later tests load by number.
            Tela.Fecha();
            Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", itens);
            // The OK is queued before the click, because a successful save raises a message box
            // that Dialogos must answer.
            d.Responde(DialogResult.OK);
            Tela.Clica(tela.btnSalvarRequisicao);
            return tela;
        }

        /// <summary>
        /// Typing into txtNumero loads the requisition, and the tests read the screen right after
        /// the call; the same screen is returned so calls can be chained.
        /// </summary>
        static Re_02_00 Carrega(Re_02_00 tela, string numero)
        {
            Tela.Digita(tela.txtNumero, numero);
            return tela;
        }

        [Fact]
        public void SalvaNovaRequisicaoEARecarrega()
        {
            using (var d = new Dialogos())
            {
                // Banco novo: custo médio desde a primeira sessão; P002 entra duas vezes.
                Re_02_00 tela = Salva(d, ("P001", "3"), ("P002", "1"), ("P002", "1"));
                d.Confere();
                Assert.Equal("A requisição foi gerada com sucesso!", d.Mensagens.Single());
                Assert.Equal("1", tela.txtNumero.Text);
                // P002 entered twice becomes a single item 2 with quantity 2, and the total is 3 ×
                // 2.5 + 2 × 1 = 9.5.
                DataTable itens = Banco.Tabela("SELECT codigo, quantidade, unitario, item FROM pedido_item WHERE uso = 3 AND pedido = 1 ORDER BY item");
                Assert.Equal(new object[] { "P001", 3.0, 2.5, (short)1, "P002", 2.0, 1.0, (short)2 }, itens.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
                Assert.Equal(9.5, Banco.Valor("SELECT total_pedido FROM pedido"));
                // situacao false means the requisition was saved but not closed.
                Assert.Equal(false, Banco.Valor("SELECT situacao FROM pedido WHERE uso = 3 AND pedido = 1"));
                Assert.Equal(3L, Banco.Valor("SELECT count(*) FROM log_empresa WHERE documento = '1'"));
                Assert.Equal(2, tela.dtRequisicaoItens.Rows.Count);
                Assert.True(tela.btnSalvarRequisicao.Enabled);
            }
        }

        [Fact]
        public void AlteraRequisicaoSalvaEInsereItemNovoERateio()
        {
            using (var d = new Dialogos())
            {
                // The doubled quote is SQL escaping, so the stored marca is D'AVILA; the saved
                // item is then expected to carry DAVILA.
                Banco.Executa("UPDATE estoque SET marca = 'D''AVILA' WHERE codigo = 'P002'");
                Re_02_00 tela = Salva(d, ("P001", "3"));
                // Changes the loaded item's quantity from 3 to 4 directly in the table behind the
                // grid, then adds P002 as a new row.
                tela.dtRequisicaoItens.Rows[0]["quantidade"] = 4.0;
                Fluxo.InsereCodigo(tela, "P002", "1");
                // The tipo value is not in this row; the 10 expected below is set by the screen
                // when it saves.
                tela.dtCentroCusto.Rows.Add(1, "OFICINA", 4.0, (short)7, 301, "P001", "1");
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                // Salva sem fechar: nenhum item, nem o novo, tirou do estoque; a marca perde o apóstrofo.
                Assert.Equal(new object[] { 4.0, false, "ACME", 1.0, false, "DAVILA" }, Banco.Tabela("SELECT quantidade, atualizou_estoque, marca FROM pedido_item WHERE pedido = 1 ORDER BY item")
                    .Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
                DataTable rateio = Banco.Tabela("SELECT auxiliar, auxiliar_c, quantidade, tipo FROM centro_custo_m WHERE pedido = 1 AND uso = 3");
                Assert.Equal(new object[] { (short)7, 301, 4.0, (short)10 }, rateio.Rows[0].ItemArray);
            }
        }

        [Fact]
        public void SemRequisitanteNaoSalva()
        {
            using (var d = new Dialogos())
            {
                // A screen opened directly has no requisitante, so saving must stop with a warning
                // and write nothing to pedido.
                Re_02_00 tela = Tela.AbreRequisicao();
                Fluxo.InsereCodigo(tela, "P001", "1");
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                Assert.Equal("Escolha um requisitante!", d.Mensagens.Single());
                Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM pedido"));
            }
        }

        [Fact]
        public void CarregaPeloNumeroENumeroDesconhecido()
        {
            using (var d = new Dialogos())
            {
                Salva(d, ("P001", "3"));
                Tela.Fecha();
                Re_02_00 tela = Carrega(Tela.AbreRequisicao(), "1");
                Assert.Equal("JOSE DA SILVA", tela.txtRequisitante.Text);
                Assert.Equal("12345678901", tela.txtCgcCic.Text);
                Assert.Equal("P001", tela.dtRequisicaoItens.Rows[0]["codigo"]);
                // The cost total is 3 × 2.5 = 7.50, shown with a decimal comma.
                Assert.Equal("7,50", Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                Assert.False(tela.btnEstornar.Enabled);
                Assert.True(tela.btnFechar.Enabled && tela.btnImprimir.Enabled);
                Assert.True(tela.btnAvancarP.Enabled);

                // Two OK answers are queued, one for each not-found message; Skip(1) passes over
                // the success message left from Salva.
                d.Responde(DialogResult.OK).Responde(DialogResult.OK);
                // Both the non-numeric text and a number with no matching row give the same
                // message and clear the screen.
                Carrega(tela, "abc");
                Carrega(tela, "99");
                d.Confere();
                Assert.Equal(new[] { "Número da requisição não encontrada!", "Número da requisição não encontrada!" }, d.Mensagens.Skip(1));
                Assert.Equal("", tela.txtNumero.Text);
                Assert.Empty(tela.dtRequisicaoItens.Rows);
                Assert.False(tela.btnAvancarP.Enabled || tela.btnVoltarP.Enabled);
            }
        }

        [Fact]
        public void MarcaEmUsoELiberaAoCarregarOutraEAoFechar()
        {
            using (var d = new Dialogos())
            {
                Salva(d, ("P001", "1"));
                Re_02_00 tela = Salva(d, ("P002", "1"));
                // The requisition loaded on the screen is marked em_uso, and loading another one
                // moves the flag to it.
                Assert.Equal(true, Banco.Valor("SELECT em_uso FROM pedido WHERE pedido = 2"));
                Carrega(tela, "1");
                Assert.Equal(new object[] { true, false }, Banco.Tabela("SELECT em_uso FROM pedido ORDER BY pedido").Rows.Cast<DataRow>().Select(r => r[0]));
                // Depois de uma requisição nova (F1), fechar a tela ainda libera a que estava carregada.
                d.Em<padrao.Ge_63_00>(f => f.Close());
                // F1 opens a new requisition, and the Ge_63_00 form it raises is closed by the
                // handler registered above; F12 then closes the screen.
                Tela.Atalho(tela, Keys.F1);
                Tela.Atalho(tela, Keys.F12);
                Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM pedido WHERE em_uso"));
                d.Confere();
            }
        }

        [Fact]
        public void EmUsoEmOutroLugarSoQuemPodeLibera()
        {
            using (var d = new Dialogos())
            {
                Salva(d, ("P001", "1"));
                Salva(d, ("P002", "1"));
                Tela.Fecha();
                // Requisição 2 tem record_id 1 e a 1 tem record_id 2 depois da troca: liberar
                // pelo número gravaria a linha da outra.
                Banco.Executa("UPDATE pedido SET record_id = record_id + 10; UPDATE pedido SET record_id = 13 - record_id; UPDATE pedido SET em_uso = true");

                // With the record_id swap, requisition 1 has record_id 2 (1 + 10 = 11, then 13 −
                // 11 = 2) and requisition 2 has record_id 1. Every row is marked em_uso, as if it
                // were open elsewhere. Without permission, loading 2 shows one message and leaves
                // the number empty.
                Re_02_00 tela = Tela.AbreRequisicao();
                d.Responde(DialogResult.OK);
                Carrega(tela, "2");
                Assert.Equal("", tela.txtNumero.Text);
                Tela.Fecha();

                // Adding Ge_26_00 to the user's programs makes the screen offer to release the
                // requisition, and that offer is answered Yes. Messages 0 and 1 are the save
                // confirmations, so index 2 is the first load's warning and index 3 is the release
                // prompt.
                Mestre.Properties.Settings.Default.ProgramasUsuario = "Re_02_00,Ge_26_00";
                tela = Tela.AbreRequisicao();
                d.Responde(DialogResult.Yes);
                Carrega(tela, "2");
                d.Confere();
                Assert.StartsWith("Requisição de materiais em uso! Verifique", d.Mensagens[2]);
                Assert.StartsWith("Requisição de materiais em uso! Primeiro", d.Mensagens[3]);
                Assert.Equal("2", tela.txtNumero.Text);
                // Requisition 1 still being em_uso shows that the release changed only the row for
                // requisition 2.
                Assert.Equal(true, Banco.Valor("SELECT em_uso FROM pedido WHERE pedido = 1"));
            }
        }

        [Fact]
        public void NavegaEntreRequisicoes()
        {
            using (var d = new Dialogos())
            {
                Salva(d, ("P001", "1"));
                Re_02_00 tela = Salva(d, ("P002", "1"));
                // Alt+Left steps back from requisition 2 to 1, and btnAvancarP steps forward
                // again.
                Tela.Atalho(tela, Keys.Alt | Keys.Left);
                Assert.Equal("1", tela.txtNumero.Text);
                Tela.Clica(tela.btnAvancarP);
                Assert.Equal("2", tela.txtNumero.Text);
                d.Confere();
            }
        }
    }
}
