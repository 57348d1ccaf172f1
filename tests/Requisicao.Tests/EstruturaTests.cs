using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    /// <summary>Estruturas de produto (produtos_receita) e lotes (parâmetro 5).</summary>
    public class EstruturaTests : IDisposable
    {
        public EstruturaTests()
        {
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("KIT", "KIT MONTAGEM");
            Dados.Produto("SUB", "SUBCONJUNTO");
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        static Re_02_00 ComEstrutura(Dialogos d, string codigo, string quantidade, Action<Re_02_00> antes = null)
        {
            Re_02_00 tela = Fluxo.Requisicao(d, "12345678901");
            antes?.Invoke(tela);
            d.Responde(DialogResult.Yes);
            Fluxo.InsereCodigo(tela, codigo, quantidade);
            return tela;
        }

        static string Itens(Re_02_00 tela, string coluna = "quantidade")
        {
            return string.Join(" ", tela.dtRequisicaoItens.Select().Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => r["codigo"] + "=" + r[coluna]));
        }

        [Fact]
        public void EstruturaInteiraPelasUnidadesEComSubestruturas()
        {
            Dados.Produto("C1", "ARRUELA", abc: 1);
            Dados.Produto("C2", "GRAXA", abc: 3);
            Dados.Produto("C3", "SERVICO", tipo: 2);
            Dados.Produto("C4", "PINO", abc: 4);
            Dados.Produto("C5", "CAIXA DE PORCAS", abc: 2, medida_saida: 2);
            Dados.Estrutura("KIT", "C1", 2);
            Dados.Estrutura("KIT", "C2", 1);
            Dados.Estrutura("KIT", "C3", 1);
            Dados.Estrutura("KIT", "C5", 1);
            Dados.Estrutura("KIT", "SUB", 2);
            Dados.Estrutura("SUB", "C4", 3);
            using (var d = new Dialogos())
            {
                Re_02_00 tela = ComEstrutura(d, "KIT", "2");
                Assert.StartsWith("Este produto possui uma estrutura", d.Mensagens.Single());
                Assert.Equal("C1=4 C5=2 SUB=4 C4=12", Itens(tela));
                Assert.Equal("C1=UN C5=CX SUB=UN C4=UN", Itens(tela, "unidade"));
                Assert.Equal("C1=10 C5=60 SUB=10 C4=30", Itens(tela, "total"));
                Assert.Equal("110,00", Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                Assert.Equal(24.0, tela.dtRequisicaoItens.Rows[1]["imp_vii"]);
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                Assert.Equal(110.0, Banco.Valor("SELECT total_pedido FROM pedido"));
                Assert.Equal("C1=4 C5=2 SUB=4 C4=12", Banco.Valor("SELECT string_agg(codigo || '=' || quantidade, ' ' ORDER BY item) FROM pedido_item"));
            }
        }

        [Fact]
        public void TipoDaRequisicaoFiltraPelaCurvaAbc()
        {
            Dados.Produto("C1", "ARRUELA", abc: 1);
            Dados.Produto("C2", "GRAXA", abc: 2);
            Dados.Produto("C4", "PINO", abc: 4);
            foreach (string c in new[] { "C1", "C2", "C4" })
                Dados.Estrutura("KIT", c, 1);
            using (var d = new Dialogos())
            {
                Re_02_00 tela = ComEstrutura(d, "KIT", "1", t => t.req_tipo_produto = 2);
                d.Confere();
                Assert.Equal("C2=1", Itens(tela));
            }
        }

        [Fact]
        public void AgrupaComponenteRepetidoECresceSeuLote()
        {
            Dados.Parametro(5, 0);
            Dados.Produto("C1", "ARRUELA", controla_lote: true);
            Dados.Lote("C1", "L1", 100, DateTime.Today.AddDays(10));
            Dados.Estrutura("KIT", "C1", 2);
            Dados.Estrutura("KIT", "SUB", 1);
            Dados.Estrutura("SUB", "C1", 3);
            using (var d = new Dialogos())
            {
                // C1 já listado: a estrutura soma a quantidade digitada do kit, não o seu estoque.
                Re_02_00 tela = ComEstrutura(d, "KIT", "1", t => Fluxo.InsereCodigo(t, "C1", "2"));
                Assert.Equal("C1=7 SUB=1", Itens(tela));
                DataRow c1 = tela.dtRequisicaoItens.Rows[0];
                Assert.Equal(7 * (double)c1["unitario"], c1["total"]);
                Assert.Equal(7.0, tela.dtProdutosLote.Select("codigo = 'C1'").Sum(r => Convert.ToDouble(r["quantidade"])));
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                Assert.Equal("A requisição foi gerada com sucesso!", d.Mensagens.Last());
                Assert.Equal(20.0, Banco.Valor("SELECT total_pedido FROM pedido"));
                Assert.Equal(7.0, Banco.Valor("SELECT quantidade FROM pedido_item WHERE codigo = 'C1'"));
            }
        }

        [Fact]
        public void LotesDoPrimeiroAVencerEExclusaoDeLote()
        {
            Dados.Parametro(5, 0);
            Dados.Produto("P001", "PARAFUSO", controla_lote: true);
            Dados.Lote("P001", "L1", 4, DateTime.Today.AddDays(10));
            Dados.Lote("P001", "L2", 8, DateTime.Today.AddDays(5));
            Dados.Lote("P001", "VENCIDO", 50, DateTime.Today.AddDays(-1));
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "10"));
                Assert.Equal("L2=8 L1=2", string.Join(" ", tela.dtProdutosLote.Select().Select(r => r["lote"] + "=" + r["quantidade"])));

                DataGridView lotes = Tela.Campo<DataGridView>(tela, "gridLotes");
                Action<int> exclui = linha =>
                {
                    lotes.CurrentCell = lotes.Rows[linha].Cells["colDel"];
                    Tela.Evento(lotes, "OnCellClick", new DataGridViewCellEventArgs(lotes.Columns["colDel"].Index, linha));
                };
                exclui(1);
                Assert.Equal("P001=8", Itens(tela));
                exclui(0);
                Assert.Equal("", Itens(tela));
                d.Confere();
            }
        }

        [Fact]
        public void LoteInsuficienteOuProdutoRepetidoNaoEntram()
        {
            Dados.Parametro(5, 0);
            Dados.Produto("P001", "PARAFUSO", controla_lote: true);
            Dados.Lote("P001", "L1", 4, DateTime.Today.AddDays(10));
            Dados.Produto("P002", "PORCA");
            using (var d = new Dialogos())
            {
                // O aviso no primeiro e único item deixa a tela vazia e a próxima entrada funciona.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901");
                d.Responde(DialogResult.OK);
                Fluxo.InsereCodigo(tela, "P001", "5");
                Assert.Equal("", Itens(tela));
                Assert.Empty(tela.dtProdutosLote.Select());
                Fluxo.InsereCodigo(tela, "P002", "1");
                Assert.Equal("P002=1", Itens(tela));
                Fluxo.InsereCodigo(tela, "P001", "3");
                d.Responde(DialogResult.OK);
                Fluxo.InsereCodigo(tela, "P001", "1");
                d.Confere();
                Assert.StartsWith("A quantidade do produto PARAFUSO que você está tentando inserir é superior", d.Mensagens[0]);
                Assert.Equal("Não será possível inserir novamente este produto, pois o mesmo controla lote.", d.Mensagens[1]);
                Assert.Equal(new[] { "P001=3", "P002=1" }, Itens(tela).Split(' ').OrderBy(i => i));
            }
        }
    }
}
