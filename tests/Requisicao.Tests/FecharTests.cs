/*
 * Tests closing a requisition on the Re_02_00 screen with F10 or btnFechar. Closing debits stock
 * and lot quantities, writes the lots string to pedido_item and switches the screen to a read-only
 * closed state. The constructor recreates the database with P001 under lot control, P002 with
 * stock 5, and the conta_despesa field inactive. The other tests check that lots are validated on
 * both save and close, and that closing without enough stock writes no pedido row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    /// <summary>Fechamento com a coluna de despesa escondida pela grade da empresa.</summary>
    public class FecharTests : IDisposable
    {
        public FecharTests()
        {
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("P001", "PARAFUSO", estoque: 10, controla_lote: true);
            Dados.Produto("P002", "PORCA", estoque: 5);
            // Same grid setting as in EstornoTests, here with numero 1.
            Banco.Insere("empresa_grade_itens", new { empresa_id = 1, tipo = 3, numero = 1, campo = "conta_despesa", ativo = false });
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        [Fact]
        public void FechaTiraDoEstoqueEDosLotesEMostraFechada()
        {
            Dados.Parametro(5, 0);
            Dados.Lote("P001", "L1", 8, DateTime.Today.AddDays(30));
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"), ("P002", "2"));
                d.Responde(DialogResult.OK);
                // F10 on the unsaved requisition saves and closes it, raising a single message.
                Tela.Atalho(tela, Keys.F10);
                d.Confere();
                Assert.Equal("A requisição foi gerada com sucesso!", d.Mensagens.Single());
                // Ordered by code: P001 is 10-3=7 and P002 is 5-2=3.
                Assert.Equal(new object[] { 7.0, 3.0 }, Banco.Tabela("SELECT quantidade FROM estoque ORDER BY codigo").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                // Lot L1 goes from 8 to 5.
                Assert.Equal(5.0, Banco.Valor("SELECT quantidade FROM produtos_lote"));
                // Only the prefix carrying lot L1, quantity 3 and code P001 is asserted.
                Assert.StartsWith("L1;3;1;P001;", (string)Banco.Valor("SELECT lotes FROM pedido_item WHERE codigo = 'P001'"));
                Assert.Equal(true, Banco.Valor("SELECT situacao FROM pedido"));
                Assert.True(tela.btnEstornar.Enabled && tela.btnPDF.Enabled && tela.btnEnviarEmail.Enabled);
                Assert.False(tela.btnFechar.Enabled || tela.txtCgcCic.Enabled);
                Assert.True(tela.gridItens.ReadOnly);

                // Numa requisição nova, a fechada buscada pelo número também não aceita produto.
                Tela.Fecha();
                tela = Fluxo.Requisicao(d, "12345678901");
                // Loading number 1 must bring back the closed, read-only state.
                Tela.Digita(tela.txtNumero, "1");
                d.Confere();
                Assert.True(tela.gridItens.ReadOnly);
                Assert.False(tela.btnNovoProduto.Enabled);
            }
        }

        [Fact]
        public void LotesConferidosAoSalvarEAoFechar()
        {
            Dados.Parametro(5, 0);
            Dados.Produto("P003", "ARRUELA", controla_lote: true);
            Dados.Lote("P001", "L1", 8, DateTime.Today.AddDays(30));
            Dados.Lote("P003", "L3", 8, DateTime.Today.AddDays(30));
            using (var d = new Dialogos())
            {
                // O item excluído deixa os seus lotes excluídos, que não impedem salvar o outro.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"), ("P003", "2"));
                // Yes confirms deleting item 1 (P003) and OK answers the save message.
                d.Responde(DialogResult.Yes).Responde(DialogResult.OK);
                Fluxo.ExcluiItem(tela, 1);
                Tela.Clica(tela.btnSalvarRequisicao);
                Assert.Equal("A requisição foi gerada com sucesso!", d.Mensagens.Last());
                Assert.StartsWith("L1;3;1;P001;", (string)Banco.Valor("SELECT lotes FROM pedido_item"));

                // Lote vencido depois de salva: recusado sem lote válido nenhum e com o de outro produto.
                Banco.Executa("UPDATE produtos_lote SET validade = current_date - 1");
                d.Responde(DialogResult.OK);
                Tela.Atalho(tela, Keys.F10);
                // A valid lot for another product must not satisfy P001's L1.
                Dados.Lote("P002", "L2", 5, DateTime.Today.AddDays(30));
                d.Responde(DialogResult.OK);
                Tela.Atalho(tela, Keys.F10);
                d.Confere();
                // Skip(2) drops the messages shown before the first F10. Each F10 attempt adds one
                // warning about L1.
                Assert.Equal(2, d.Mensagens.Skip(2).Count(m => m.StartsWith("Não há quantidade em estoque suficiente, referente ao lote L1.")));
                // P001 keeps its stock of 10, so neither attempt closed the requisition.
                Assert.Equal(10.0, Banco.Valor("SELECT quantidade FROM estoque WHERE codigo = 'P001'"));
            }
        }

        [Fact]
        public void NaoFechaSemEstoque()
        {
            using (var d = new Dialogos())
            {
                // 6 of P002 exceeds its stock of 5.
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P002", "6"));
                d.Responde(DialogResult.OK);
                Tela.Clica(tela.btnFechar);
                d.Confere();
                Assert.Equal("A quantidade requisitada do produto P002 não possui no estoque!", d.Mensagens.Single());
                // Closing from the unsaved screen left no pedido row.
                Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM pedido"));
            }
        }
    }
}
