using System.Data;
using Meus_Controles;

namespace compras
{
    public partial class Co_07_17 : Form_pai2
    {
        public DataTable dtCentros = new DataTable();
        public DataTable dtCentroFechado = new DataTable();
        public bool Sem_centro;
        public Grid3 gridCentroFechado = new Grid3();

        public Co_07_17(string programa, int modo)
        {
        }

        public double TotalCentro(int conta, int item, string codigo)
        {
            return 0;
        }
    }
}
