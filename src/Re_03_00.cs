using Meus_Controles;

namespace requisicao
{
    public partial class Re_03_00 : Form_pai2
    {
        public Re_03_00(int tipo)
        {
        }
    }
}
