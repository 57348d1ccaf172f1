/*
 * Tests how the Re_02_00 form gets its requisitioner and its items. The cases are F1 clearing, the
 * Ge_63_00 person search, typing a CPF or CNPJ, the Re_05_00 product search, typing a product or
 * bar code, and the unit, cost and quantity handling of items. Each test starts from a rebuilt
 * database with units and the requisitioner JOSE DA SILVA, 12345678901, and Dispose closes the
 * forms.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using padrao;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    /// <summary>Issue 3: nova requisição, requisitante e produtos pela busca, código ou código de barras.</summary>
    public class ProdutosTests : IDisposable
    {
        public ProdutosTests()
        {
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        static DataRow Item(Re_02_00 tela, string codigo)
        {
            // Select takes a filter string, and Single fails when the code is missing or repeated.
            // The quantity summing test relies on that failure to show no second row was added.
            return tela.dtRequisicaoItens.Select("codigo = '" + codigo + "'").Single();
        }

        [Fact]
        public void F1LimpaARequisicaoEAbreABuscaDoRequisitante()
        {
            Dados.Produto("P001", "PARAFUSO");
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"));
                // F1 opens the requisitioner search after clearing the form, and cancelling the
                // search must leave both fields empty.
                d.Em<Ge_63_00>(f => Tela.Clica(f.btnCancelar));
                Tela.Atalho(tela, Keys.F1);
                d.Confere();
                Assert.Empty(tela.dtRequisicaoItens.Rows);
                Assert.Equal("", tela.txtCgcCic.Text + tela.txtRequisitante.Text);
            }
        }

        [Fact]
        public void RequisitantePelaBuscaSoDaEmpresaEDoTipo3ECancelarNaoMuda()
        {
            int maria = Dados.Requisitante("MARIA SOUZA", "12345678000199");
            // MARCOS is linked to company 1 only as tipo_cadastro 1 and to company 2 as tipo 3.
            // Neither link qualifies, so neither search may find him.
            int cliente = Convert.ToInt32(Banco.Valor("INSERT INTO diversos(nome, cgc_cic) VALUES('MARCOS', '98765432100') RETURNING record_id"));
            Banco.Insere("empresa_clientes", new { empresa_id = 1, cliente_id = cliente, tipo_cadastro = 1 });
            Banco.Insere("empresa_clientes", new { empresa_id = 2, cliente_id = cliente, tipo_cadastro = 3 });
            Ge_63_00 cancelada = null;
            string achados = "";
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                d.Em<Ge_63_00>(f =>
                {
                    f.txtPesquisa.Text = "mar";
                    // Counts the rows found for mar: only MARIA SOUZA, which gives 1.
                    achados += f.gridPessoas.Rows.Count;
                    // Return picks the row, and the product search that follows is closed.
                    Tela.Tecla(f.gridPessoas, Keys.Return);
                }).Em<Re_05_00>(f => f.Close());
                Tela.Atalho(tela, Keys.F3);
                // 123456780 occurs in MARIA's 12345678000199 but not in 12345678901 or
                // 98765432100, so 1 row is found. Cancel must leave drRetorno null and keep MARIA
                // loaded.
                d.Em<Ge_63_00>(f => { cancelada = f; f.txtPesquisa.Text = "123456780"; achados += " " + f.gridPessoas.Rows.Count; Tela.Clica(f.btnCancelar); }).Em<Re_05_00>(f => f.Close());
                Tela.Clica(tela.btnRequisitante);
                d.Confere();
                Assert.Equal("1 1", achados);
                Assert.Null(cancelada.drRetorno);
                Assert.Equal(maria.ToString(), tela.txtCgcCic.Tag);
                Assert.Equal("12345678000199 MARIA SOUZA", tela.txtCgcCic.Text + " " + tela.txtRequisitante.Text);
            }
        }

        [Fact]
        public void RequisitantePeloCpfCnpj()
        {
            using (var d = new Dialogos().Responde(DialogResult.OK).Responde(DialogResult.OK))
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                Tela.Digita(tela.txtCgcCic, "123");
                // 123 gives the invalid message. 12345678902 has the right length but no record.
                // Both messages are answered with OK.
                Tela.Digita(tela.txtCgcCic, "12345678902", Keys.Tab);
                d.Em<Re_05_00>(f => f.Close());
                // The valid number loads JOSE and opens the product search, which is closed here.
                Tela.Digita(tela.txtCgcCic, "12345678901");
                d.Confere();
                Assert.Equal(new[] { "CPF ou CNPJ inválido!", "CPF/CNPJ não encontrado!" }, d.Mensagens);
                Assert.Equal("JOSE DA SILVA", tela.txtRequisitante.Text);
            }
        }

        [Fact]
        public void ProdutoPelaBusca()
        {
            Dados.Produto("P001", "PARAFUSO");
            // With tipo 2, PORCA is refused by the search. P003 is set inactive below and must not
            // be listed.
            Dados.Produto("P002", "PORCA", tipo: 2);
            Dados.Produto("P003", "PARAFUSO INATIVO");
            Banco.Executa("UPDATE estoque SET situacao = false WHERE codigo = 'P003'");
            string aviso = null, estados = "";
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901");
                d.Em<Re_05_00>(f =>
                {
                    f.txtPesquisa.Text = "porca";
                    // Double-clicking PORCA shows the refusal message while the search form stays
                    // open.
                    Tela.Evento(f.grid31, "OnDoubleClick", EventArgs.Empty);
                    aviso = d.Mensagens.Single();
                    f.txtPesquisa.Text = "paraf";
                    Tela.Tecla(f.grid31, Keys.Return);
                    // paraf lists only P001. Return shows the quantity panel with the default
                    // 1,000, typing 3 hides it, and Escape closes the search.
                    estados = f.grid31.Rows.Count + " " + f.PanelQuantidade.Visible + " " + f.txtQuantidade.Text;
                    Tela.Digita(f.txtQuantidade, "3");
                    estados += " " + f.PanelQuantidade.Visible;
                    Tela.Tecla(f.grid31, Keys.Escape);
                }).Responde(DialogResult.OK);
                Tela.Atalho(tela, Keys.F8);
                d.Confere();
                Assert.Equal("Este produto não pode ser inserido!", aviso);
                Assert.Equal("1 True 1,000 False", estados);
                // A single row with quantity 3 shows that the refused product was not added.
                Assert.Equal(3.0, Item(tela, "P001")["quantidade"]);
                Assert.Single(tela.dtRequisicaoItens.Rows);
            }
        }

        [Fact]
        public void ProdutoPeloCodigoEPeloCodigoDeBarras()
        {
            Dados.Produto("P001", "PARAFUSO");
            Dados.Produto("P002", "PORCA", codigo_barra: "789123");
            using (var d = new Dialogos())
            {
                // An empty quantity still yields 1 for P001.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", ""));
                Tela.Clica(tela.rbCodBarras);
                // Bar code 789123 finds P002, and a quantity of 0 also gives 1.
                Fluxo.InsereCodigo(tela, "789123", "0");
                // The unknown code 999 adds nothing and sets the tooltip title.
                Fluxo.InsereCodigo(tela, "999", "5");
                d.Confere();
                Assert.Equal("Código não encontrado!", Tela.Campo<ToolTip>(tela, "toolTip2").ToolTipTitle);
                Assert.Equal(2, tela.dtRequisicaoItens.Rows.Count);
                Assert.Equal(1.0, Item(tela, "P001")["quantidade"]);
                Assert.Equal(1.0, Item(tela, "P002")["quantidade"]);
            }
        }

        [Theory]
        [InlineData(false, "Custo Merc.", 2.0)]
        [InlineData(true, "Custo Médio", 1.5)]
        public void ItemConverteUnidadeCustoTotalECorEOMesmoProdutoSomaAQuantidade(bool parametro56, string cabecalho, double custo)
        {
            // Parameter 56 chooses the cost column. False uses custo_mercadoria, 2, under Custo
            // Merc.; true uses custo_medio, 1.5, under Custo Médio.
            Dados.Parametro(56, 0, "", parametro56);
            Dados.Produto("P001", "ARRUELA", estoque: 4, custo_medio: 1.5, custo_mercadoria: 2, medida_saida: 2, medida_entrada: 2, qtd_estocagem: 6);
            Dados.Produto("P002", "PORCA");
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "5"), ("P002", "1"));
                DataRow item = Item(tela, "P001");
                Assert.Equal(cabecalho, tela.gridItens.Columns["unitario"].HeaderText);
                // The total is 5 × 2 = 10 or 5 × 1.5 = 7.5, and despesa holds 2.0.
                Assert.Equal(new object[] { "CX", "CX", "UN", 2.0, 5.0, custo, 5 * custo },
                    new[] { item["unidade"], item["unidade_padrao_compras"], item["unidade_estocagem"], item["despesa"], item["quantidade"], item["unitario"], item["total"] });
                // The label adds P002's line: 5×2 + 3 = 13,00 when the parameter is false, and
                // 5×1.5 + 2.5 = 10,00 when it is true.
                Assert.Equal((5 * custo + (parametro56 ? 2.5 : 3)).ToString("n2"), Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                Assert.Equal(new[] { "Red", "White" }, tela.gridItens.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor.Name));
                // Entering P001 again adds to the same row, 5 + 1 = 6, rather than creating a
                // third row.
                Fluxo.InsereCodigo(tela, "P001", "1");
                d.Confere();
                Assert.Equal(new object[] { 6.0, 6.0, 6 * custo }, new[] { item["quantidade"], item["imp_vii"], item["total"] });
                // The new total is 6×2 + 3 = 15,00 or 6×1.5 + 2.5 = 11,50.
                Assert.Equal((6 * custo + (parametro56 ? 2.5 : 3)).ToString("n2"), Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                Assert.Equal(2, tela.dtRequisicaoItens.Rows.Count);
            }
        }
    }
}
