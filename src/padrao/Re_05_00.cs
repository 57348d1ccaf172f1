using System.Data;
using System.Windows.Forms;
using Meus_Controles;

namespace padrao
{
    public partial class Re_05_00 : Form_pai2
    {
        public static Re_05_00 re_05_00;
        public Grid3 grid31 = new Grid3();
        public BindingSource estoqueBindingSource = new BindingSource();
        public Panel PanelQuantidade = new Panel();
        public TextBox_global txtQuantidade = new TextBox_global();
        public TextBox_global txtPesquisa = new TextBox_global();
        public Button btnOk = new Button();
        public DataTable dtEstoque = new DataTable();
        public DataTable dtUnidade = new DataTable();

        public Re_05_00(string programa)
        {
            re_05_00 = this;
        }
    }
}
