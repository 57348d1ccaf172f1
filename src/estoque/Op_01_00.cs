using Meus_Controles;

namespace estoque
{
    public partial class Op_01_00 : Form_pai2
    {
        public static Op_01_00 op_01_00;

        public void CarregaItensOrdem()
        {
        }
    }
}
