using System.Windows.Forms;
using Meus_Controles;

namespace Mestre
{
    public partial class Ge_01_10 : Form_pai2
    {
        public ListView listView1 = new ListView();

        public void AdicionaAtalho(string tecla, string descricao)
        {
        }
    }
}
