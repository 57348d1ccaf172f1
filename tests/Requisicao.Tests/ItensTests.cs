/*
 * Tests editing of the item grid on the Re_02_00 form: changing an item's unit, deleting a saved
 * item, and filtering the keys typed into a numeric cell. The constructor rebuilds the database
 * with units, one requisitioner and two products whose stock and average cost feed the asserted
 * numbers. Dispose closes the forms.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class ItensTests : IDisposable
    {
        public ItensTests()
        {
            Banco.Recria();
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("P001", "PARAFUSO", estoque: 10, custo_medio: 2.5);
            Dados.Produto("P002", "PORCA", estoque: 5, custo_medio: 1);
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        [Fact]
        public void TrocarAUnidadeConverteQuantidadeCustoETotal()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"));
                DataGridView grade = tela.gridItens;
                grade.CurrentCell = grade.Rows[0].Cells["unidade"];
                grade.CurrentCell.Value = "CX";
                // Setting the cell value does not raise the end-edit event, so OnCellEndEdit is
                // invoked directly to run the conversion.
                Tela.Evento(grade, "OnCellEndEdit", new DataGridViewCellEventArgs(grade.CurrentCell.ColumnIndex, 0));
                d.Confere();
                DataRow item = tela.dtRequisicaoItens.Rows[0];
                // With quantity 3 and cost 2.5, the expected values follow a factor of 12 for CX:
                // 3×12 = 36, 2.5×12 = 30, and the total is 3×30 = 90.
                Assert.Equal(new object[] { 36.0, 30.0, 90.0 }, new[] { item["imp_vii"], item["unitario"], item["total"] });
                Assert.Equal("90,00", Tela.Campo<Label>(tela, "lblCustoTotal").Text);
                Assert.Equal(System.Drawing.Color.Red, grade.Rows[0].DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void ExcluirItemSalvoApagaNoBancoERenumera()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"), ("P002", "2"));
                // OK answers the save message, and Yes confirms the deletion prompt that follows
                // it.
                d.Responde(DialogResult.OK).Responde(DialogResult.Yes);
                Tela.Clica(tela.btnSalvarRequisicao);
                Fluxo.ExcluiItem(tela, 0);
                d.Confere();
                Assert.Equal("Deseja excluir definitivamente o produto P001?", d.Mensagens[1]);
                // Only P002 may remain in pedido_item, and the deletion must leave exactly one
                // DELETE row in log_empresa.
                Assert.Equal("P002", Banco.Valor("SELECT string_agg(codigo, ',') FROM pedido_item"));
                Assert.Equal(1L, Banco.Valor("SELECT count(*) FROM log_empresa WHERE operacao = 'DELETE' AND tabela = 'pedido_item'"));
                // The removed row stays in the table in the Deleted state, so it is filtered out
                // before checking what remains.
                DataRow resta = tela.dtRequisicaoItens.Select().Single(r => r.RowState != DataRowState.Deleted);
                // The remaining item is renumbered from 2 to 1, and the total becomes P002's 2 ×
                // 1.00 = 2,00.
                Assert.Equal((short)1, resta["item"]);
                Assert.Equal("2,00", Tela.Campo<Label>(tela, "lblCustoTotal").Text);
            }
        }

        [Fact]
        public void CelulaNumericaAceitaSoDigitosEUmaVirgula()
        {
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"));
                DataGridView grade = tela.gridItens;
                grade.CurrentCell = grade.Rows[0].Cells["quantidade"];
                // BeginEdit creates the EditingControl whose key handling is tested below.
                grade.BeginEdit(true);
                Control editor = grade.EditingControl;
                // The text already holds one comma, so a second comma must be refused.
                editor.Text = "3,5";
                Func<char, bool> recusa = c =>
                {
                    var tecla = new KeyPressEventArgs(c);
                    Tela.Evento(editor, "OnKeyPress", tecla);
                    return tecla.Handled;
                };
                // A Handled value of true means the key was refused: the digit passes, while the
                // letter and the second comma do not.
                Assert.Equal(new[] { false, true, true }, new[] { recusa('7'), recusa('a'), recusa(',') });
                d.Confere();
            }
        }
    }
}
