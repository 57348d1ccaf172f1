/*
 * Covers loading items into the Re_02_00 form from other documents: finding a requisition with
 * Ctrl+F, importing a production order by number or through btnLocOs, and a partial import that
 * marks order lines on closing. It also covers cloning a requisition and importing a purchase
 * order. The constructor builds three products and a bill of materials in which MESA needs 3
 * TABUA, 10 PREGO and 1 TINTA, and CADEIRA needs 1 TABUA. Pedido stores documents of any uso
 * together with their items. Dialogs are answered through Dialogos in the order each action raises
 * them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using estoque;
using padrao;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class OrdensTests : IDisposable
    {
        /// <summary>
        /// Id of the requisitioner used for the requisition and purchase order fixtures.
        /// </summary>
        int jose;

        public OrdensTests()
        {
            Banco.Recria();
            Dados.Unidades();
            jose = Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("TABUA", "TABUA", custo_medio: 2.5);
            Dados.Produto("PREGO", "PREGO", custo_medio: 0.5, abc: 2);
            Dados.Produto("TINTA", "TINTA", abc: 3);
            Dados.Estrutura("MESA", "TABUA", 3);
            Dados.Estrutura("MESA", "PREGO", 10);
            Dados.Estrutura("MESA", "TINTA", 1);
            Dados.Estrutura("CADEIRA", "TABUA", 1);
        }

        public void Dispose() => Tela.Fecha();

        /// <summary>Pedido do uso dado com caixa_movimento; itens com a quantidade também em unitario, onde a ordem de produção (uso 19) a guarda.</summary>
        static void Pedido(int uso, int numero, bool situacao, int cliente, params (string codigo, double qtd)[] itens)
        {
            Banco.Insere("pedido", new { empresa_id = 1, uso, pedido = numero, situacao, cliente_id = cliente });
            // Each pedido also gets a caixa_movimento row with the same uso and number.
            Banco.Insere("caixa_movimento", new { empresa_id = 1, uso, pedido = numero });
            // Items are numbered 1, 2 and so on in the order passed, which the ORDER BY item query
            // in the partial import test depends on.
            for (int k = 0; k < itens.Length; k++)
                Banco.Insere("pedido_item", new { empresa_id = 1, uso, pedido = numero, item = (short)(k + 1), codigo = itens[k].codigo, quantidade = itens[k].qtd, unitario = itens[k].qtd });
        }

        /// <summary>
        /// Joins one text per row with commas, so an empty table gives an empty string.
        /// </summary>
        static string Linhas(DataTable t, Func<DataRow, string> texto) => string.Join(",", t.Rows.Cast<DataRow>().Select(texto));

        static string Itens(Re_02_00 tela) => Linhas(tela.dtRequisicaoItens, r => r["codigo"] + "=" + r["quantidade"]);

        /// <summary>OK depois que o relógio dos Dialogos solta o diálogo; se ficar aberto, fecha (o teste falha, não para).</summary>
        static void Escolhe(Re_03_00 f)
        {
            f.BeginInvoke(new Action(() =>
            {
                Tela.Clica(f.btnOk);
                if (f.Visible)
                    f.Close();
            }));
        }

        [Fact]
        public void CtrlFLocalizaECarregaARequisicao()
        {
            Pedido(3, 7, false, jose, ("TABUA", 4));
            Pedido(3, 8, false, Dados.Requisitante("MARIA", "98765432100"), ("PREGO", 1));
            string listados = null;
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                // The search for jose must list only requisition 7, while MARIA's requisition 8 is
                // filtered out.
                d.Em<Re_03_00>(f => { Tela.Digita(f.txtPesquisa, "jose"); listados = Linhas(f.dtBusca, r => r["pedido"] + " " + r["descricao"] + " " + r["situacao"]); Escolhe(f); });
                Tela.Atalho(tela, Keys.Control | Keys.F);
                d.Confere();
                Assert.Equal("7 JOSE DA SILVA ABERTA", listados);
                // After the search is accepted, the form holds the number, the requisitioner and
                // the items of requisition 7.
                Assert.Equal("7 JOSE DA SILVA TABUA=4", tela.txtNumero.Text + " " + tela.txtRequisitante.Text + " " + Itens(tela));
            }
        }

        [Fact]
        public void LocOsListaAsOrdensAbertasEImportaAEscolhida()
        {
            // Order 5 is left open, while order 6 has situacao true and is expected to be reported
            // as closed.
            Pedido(19, 5, false, 0, ("MESA", 1));
            Pedido(19, 6, true, 0, ("MESA", 1));
            string listados = null;
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                // After order 5 is chosen, Yes confirms the import, OK acknowledges the success
                // message, and the Ge_63_00 that follows is closed.
                d.Em<Re_03_00>(f => { listados = Linhas(f.dtBusca, r => r["pedido"] + " " + r["descricao"]); Escolhe(f); })
                    .Responde(DialogResult.Yes).Responde(DialogResult.OK).Em<Ge_63_00>(f => f.Close());
                Tela.Clica(tela.btnLocOs);
                d.Confere();
                Assert.Equal("5 MESA", listados);
                // One MESA expands through the structure into 10 PREGO and 3 TABUA. TINTA does not
                // appear among the expected items.
                Assert.Equal("5 PREGO=10,TABUA=3", tela.txtNumeroOS.Text + " " + Itens(tela));
            }
        }

        [Fact]
        public void ImportaAOrdemPelaEstrutura()
        {
            Pedido(19, 5, false, 0, ("MESA", 2));
            Pedido(19, 6, true, 0, ("MESA", 1));
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                // One OK for each of the three rejected numbers typed below. Then, for each of the
                // two imports, a Yes, an OK and a closed Ge_63_00.
                d.Responde(DialogResult.OK).Responde(DialogResult.OK).Responde(DialogResult.OK)
                    .Responde(DialogResult.Yes).Responde(DialogResult.OK).Em<Ge_63_00>(f => f.Close())
                    .Responde(DialogResult.Yes).Responde(DialogResult.OK).Em<Ge_63_00>(f => f.Close());
                // The long unknown number and 99 are not found and 6 is already closed, so only 5
                // is imported.
                Tela.Digita(tela.txtNumeroOS, "99999999999");
                Tela.Digita(tela.txtNumeroOS, "99");
                Tela.Digita(tela.txtNumeroOS, "6");
                Tela.Digita(tela.txtNumeroOS, "5");
                // Order 5 has 2 MESA, giving 2×10 PREGO and 2×3 TABUA. The cost is 20×0.5 + 6×2.5
                // = 25,00.
                Assert.Equal("PREGO=20,TABUA=6", Itens(tela));
                Assert.Equal("25,00", Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                // With this box checked, the second import of order 5 still asks and reports
                // success, but it leaves the item list empty.
                tela.ckNaoImportaProdutos.Checked = true;
                Tela.Digita(tela.txtNumeroOS, "5");
                d.Confere();
                Assert.Equal(new[] { "Ordem de produção não encontrada", "Ordem de produção não encontrada", "Ordem de produção já fechada", "Deseja importar a Ordem de Produção 5?",
                    "Ordem de Serviço nº 5 importada com sucesso!", "Deseja importar a Ordem de Produção 5?", "Ordem de Serviço nº 5 importada com sucesso!" }, d.Mensagens);
                Assert.Equal("", Itens(tela));
            }
        }

        [Fact]
        public void ImportacaoParcialMarcaOsItensDaOrdemAoFechar()
        {
            Pedido(19, 5, false, 0, ("MESA", 2), ("CADEIRA", 4));
            // Op_01_00 is opened for order 5 first, so its dtItensOrdem can be checked after the
            // requisition is closed.
            using (var op = new Op_01_00(5))
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                // Partial mode is set up by hand. dtOPParcial asks for 1 MESA of the order line
                // found by its record_id, and dtItensOpSelecionados limits the import to TABUA.
                tela.RequisicaoParcial = true;
                tela.dtOPParcial.Columns.AddRange(new[] { new DataColumn("codigo"), new DataColumn("quantidade", typeof(double)), new DataColumn("record_id", typeof(long)) });
                tela.dtOPParcial.Rows.Add("MESA", 1.0, Banco.Valor("SELECT record_id FROM pedido_item WHERE codigo = 'MESA'"));
                tela.dtItensOpSelecionados.Columns.Add("codigo", typeof(string));
                tela.dtItensOpSelecionados.Rows.Add("TABUA");
                d.Responde(DialogResult.Yes).Em<Ge_63_00>(f => Tela.Clica(f.btnOk)).Responde(DialogResult.OK);
                Tela.Digita(tela.txtNumeroOS, "5");
                // 1 MESA × 3 TABUA gives TABUA=3, and the requisitioner is filled in during the
                // import.
                Assert.Equal("TABUA=3 JOSE DA SILVA", Itens(tela) + " " + tela.txtRequisitante.Text);
                Tela.Atalho(tela, Keys.F10);
                d.Confere();
                Assert.Equal("A requisição foi gerada com sucesso!", d.Mensagens.Last());
                // The order line for MESA, item 1, is marked 1 and the line for CADEIRA, item 2,
                // is marked 0. This holds both in the database and in the open Op_01_00 table.
                Assert.Equal("1,0", Linhas(Banco.Tabela("SELECT despesa FROM pedido_item WHERE uso = 19 ORDER BY item"), r => r[0].ToString()));
                Assert.Equal("1,0", Linhas(op.dtItensOrdem, r => r["requisicao"].ToString()));
            }
        }

        [Fact]
        public void ClonaARequisicao()
        {
            Pedido(3, 7, false, jose, ("TABUA", 4), ("PREGO", 10));
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                // An item entered beforehand shows that failed clones keep the current list and
                // that a successful clone replaces it.
                Fluxo.InsereCodigo(tela, "TINTA", "1");
                Tela.Clica(tela.btnFuncoes);
                // OK for the empty number and OK for the unknown 99. The Ge_63_00 raised while
                // loading 7 is then closed.
                d.Responde(DialogResult.OK).Responde(DialogResult.OK).Em<Ge_63_00>(f => f.Close());
                Tela.Digita(tela.txtClonarPedido, "");
                Tela.Digita(tela.txtClonarPedido, "99");
                Assert.Equal("TINTA=1", Itens(tela));
                Tela.Digita(tela.txtClonarPedido, "7");
                d.Confere();
                Assert.Equal(new[] { "Digite o número da requisição de materiais!", "Requisição de Materiais não encontrada!" }, d.Mensagens);
                Assert.Equal("TABUA=4,PREGO=10", Itens(tela));
                // The functions panel is hidden after a successful clone.
                Assert.False(Tela.Campo<Panel>(tela, "pnFuncoes").Visible);
            }
        }

        [Fact]
        public void ImportaOPedidoDeCompra()
        {
            Pedido(7, 30, false, jose, ("TABUA", 5));
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                Fluxo.InsereCodigo(tela, "TINTA", "1");
                Tela.Clica(tela.btnFuncoes);
                d.Responde(DialogResult.OK).Responde(DialogResult.OK).Em<Ge_63_00>(f => f.Close());
                // Same pattern as cloning: the empty number and the unknown number each give a
                // message, and purchase order 30 replaces TINTA with its 5 TABUA.
                Tela.Digita(tela.txtImpPedCompra, "");
                Tela.Digita(tela.txtImpPedCompra, "99");
                Assert.Equal("TINTA=1", Itens(tela));
                Tela.Digita(tela.txtImpPedCompra, "30");
                d.Confere();
                Assert.Equal(new[] { "Digite o número do pedido de compras!", "Pedido de compras não encontrado!" }, d.Mensagens);
                Assert.Equal("TABUA=5", Itens(tela));
            }
        }
    }
}
