using Meus_Controles;

namespace padrao
{
    public partial class Ge_14_01 : Form_pai2
    {
        public Ge_14_01(string programa)
        {
        }
    }
}
