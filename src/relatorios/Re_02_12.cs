// Relatório do próprio projeto sobre o substituto simples do Crystal Reports (stubs/CrystalDecisions).
using CrystalDecisions.CrystalReports.Engine;

namespace requisicao
{
    /// <summary>Requisição simples: só os itens, sem despesa nem centros de custo.</summary>
    public class Re_02_12 : ReportClass
    {
        public Re_02_12()
            : base("Requisição de Materiais - Simples", Re_02_11.Parametros, "pedido_item",
                   "item", "codigo", "produto", "marca", "unidade", "quantidade", "unitario", "total",
                   "observacao")
        {
        }

        protected override string FormataCelula(string coluna, object valor)
        {
            return Re_02_11.FormataNumero(this, coluna, valor) ?? base.FormataCelula(coluna, valor);
        }
    }
}
