/*
 * Exercises the Re_02_00 form opened by Tela.AbreRequisicao through its column setup button, its
 * shortcut list, each function key, and the layout it takes when Settings.Default.Tipo is 1. xUnit
 * creates a new instance for each test, so every test starts from a database rebuilt by
 * Banco.Recria in the constructor and ends with Tela.Fecha in Dispose. Dialogs raised by the form
 * are handled through a Dialogos object. Its Em and Responde calls are made before the action that
 * raises the dialogs, and Confere is called once the actions are done.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mestre;
using padrao;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class GradeTests : IDisposable
    {
        public GradeTests()
        {
            Banco.Recria();
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        /// <summary>Requisição aberta gravada (pedido uso 3) de um requisitante novo.</summary>
        static void Requisicao(int numero)
        {
            // Each call creates a new requisitioner whose name and document end in the number, so
            // 1 gives JOSE 1 and 12345678901, and several requisitions can exist side by side.
            int id = Dados.Requisitante("JOSE " + numero, "1234567890" + numero);
            // The pedido value is the number the tests later type into txtNumero or reach with Alt
            // plus an arrow key.
            Banco.Insere("pedido", new { empresa_id = 1, uso = 3, pedido = numero, cliente_id = id });
        }

        static DataGridViewRow Linha(Ge_14_01 colunas, string campo)
        {
            // Single throws if the column grid lists the field zero times or more than once, so a
            // duplicated row in Ge_14_01 fails the test here.
            return colunas.gridColunas.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colCampo"].Value.ToString() == campo);
        }

        [Fact]
        public void ColunasSalvasValemNaHoraNaTelaAberta()
        {
            Re_02_00 tela = Tela.AbreRequisicao();
            // Captured before editing, so the last assertion can prove that saving the column
            // setup leaves colDespesa as the form had set it.
            bool despesa = tela.gridItens.Columns["colDespesa"].Visible;
            Tela.Clica(tela.btnColunasGrade);
            // The button opens Ge_14_01 as a separate open form, and Single also checks that
            // exactly one instance of it exists.
            Ge_14_01 colunas = Application.OpenForms.OfType<Ge_14_01>().Single();
            Linha(colunas, "marca").Cells["colAtivo"].Value = false;
            Linha(colunas, "quantidade").Cells["colReadWrite"].Value = false;
            // Saving must close the column form and apply the changes to the grid that is already
            // open, without reopening Re_02_00.
            Tela.Clica(colunas.btnSalvar);

            Assert.True(colunas.IsDisposed);
            Assert.False(tela.gridItens.Columns["marca"].Visible);
            Assert.True(tela.gridItens.Columns["quantidade"].ReadOnly);
            Assert.True(tela.gridItens.Columns["produto"].Visible);
            Assert.Equal(despesa, tela.gridItens.Columns["colDespesa"].Visible);

            // Reaberta, lista as colunas gravadas; a mudança seguinte regrava as mesmas linhas.
            Tela.Clica(tela.btnColunasGrade);
            // A new Ge_14_01 instance has to be looked up, because the previous one was disposed
            // on save.
            colunas = Application.OpenForms.OfType<Ge_14_01>().Single();
            Linha(colunas, "marca").Cells["colAtivo"].Value = true;
            Tela.Clica(colunas.btnSalvar);
            Assert.True(tela.gridItens.Columns["marca"].Visible);
            // Compares the rows listed with the rows stored for company 1 and tipo 3. A second
            // save that inserted instead of updating would double the stored count.
            Assert.Equal(colunas.dtColunas.Rows.Count, Convert.ToInt32(Banco.Valor("SELECT count(*) FROM empresa_grade_itens WHERE empresa_id = 1 AND tipo = 3")));
        }

        [Fact]
        public void AtalhosListaAsTeclasDaTela()
        {
            Re_02_00 tela = Tela.AbreRequisicao();
            string[] teclas = null;
            using (var d = new Dialogos().Em<Ge_01_10>(f =>
            {
                // Blank entries are dropped so that only the key labels are compared. Closing the
                // form lets the click handler return.
                teclas = f.listView1.Items.Cast<ListViewItem>().Where(i => i.Text != "").Select(i => i.Text).ToArray();
                f.Close();
            }))
            {
                Tela.Clica(Tela.Campo<Control>(tela, "picAtalhos"));
                d.Confere();
            }
            // Assert.Equal on arrays compares position by position, so the order of the shortcuts
            // matters as well as their set.
            Assert.Equal(new[] { "F1", "F3", "F5", "F6", "F7", "F8", "F10", "F12", "Ctrl + F", "Alt + Right", "Alt + Left" }, teclas);
        }

        [Fact]
        public void CadaTeclaFazOSeuTrabalho()
        {
            Requisicao(1);
            Requisicao(2);
            Re_02_00 tela = Tela.AbreRequisicao();
            using (var d = new Dialogos())
            {
                Tela.Digita(tela.txtNumero, "1");
                // Alt+Right moves from requisition 1 to the next stored number, 2, and Alt+Left
                // moves back to 1. Both were inserted by Requisicao above.
                Tela.Atalho(tela, Keys.Alt | Keys.Right);
                Assert.Equal("2", tela.txtNumero.Text);
                Tela.Atalho(tela, Keys.Alt | Keys.Left);
                Assert.Equal("1", tela.txtNumero.Text);

                // F3 raises Ge_63_00 and then Re_05_00, so the two handlers are registered in that
                // order before the key is sent.
                d.Em<Ge_63_00>(f => f.Close()).Em<Re_05_00>(f => f.Close());
                Tela.Atalho(tela, Keys.F3);
                d.Em<Re_05_00>(f => f.Close());
                Tela.Atalho(tela, Keys.F8);
                d.Em<Re_03_00>(f => f.Close());
                Tela.Atalho(tela, Keys.Control | Keys.F);
                // No declines the e-mail question that F7 raises, which is the first of the three
                // messages checked below.
                d.Responde(DialogResult.No);
                Tela.Atalho(tela, Keys.F7);
                Tela.Atalho(tela, Keys.F5);
                // F5 shows the report in a form named relatorio, which stays open.
                Assert.NotNull(Application.OpenForms["relatorio"]);
                string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(pasta);
                // F6 asks for a folder. The handler sets the path on the FolderBrowserDialog kept
                // in the form's owner field and accepts it, and No then declines viewing the
                // generated file.
                d.Em<Form>(f =>
                {
                    ((FolderBrowserDialog)Tela.Campo(f, "owner")).SelectedPath = pasta;
                    f.DialogResult = DialogResult.OK;
                }).Responde(DialogResult.No);
                Tela.Atalho(tela, Keys.F6);
                // F10 tries to close the requisition. With no items it shows the third message,
                // which is answered with OK.
                d.Responde(DialogResult.OK);
                Tela.Atalho(tela, Keys.F10);
                d.Em<Ge_63_00>(f => f.Close());
                // F1 raises Ge_63_00, which is closed here, and afterwards the number field must
                // be empty.
                Tela.Atalho(tela, Keys.F1);
                Assert.Equal("", tela.txtNumero.Text);
                d.Confere();
                Assert.Equal(new[] { "Deseja enviar um E-mail da requisição para ?", "Arquivo gerado com sucesso! Deseja visualizá-lo?",
                    "Não é possível fechar a requisição sem nenhum item! Verifique!" }, d.Mensagens);
                // The file name joins the pedido number with the requisitioner name created by
                // Requisicao(1).
                Assert.True(File.Exists(Path.Combine(pasta, "Requisição 1 - REQUISITANTE JOSE 1.pdf")));
                Directory.Delete(pasta, true);
            }
            // F12 is sent after the Dialogos block has ended, and it must leave the form disposed
            // or hidden.
            Tela.Atalho(tela, Keys.F12);
            Assert.True(tela.IsDisposed || !tela.Visible);
        }

        [Fact]
        public void SoSolicitacaoEscondeFechamentoEstornoEDespesa()
        {
            // Tipo is set to 1 before the form opens, so the form comes up in the mode checked
            // below.
            Mestre.Properties.Settings.Default.Tipo = 1;
            Dados.Unidades();
            Dados.Requisitante("JOSE DA SILVA", "12345678901");
            Dados.Produto("P001", "PARAFUSO", estoque: 15);
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "2"));
                Assert.Equal("SOLICITAÇÃO DE ALMOXARIFADO", tela.label_Controles.Text);
                Assert.False(tela.btnFechar.Visible);
                Assert.False(tela.btnEstornar.Visible);
                Assert.False(tela.gridItens.Columns["colDespesa"].Visible);
                Assert.True(tela.btnSalvarRequisicao.Visible);
                // The save button must sit where the hidden close button would have been.
                Assert.Equal(tela.btnFechar.Left, tela.btnSalvarRequisicao.Left);
                // In this mode F10 must not change the stock, which stays at the 15 given to
                // Dados.Produto, and must not store any pedido row.
                Tela.Atalho(tela, Keys.F10);
                d.Confere();
                Assert.Equal(15.0, Banco.Valor("SELECT quantidade FROM estoque"));
                Assert.Equal(0L, Banco.Valor("SELECT count(*) FROM pedido"));
            }
        }
    }
}
