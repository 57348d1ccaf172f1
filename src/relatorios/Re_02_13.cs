// Relatório do próprio projeto sobre o substituto simples do Crystal Reports (stubs/CrystalDecisions).
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace requisicao
{
    /// <summary>Pedidos gerados a partir da requisição (tabela "pedido"), sem parâmetros.</summary>
    public class Re_02_13 : ReportClass
    {
        public Re_02_13()
            : base("Pedidos da Requisição", new string[0], "pedido",
                   "requisicao", "requisitante", "emissao_requisicao", "pedido", "emissao", "cliente",
                   "cgc_cic", "nome_vendedor", "codigo", "quantidade", "valor_pedido")
        {
        }

        protected override string FormataCelula(string coluna, object valor)
        {
            if (coluna == "valor_pedido" && valor != null && valor != DBNull.Value)
            {
                return Convert.ToDouble(valor).ToString("N2");
            }
            return base.FormataCelula(coluna, valor);
        }
    }
}
