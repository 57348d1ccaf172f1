/*
 * Drives the requisition screen end to end with expense accounts and cost-centre apportionment in
 * Co_07_17, then checks the rows written to pedido_item, corrente, contrapartida and
 * centro_custo_m. The helpers chain user steps: Rateia opens the apportion window from colDespesa,
 * picks the account and centres and confirms; Fecha closes with F10; Fechada reads the closed
 * view. Dialogos answers modal windows in queue order, so every Responde or Em must be queued
 * before the action that opens its window.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using compras;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    /// <summary>Despesas e rateio por centro de custo (Co_07_17); fechamento com despesas.</summary>
    public class DespesasTests : IDisposable
    {
        public DespesasTests()
        {
            // Every test rebuilds the schema before seeding, so nothing written by an earlier
            // test's closing remains.
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            // These costs drive the expected values: 5 units of P001 at 2,5 are worth 12,5, and 2
            // units of P002 at 1 are worth 2.
            Dados.Produto("P001", "PARAFUSO", estoque: 10, custo_medio: 2.5);
            Dados.Produto("P002", "PORCA", estoque: 10, custo_medio: 1);
            Dados.Conta(501, "MATERIAL DE CONSUMO");
            Dados.Centro(1, "ADMINISTRATIVO");
            Dados.Centro(2, "PRODUCAO");
            // Parameter 19 starts at 100. FechaComDespesas shows the closing numbering its
            // corrente rows 101 and 102 from it and leaving it at 102.
            Dados.Parametro(19, 100);
            // A grade da empresa mostra conta_despesa, e com ela colDespesa.
            Banco.Insere("empresa_grade_itens", new { empresa_id = 1, tipo = 3, campo = "conta_despesa", ativo = true });
        }

        public void Dispose() => Tela.Fecha();

        /// <summary>Clica colDespesa do primeiro item.</summary>
        static void ClicaDespesa(Re_02_00 tela)
        {
            Tela.Evento(tela.gridItens, "OnCellClick", new DataGridViewCellEventArgs(tela.gridItens.Columns["colDespesa"].Index, 0));
        }

        /// <summary>A tela que o clique abre sem bloquear numa requisição aberta.</summary>
        static Co_07_17 AbreRateio(Re_02_00 tela)
        {
            ClicaDespesa(tela);
            // Single throws unless exactly one visible Co_07_17 is open, so any earlier apportion
            // window must already have been closed by its confirm.
            return Application.OpenForms.OfType<Co_07_17>().Single(f => f.Visible);
        }

        /// <summary>
        /// Adds one row for each (centre auxiliar, quantity) pair; with no pairs, the item only
        /// gets the expense account.
        /// </summary>
        static void Rateia(Re_02_00 tela, int conta, params (short centro, string quantidade)[] centros)
        {
            Co_07_17 co = AbreRateio(tela);
            co.cbDespesa.SelectedValue = conta;
            foreach (var c in centros)
            {
                co.cbCentro.SelectedValue = c.centro;
                co.txtQuantidade.Text = c.quantidade;
                Tela.Clica(co.btnAdicionar);
            }
            Tela.Clica(co.btnConfirmar);
        }

        /// <summary>
        /// Each row's values are joined by spaces and the rows by " | ", formatted in the current
        /// culture, which the expected "12,5" strings rely on.
        /// </summary>
        static string Linhas(string sql) => string.Join(" | ", Banco.Tabela(sql).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

        [Fact]
        public void RateioGravadoNaRequisicao()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"));
                Rateia(tela, 501, (1, "3"), (2, "2"));
                Assert.Equal(501, tela.dtRequisicaoItens.Rows[0]["conta_despesa"]);
                // Each rateio row holds the centre name, its quantity, the account, the product
                // code and the item number, here 1 for the only item.
                Assert.Equal(new[] { "ADMINISTRATIVO 3 501 P001 1", "PRODUCAO 2 501 P001 1" }, tela.dtCentroCusto.Rows.Cast<DataRow>()
                    .Select(r => r["descricao"] + " " + r["quantidade"] + " " + r["auxiliar_conta"] + " " + r["codigo_produto"] + " " + r["item"]));

                // Reaberta traz o rateio; sem uma linha, confirmar troca o rateio do item.
                Co_07_17 co = AbreRateio(tela);
                Assert.Equal(2, co.gridRateio.Rows.Count);
                Tela.Clica(co.btnRemover);
                Tela.Clica(co.btnConfirmar);
                d.Confere();
                // PRODUCAO remains, so the removed row was ADMINISTRATIVO, the first one.
                Assert.Equal("PRODUCAO", tela.dtCentroCusto.Rows.Cast<DataRow>().Single()["descricao"]);

                // Excluído P001, o seu rateio sai com ele e o de P002 segue o novo número do item.
                Fluxo.InsereCodigo(tela, "P002", "2");
                // ClicaDespesa always passes row 0, so the item to apportion is chosen by moving
                // bsItens; position 1 is P002.
                tela.bsItens.Position = 1;
                Rateia(tela, 501, (1, "2"));
                // Yes answers the delete confirmation and OK answers the save message checked
                // below; both must be queued before the clicks that open them.
                d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                Fluxo.ExcluiItem(tela, 0);
                Assert.Equal("P002 1", string.Join(" | ", tela.dtCentroCusto.Select().Select(r => r["codigo_produto"] + " " + r["item"])));
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                Assert.Equal("A requisição foi gerada com sucesso!", d.Mensagens.Last());
                // Only P002's rateio reaches centro_custo_m with tipo 10: centre 1 with quantity
                // 2.
                Assert.Equal("1 2", Linhas("SELECT auxiliar, quantidade FROM centro_custo_m WHERE tipo = 10"));
            }
        }

        /// <summary>Fecha a requisição (F10) e responde a mensagem.</summary>
        static void Fecha(Dialogos d, Re_02_00 tela)
        {
            d.Responde(DialogResult.OK);
            Tela.Atalho(tela, Keys.F10);
            d.Confere();
        }

        /// <summary>Clica colDespesa da requisição fechada; devolve as linhas mostradas.</summary>
        static string Fechada(Dialogos d, Re_02_00 tela, string coluna)
        {
            string linhas = null;
            // On a closed requisition the click opens Co_07_17 modally. It is read and closed
            // inside the Dialogos handler instead of through AbreRateio.
            d.Em<Co_07_17>(f =>
            {
                linhas = string.Join(" | ", f.gridCentroFechado.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[coluna].Value + " " + r.Cells["valor"].Value))
                    + (f.lblSemCentro.Visible ? " (sem centro)" : "");
                f.Close();
            });
            ClicaDespesa(tela);
            d.Confere();
            return linhas;
        }

        [Fact]
        public void FechaComDespesas()
        {
            Dados.Conta(900, "ESTOQUE", 4);
            Dados.Conta(901, "ESTOQUE FILIAL", 4);
            Dados.Parametro(57, 901);
            using (var d = new Dialogos())
            {
                // A conta de crédito vem do parâmetro 57.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"));
                Assert.True(tela.cbContas.Visible);
                Rateia(tela, 501, (1, "3"), (2, "2"));
                Fecha(d, tela);
                // 12,5 goes to expense 501 in row 101, and -12,5 goes to 901 in row 102 rather
                // than to 900. Both rows share nrocomum 101.
                Assert.Equal("101 101 True 0 501 12,5 | 102 101 False 1 901 -12,5",
                    Linhas("SELECT numero, nrocomum, contra, tipo, auxiliar_conta, valor FROM corrente ORDER BY numero"));
                Assert.Equal("101 102 101 | 102 101 101", Linhas("SELECT conta, contra, nrocomum FROM contrapartida ORDER BY conta"));
                // The 12,5 splits by quantity: 3 units give 7,5 to centre 1 and 2 units give 5 to
                // centre 2, both under account 501.
                Assert.Equal("1 501 3 7,5 101 1 | 2 501 2 5 101 1",
                    Linhas("SELECT auxiliar, auxiliar_c, quantidade, valor, nrocomum, pedido FROM centro_custo_m WHERE tipo = 3 ORDER BY auxiliar"));
                Assert.Equal(102L, Banco.Valor("SELECT campo_valor FROM empresa_parametro WHERE item = 19"));
            }
        }

        [Fact]
        public void RateioDeUmSoItemFicaComOValorDele()
        {
            Dados.Conta(900, "ESTOQUE", 4);
            using (var d = new Dialogos())
            {
                // P001 sem rateio vem antes de P002 rateado: os centros levam só os 2,00 de P002.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"), ("P002", "2"));
                Rateia(tela, 501);
                tela.bsItens.Position = 1;
                Rateia(tela, 501, (1, "1"), (2, "1"));
                Fecha(d, tela);
                // Only P002's 2,00 is split: 1 unit at cost 1 goes to each centre.
                Assert.Equal("1 1 | 2 1", Linhas("SELECT auxiliar, valor FROM centro_custo_m WHERE tipo = 3 ORDER BY auxiliar"));
            }
        }

        [Fact]
        public void MostraRequisicaoFechada()
        {
            Dados.Conta(900, "ESTOQUE", 4);
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"));
                Rateia(tela, 501, (1, "3"), (2, "2"));
                Fecha(d, tela);
                // The closed view lists each centre with its share of the 12,5.
                Assert.Equal("ADMINISTRATIVO 7,5 | PRODUCAO 5", Fechada(d, tela, "centro"));
            }
        }

        [Fact]
        public void ContaCreditoUnicaOculta()
        {
            Dados.Conta(900, "ESTOQUE", 4);
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"));
                // With 900 as the only situacao 4 account, the account combo and label6 stay
                // hidden, and 900 takes the credit.
                Assert.False(tela.cbContas.Visible);
                Assert.False(Tela.Campo<Label>(tela, "label6").Visible);
                Rateia(tela, 501);
                Fecha(d, tela);
                Assert.Equal("900 -12,5", Linhas("SELECT auxiliar_conta, valor FROM corrente WHERE contra = false"));
                // Without centres, the closed view lists the product with its full value and flags
                // it as having no centre.
                Assert.Equal("P001 - PARAFUSO 12,5 (sem centro)", Fechada(d, tela, "produto"));
            }
        }

        [Fact]
        public void SemContaCreditoNemParametro57()
        {
            Dados.Parametro(57, 0);
            using (var d = new Dialogos())
            {
                // Salva, não fecha por falta da conta e salva de novo: o item segue um só.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"));
                Rateia(tela, 501);
                // This OK answers the save; Fecha queues the one for the refused closing.
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                Fecha(d, tela);
                Assert.Equal("Conta de Estoque não vinculada no parâmetro 57.", d.Mensagens.Last());
                Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM corrente"));
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnSalvarRequisicao);
                d.Confere();
                Assert.Equal("P001 5", Linhas("SELECT codigo, quantidade FROM pedido_item"));
            }
        }

        [Fact]
        public void RecusaSemDespesaERateioErrado()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"));
                // One OK for each refused F10: the first with no expense chosen, the second with
                // only 3 of the 5 units apportioned.
                d.Responde(DialogResult.OK).Responde(DialogResult.OK);
                Tela.Atalho(tela, Keys.F10);
                Rateia(tela, 501, (1, "3"));
                Tela.Atalho(tela, Keys.F10);
                d.Confere();
                Assert.Equal(new[] { "Escolha uma despesa! Produto: P001",
                    "A quantidade do produto P001 - PARAFUSO(5,00) não coincide com o total dos centros de custo(3,00)!" }, d.Mensagens);
                Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM corrente"));
            }
        }
    }
}
