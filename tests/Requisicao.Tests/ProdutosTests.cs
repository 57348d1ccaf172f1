using System.Windows.Forms;
using requisicao;
using Xunit;

namespace Requisicao.Tests
{
    public class ProdutosTests : System.IDisposable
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

        [Fact]
        public void ProdutoPeloCodigo()
        {
            Dados.Produto("P001", "PARAFUSO", estoque: 10, custo_medio: 2.5);
            using (var d = new Dialogos())
            {
                Re_02_00 tela = Fluxo.Requisicao(d, "12345678901", ("P001", "3"));
                d.Confere();
                Assert.Equal("JOSE DA SILVA", tela.txtRequisitante.Text);
                Assert.Equal(1, tela.dtRequisicaoItens.Rows.Count);
                Assert.Equal(3.0, tela.dtRequisicaoItens.Rows[0]["quantidade"]);
            }
        }
    }
}
