// Ajuda para os parâmetros do substituto simples do Crystal Reports (stubs/CrystalDecisions).
using CrystalDecisions.Shared;

namespace Mestre.classes
{
    public static class CrystalFuncoes
    {
        /// <summary>Valores de parâmetro com um único valor discreto.</summary>
        public static ParameterValues DefinirParametros(object valor)
        {
            ParameterValues valores = new ParameterValues();
            valores.Add(new ParameterDiscreteValue { Value = valor });
            return valores;
        }
    }
}
