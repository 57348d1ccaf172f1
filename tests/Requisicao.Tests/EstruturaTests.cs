/*
 * Tests how the requisition screen expands a product structure into its components when the
 * structure prompt is answered Yes, and how lots and merging of repeated components behave. Each
 * test recreates the database with KIT and SUB as bare products and adds its own components with
 * Dados.Estrutura. ComEstrutura inserts the kit and Itens formats the visible item rows as
 * code=value pairs. Tests that call Dados.Parametro(5, 0) merge a repeated component into its
 * existing line, while LoteInsuficienteNaEstruturaTiraSoALinhaRecusada, which does not, keeps
 * separate lines.
 */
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
        /// <summary>
        /// KIT and SUB start without components.
        /// </summary>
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

        /// <summary>
        /// The antes hook runs before Yes is registered, so any answers it registers or items it
        /// inserts come first.
        /// </summary>
        static Re_02_00 ComEstrutura(Dialogos d, string codigo, string quantidade, Action<Re_02_00> antes = null)
        {
            Re_02_00 tela = Fluxo.Requisicao(d, "12345678901");
            antes?.Invoke(tela);
            d.Responde(DialogResult.Yes);
            Fluxo.InsereCodigo(tela, codigo, quantidade);
            return tela;
        }

        /// <summary>
        /// Rows marked Deleted are skipped because reading their values throws. The rest keep table
        /// order, so the expected strings also check the order of lines.
        /// </summary>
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
                // Kit quantity 2 gives C1 2×2=4, C5 1×2=2 and SUB 2×2=4, and SUB's own C4 gives
                // 3×4=12. C2 and C3 produce no line.
                Assert.Equal("C1=4 C5=2 SUB=4 C4=12", Itens(tela));
                Assert.Equal("C1=UN C5=CX SUB=UN C4=UN", Itens(tela, "unidade"));
                // The totals add up to 10+60+10+30 = 110, which the label shows as 110,00.
                Assert.Equal("C1=10 C5=60 SUB=10 C4=30", Itens(tela, "total"));
                Assert.Equal("110,00", Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                // Row 1 is C5. Its imp_vii of 24 differs from its quantidade of 2 in unit CX.
                Assert.Equal(24.0, tela.dtRequisicaoItens.Rows[1]["imp_vii"]);
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                Assert.Equal(110.0, Banco.Valor("SELECT total_pedido FROM pedido"));
                // The saved items keep the screen's order.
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
                // req_tipo_produto is set before the kit goes in. Of the three components, only C2
                // (abc 2) remains.
                Re_02_00 tela = ComEstrutura(d, "KIT", "1", t => t.req_tipo_produto = 2);
                d.Confere();
                Assert.Equal("C2=1", Itens(tela));
            }
        }

        [Fact]
        public void AgrupaComponenteRepetidoECresceSeuLote()
        {
            Dados.Parametro(5, 0);
            // Unit 4 (FD), with quantidade 6, is used by the PR-03 structure line.
            Banco.Insere("unidade", new { record_id = 4, abreviado = "FD", quantidade = 6.0 });
            Dados.Produto("KT-50", "KIT VALVULA");
            Dados.Produto("RL-01", "ROLAMENTO", custo_medio: 25.9);
            Dados.Produto("VD-02", "VEDACAO", custo_medio: 20);
            Dados.Produto("PR-03", "PRESILHA", custo_medio: 0.45, medida_saida: 2, controla_lote: true);
            Dados.Lote("PR-03", "L1", 100, DateTime.Today.AddDays(10));
            Dados.Produto("SB-06", "SUBCONJUNTO", custo_medio: 12);
            Dados.Produto("AN-07", "ANEL", custo_medio: 0.8);
            Dados.Estrutura("KT-50", "RL-01", 2);
            Dados.Estrutura("KT-50", "VD-02", 1);
            Dados.Estrutura("KT-50", "PR-03", 2, unidade: 4);
            Dados.Estrutura("KT-50", "SB-06", 2);
            Dados.Estrutura("SB-06", "AN-07", 4);
            using (var d = new Dialogos())
            {
                // O segundo kit soma o que um novo kit daria: na unidade de saída, e no subconjunto só o acréscimo.
                Re_02_00 tela = ComEstrutura(d, "KT-50", "3", t => { d.Responde(DialogResult.Yes); Fluxo.InsereCodigo(t, "KT-50", "3"); });
                // Two kits of 3 make 6 kits: RL-01 2×6=12, VD-02 1×6=6, SB-06 2×6=12 and AN-07
                // 4×12=48.
                Assert.Equal("PR-03=6 RL-01=12 SB-06=12 AN-07=48 VD-02=6", Itens(tela));
                // Only PR-03 differs: 2 FD of 6 per kit, times 6 kits, gives 72.
                Assert.Equal("PR-03=72 RL-01=12 SB-06=12 AN-07=48 VD-02=6", Itens(tela, "imp_vii"));
                // The totals use custo_medio, with PR-03 on imp_vii: 72×0.45=32.4, 12×25.9=310.8,
                // 12×12=144, 48×0.8=38.4 and 6×20=120. They add up to 645.60.
                Assert.Equal("PR-03=32,4 RL-01=310,8 SB-06=144 AN-07=38,4 VD-02=120", Itens(tela, "total"));
                Assert.Equal("645,60", Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                // PR-03's lot rows add up to its quantidade of 6, not to its imp_vii.
                Assert.Equal(6.0, tela.dtProdutosLote.Select("codigo = 'PR-03'").Sum(r => Convert.ToDouble(r["quantidade"])));
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                Assert.Equal("A requisição foi gerada com sucesso!", d.Mensagens.Last());
                Assert.Equal("PR-03=6 RL-01=12 SB-06=12 AN-07=48 VD-02=6", Banco.Valor("SELECT string_agg(codigo || '=' || quantidade, ' ' ORDER BY item) FROM pedido_item"));
                // Closes the screen so the next ComEstrutura starts a new requisition.
                Tela.Fecha();

                // Subconjunto já listado sem a sua estrutura: guarda a soma e os seus componentes vêm só do kit.
                tela = ComEstrutura(d, "KT-50", "3", t => { d.Responde(DialogResult.No); Fluxo.InsereCodigo(t, "SB-06", "1"); });
                d.Confere();
                // SB-06 is 1 + 2×3 = 7, while AN-07 is 4×6=24, taken from the kit's 6 and not from
                // 7.
                Assert.Equal("SB-06=7 PR-03=3 RL-01=6 AN-07=24 VD-02=3", Itens(tela));
                // The SB-06 total is 7×12 = 84.
                Assert.Equal(84.0, tela.dtRequisicaoItens.Rows[0]["total"]);

                // Excluído o PR-03, os seus lotes ficam apagados na tabela; o kit seguinte agrupa sem lê-los.
                d.Responde(DialogResult.Yes).Responde(DialogResult.Yes);
                // Row 1 is PR-03, which follows SB-06.
                Fluxo.ExcluiItem(tela, 1);
                Fluxo.InsereCodigo(tela, "KT-50", "1");
                d.Confere();
                // The kit of 1 adds SB-06 2 (9), RL-01 2 (8), AN-07 8 (32) and VD-02 1 (4). PR-03
                // returns as a new line of 1 at the end.
                Assert.Equal("SB-06=9 RL-01=8 AN-07=32 VD-02=4 PR-03=1", Itens(tela));
            }
        }

        [Fact]
        public void AgrupadoCresceNoPrimeiroLoteQueCabeESoNoSeu()
        {
            Dados.Parametro(5, 0);
            Dados.Produto("A1", "COLA", controla_lote: true);
            Dados.Lote("A1", "L1", 4, DateTime.Today.AddDays(5));
            Dados.Lote("A1", "L2", 50, DateTime.Today.AddDays(10));
            Dados.Produto("B1", "PINO", controla_lote: true);
            Dados.Lote("B1", "L1", 50, DateTime.Today.AddDays(10));
            Dados.Estrutura("KIT", "A1", 2);
            Dados.Estrutura("KIT", "B1", 1);
            using (var d = new Dialogos())
            {
                // A1 tem dois lotes e B1 um lote de mesmo nome: cada um cresce o seu.
                Re_02_00 tela = ComEstrutura(d, "KIT", "1", t => { d.Responde(DialogResult.Yes); Fluxo.InsereCodigo(t, "KIT", "1"); });
                d.Confere();
                // A1 stays in L1, which expires first and holds exactly 4. B1 grows its own L1 and
                // not A1's lot of the same name.
                Assert.Equal("A1 L1=4 B1 L1=2", string.Join(" ", tela.dtProdutosLote.Select("", "codigo").Select(r => r["codigo"] + " " + r["lote"] + "=" + r["quantidade"])));
            }
        }

        [Fact]
        public void LoteInsuficienteNaEstruturaTiraSoALinhaRecusada()
        {
            Dados.Produto("P001", "PARAFUSO", controla_lote: true);
            Dados.Lote("P001", "L1", 10, DateTime.Today.AddDays(10));
            // Each kit needs 6 of P001, whose only lot holds 10.
            Dados.Estrutura("KIT", "P001", 6);
            using (var d = new Dialogos())
            {
                // Sem agrupar, o segundo kit pede 12 do lote de 10: sai só a sua linha.
                Re_02_00 tela = ComEstrutura(d, "KIT", "1");
                // Yes for the structure prompt and OK for the quantity warning.
                d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                Fluxo.InsereCodigo(tela, "KIT", "2");
                d.Confere();
                Assert.StartsWith("A quantidade do produto que você está tentando inserir é superior", d.Mensagens.Last());
                // The first kit's line keeps its 6 units.
                Assert.Equal("P001=6", Itens(tela));
            }
        }

        [Fact]
        public void LoteRecusadoNaoApagaOComponenteAgrupadoDepois()
        {
            Dados.Parametro(5, 0);
            Dados.Produto("A1", "COLA", controla_lote: true);
            Dados.Lote("A1", "L1", 5, DateTime.Today.AddDays(10));
            Dados.Produto("B1", "PINO");
            // 6 per kit exceeds L1's 5, so A1 never enters.
            Dados.Estrutura("KIT", "A1", 6);
            Dados.Estrutura("KIT", "B1", 1);
            using (var d = new Dialogos())
            {
                // A1 é recusado nas duas vezes; B1, agrupado na segunda, fica com a soma.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901");
                for (int i = 0; i < 2; i++)
                {
                    // Each pass registers Yes for the prompt and OK for A1's warning.
                    d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                    Fluxo.InsereCodigo(tela, "KIT", "1");
                }
                d.Confere();
                Assert.Equal("B1=2", Itens(tela));
            }
        }

        [Fact]
        public void LotesDoPrimeiroAVencerEExclusaoDeLote()
        {
            Dados.Parametro(5, 0);
            Dados.Produto("P001", "PARAFUSO", controla_lote: true);
            Dados.Lote("P001", "L1", 4, DateTime.Today.AddDays(10));
            Dados.Lote("P001", "L2", 8, DateTime.Today.AddDays(5));
            // An expired lot, which must not be used.
            Dados.Lote("P001", "VENCIDO", 50, DateTime.Today.AddDays(-1));
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "10"));
                // The lot that expires first is used first: L2 (5 days) supplies all 8, then L1
                // the remaining 2.
                Assert.Equal("L2=8 L1=2", string.Join(" ", tela.dtProdutosLote.Select().Select(r => r["lote"] + "=" + r["quantidade"])));
                // Na requisição salva, o item que fica sem lote sai também do banco.
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);

                DataGridView lotes = Tela.Campo<DataGridView>(tela, "gridLotes");
                // Sets CurrentCell and then raises OnCellClick on the delete column of the given
                // grid row.
                Action<int> exclui = linha =>
                {
                    lotes.CurrentCell = lotes.Rows[linha].Cells["colDel"];
                    Tela.Evento(lotes, "OnCellClick", new DataGridViewCellEventArgs(lotes.Columns["colDel"].Index, linha));
                };
                // Removing the lot row of 8 leaves P001 at 2.
                exclui(1);
                Assert.Equal("P001=2", Itens(tela));
                // Removing the last lot removes the item itself.
                exclui(0);
                Assert.Equal("", Itens(tela));
                d.Confere();
                // Because the requisition was saved, the item is also gone from pedido_item.
                Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM pedido_item"));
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
                // OK for the warning that 5 exceeds the lot's 4.
                d.Responde(DialogResult.OK);
                Fluxo.InsereCodigo(tela, "P001", "5");
                Assert.Equal("", Itens(tela));
                Assert.Empty(tela.dtProdutosLote.Select());
                Fluxo.InsereCodigo(tela, "P002", "1");
                Assert.Equal("P002=1", Itens(tela));
                // 3 fits within the lot of 4. The next P001 is refused because the product
                // controls lots.
                Fluxo.InsereCodigo(tela, "P001", "3");
                d.Responde(DialogResult.OK);
                Fluxo.InsereCodigo(tela, "P001", "1");
                d.Confere();
                Assert.StartsWith("A quantidade do produto PARAFUSO que você está tentando inserir é superior", d.Mensagens[0]);
                Assert.Equal("Não será possível inserir novamente este produto, pois o mesmo controla lote.", d.Mensagens[1]);
                // Compared after sorting, so the order of the two lines is not asserted.
                Assert.Equal(new[] { "P001=3", "P002=1" }, Itens(tela).Split(' ').OrderBy(i => i));
            }
        }
    }
}
