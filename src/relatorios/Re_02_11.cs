// Relatório do próprio projeto sobre o substituto simples do Crystal Reports (stubs/CrystalDecisions).
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace requisicao
{
    /// <summary>
    /// Requisição detalhada: itens com conta de despesa, centros de custo e impostos (que
    /// CriaRelatorio preenche com o texto dos centros quando agrupado).
    /// </summary>
    public class Re_02_11 : ReportClass
    {
        /// <summary>Parâmetros que CriaRelatorio aplica nos dois modelos de requisição.</summary>
        internal static readonly string[] Parametros =
        {
            "usuario", "texto_pedido", "requisitante", "pedido", "emissao", "entrega", "total",
            "casas_quantidade", "casas_valor", "campo_texto"
        };

        public Re_02_11()
            : base("Requisição de Materiais - Detalhado", Parametros, "pedido_item",
                   "item", "codigo", "produto", "marca", "unidade", "quantidade", "unitario", "total",
                   "despesa_nome", "nome_centro", "impostos", "observacao")
        {
        }

        protected override string FormataCelula(string coluna, object valor)
        {
            return FormataNumero(this, coluna, valor) ?? base.FormataCelula(coluna, valor);
        }

        /// <summary>
        /// quantidade com casas_quantidade decimais, unitario e total com casas_valor; null para as
        /// demais colunas.
        /// </summary>
        internal static string FormataNumero(ReportClass relatorio, string coluna, object valor)
        {
            string casas = coluna == "quantidade" ? "casas_quantidade"
                : coluna == "unitario" || coluna == "total" ? "casas_valor" : null;
            if (casas == null || valor == null || valor == DBNull.Value)
            {
                return null;
            }
            ParameterValues valores = relatorio.DataDefinition.ParameterFields[casas].CurrentValues;
            int n = valores.Count > 0 ? Convert.ToInt32(valores[0].Value) : 2;
            return Convert.ToDouble(valor).ToString("N" + n);
        }
    }
}
