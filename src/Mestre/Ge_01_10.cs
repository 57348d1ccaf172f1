using Meus_Controles;
using System.Windows.Forms;

namespace Mestre
{
    /// <summary>Lista das teclas de atalho da tela que a abre (tecla e o que ela faz).</summary>
    public partial class Ge_01_10 : Form_pai2
    {
        public Ge_01_10()
        {
            InitializeComponent();
        }

        /// <summary>Acrescenta uma linha à lista; tecla e descrição vazias fazem uma linha em branco que separa os grupos.</summary>
        public void AdicionaAtalho(string tecla, string descricao)
        {
            ListViewItem linha = new ListViewItem(tecla);
            linha.SubItems.Add(descricao);
            listView1.Items.Add(linha);
        }
    }
}
