/*
 * Opens the requisition screen from the main window's menu against a freshly recreated database
 * and checks how company parameter 53 shapes it. Set to 4, the screen opens as an MDI child with
 * an N4 quantity column; deleted, the screen shows one message naming the parameter and does not
 * stay open.
 */
using System.Linq;
using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class AberturaTests : System.IDisposable
    {
        public AberturaTests()
        {
            Banco.Recria();
        }

        public void Dispose()
        {
            Tela.Fecha();
        }

        [Fact]
        public void MenuAbreARequisicaoComOsFormatosDosParametros53e29()
        {
            // The value 4 must show up both as the N4 grid format and in casas_quantidade.
            Banco.Executa("UPDATE empresa_parametro SET campo_valor = 4 WHERE item = 53");
            Re_02_00 tela = Tela.AbreRequisicao();

            Assert.True(tela.Visible);
            Assert.Same(Tela.Principal, tela.MdiParent);
            Assert.Equal("N4", tela.gridItens.Columns["quantidade"].DefaultCellStyle.Format);
            Assert.Equal("N2", tela.gridItens.Columns["unitario"].DefaultCellStyle.Format);
            Assert.Equal(4, tela.casas_quantidade);
        }

        [Fact]
        public void SemOParametro53AvisaEFecha()
        {
            Banco.Executa("DELETE FROM empresa_parametro WHERE item = 53");
            // The missing parameter raises one modal message, and the queued OK answers it so
            // AbreRequisicao can return.
            using (var d = new Dialogos().Responde(DialogResult.OK))
            {
                Re_02_00 tela = Tela.AbreRequisicao();
                d.Confere();
                Assert.Equal("Falta parâmetro: CASAS DECIMAIS QUANTIDADE(53)", d.Mensagens.Single());
                Assert.True(tela.IsDisposed || !tela.Visible);
            }
        }
    }
}
