using System.Data;
using Meus_Controles;

namespace padrao
{
    public partial class Ge_63_00 : Form_pai2
    {
        public int TipoFiltro;
        public DataRow drRetorno;

        public Ge_63_00(string programa)
        {
        }
    }
}
