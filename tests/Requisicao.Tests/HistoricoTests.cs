/*
 * Checks the history form Re_08_00, opened from the main menu for requisition 5, once with
 * purchase orders tied directly to the requisition and once through a quotation. The constructor
 * rebuilds the database, creates a requisitioner and a supplier, and stores requisition 5 as
 * pedido uso 3. Pedido and Nota then add supplier records whose link fields decide whether they
 * appear in the history. Historico loads number 5 and flattens each history row into text, so a
 * whole history can be compared with one array.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class HistoricoTests : IDisposable
    {
        /// <summary>
        /// Supplier id shared by every purchase order and invoice the helpers insert, which is why
        /// each history line ends with FORNECEDOR LTDA.
        /// </summary>
        readonly int fornecedor;

        public HistoricoTests()
        {
            Banco.Recria();
            int requisitante = Dados.Requisitante("JOSE DA SILVA", "12345678901");
            fornecedor = Dados.Requisitante("FORNECEDOR LTDA", "11222333000144");
            Banco.Insere("pedido", new { empresa_id = 1, uso = 3, pedido = 5, cliente_id = requisitante });
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        void Pedido(int uso, int pedido, bool situacao = false, int n_os = 0, int transferencia = 0, string ordem_producao = "")
        {
            Banco.Insere("pedido", new { empresa_id = 1, uso, pedido, cliente_id = fornecedor, situacao, n_os, transferencia, ordem_producao });
        }

        void Nota(int nota, int pedido, bool status = true, bool estornada = false)
        {
            // Invoices are stored with uso 7. Setting status to false or estornada to true
            // produces the CANCELADA and ESTORNADA lines expected below.
            Banco.Insere("nota", new { empresa_id = 1, uso = 7, nota, pedido, cliente_id = fornecedor, status, estornada });
        }

        /// <summary>Carrega a requisição 5 e abre o histórico pelo menu; devolve as linhas (número, documento, situação).</summary>
        static string[] Historico(Re_02_00 tela)
        {
            Tela.Digita(tela.txtNumero, "5");
            Tela.Principal.mnHistoricoRequisicao.PerformClick();
            // Processa lets the menu handler finish opening the MDI child before the test searches
            // for it.
            Tela.Processa();
            Re_08_00 historico = Tela.Principal.MdiChildren.OfType<Re_08_00>().Single();
            Assert.Equal("HISTÓRICO DA REQUISIÇÃO 5", historico.label_Controles.Text);
            // The grid's row count must equal the data table's, so the screen shows every history
            // row.
            Assert.Equal(historico.dtHistorico.Rows.Count, Tela.Campo<DataGridView>(historico, "gridHistorico").Rows.Count);
            return historico.dtHistorico.Rows.Cast<DataRow>().Select(r => r["pedido"] + " " + r["doc"] + " " + r["observacao"] + " " + r["nome"]).ToArray();
        }

        [Fact]
        public void SemCotacaoListaOsPedidosDaRequisicaoESuasNotas()
        {
            // Setting transferencia to 5 ties order 100 to requisition 5.
            Pedido(7, 100, transferencia: 5);
            Nota(900, 100);
            Re_02_00 tela = Tela.AbreRequisicao();
            using (var d = new Dialogos().Responde(DialogResult.OK))
            {
                Tela.Principal.mnHistoricoRequisicao.PerformClick();
                d.Confere();
                // Before any number is loaded, the menu shows only this message.
                Assert.Equal("Carregue uma requisição na tela de Requisição de Materiais para ver o seu histórico!", d.Mensagens.Single());
            }
            Assert.Equal(new[] { "100 PEDIDO DE COMPRAS PEDIDO ABERTO FORNECEDOR LTDA", "900 NOTA FECHADA FORNECEDOR LTDA" }, Historico(tela));
        }

        [Fact]
        public void ComCotacaoListaACotacaoSeusPedidosESuasNotas()
        {
            // Setting ordem_producao to 5 ties order 50 to requisition 5. Quotation 30 belongs to
            // order 50, and n_os 30 ties order 101 to that quotation.
            Pedido(8, 50, ordem_producao: "5");
            Banco.Insere("cotacao", new { empresa_id = 1, cotacao = 30L, pedido = 50 });
            Pedido(7, 101, situacao: true, n_os: 30);
            // Order 102 points at the requisition directly, yet it is absent from the expected
            // rows once a quotation exists.
            Pedido(7, 102, transferencia: 5);
            Nota(901, 101, status: false);
            Nota(902, 101, estornada: true);
            // The quotation row has an empty observacao, which leaves the double space in its
            // expected text.
            Assert.Equal(new[] { "30 COTAÇÃO  FORNECEDOR LTDA", "101 PEDIDO DE COMPRAS PEDIDO FECHADO FORNECEDOR LTDA",
                "901 NOTA CANCELADA FORNECEDOR LTDA", "902 NOTA ESTORNADA FORNECEDOR LTDA" }, Historico(Tela.AbreRequisicao()));
        }
    }
}
