using Meus_Controles;

namespace padrao
{
    public partial class Pa_20_00 : Form_pai2
    {
        public bool libera;
    }
}
