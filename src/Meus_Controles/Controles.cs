using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>Caixa de texto padrão do ERP: destaca o campo que tem o foco.</summary>
    public class TextBox_global : TextBox
    {
        protected override void OnEnter(EventArgs e)
        {
            BackColor = Color.LightYellow;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            BackColor = SystemColors.Window;
            base.OnLeave(e);
        }
    }

    /// <summary>Caixa de texto numérica: aceita só dígitos e teclas de controle.</summary>
    public class mascara_validar_campos : TextBox_global
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// Caixa de seleção ligada a uma lista: quando a lista ganha linhas e nada fica selecionado,
    /// seleciona a posição atual da lista, como faz o Windows (o Mono deixa sem seleção).
    /// </summary>
    public class ComboBox_global : ComboBox
    {
        CurrencyManager gerente;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            AcompanhaLista();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            AcompanhaLista();
        }

        void AcompanhaLista()
        {
            if (gerente != null)
                gerente.ListChanged -= Lista_ListChanged;
            gerente = DataSource != null && BindingContext != null ? BindingContext[DataSource] as CurrencyManager : null;
            if (gerente != null)
                gerente.ListChanged += Lista_ListChanged;
        }

        void Lista_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedIndex == -1 && gerente.Position >= 0 && gerente.Position < Items.Count)
                SelectedIndex = gerente.Position;
        }
    }

    /// <summary>Botão simples do ERP.</summary>
    public class Button_2 : Button
    {
        public Button_2()
        {
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.WhiteSmoke;
        }
    }

    /// <summary>Botão pintado em degradê.</summary>
    public class BotaoGrad2 : Button
    {
        public Color Cor1 { get; set; } = Color.White;
        public Color Cor2 { get; set; } = Color.FromArgb(255, 192, 128);

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            if (area.Width == 0 || area.Height == 0)
                return;
            Color c1 = Enabled ? Cor1 : SystemColors.Control;
            Color c2 = Enabled ? Cor2 : SystemColors.ControlDark;
            using (LinearGradientBrush pincel = new LinearGradientBrush(area, c1, c2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(pincel, area);
            ControlPaint.DrawBorder(e.Graphics, area, Color.Gray, ButtonBorderStyle.Solid);
            if (Image != null)
                e.Graphics.DrawImage(Image, 4, (Height - Image.Height) / 2);
            TextRenderer.DrawText(e.Graphics, Text, Font, area, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>Painel com fundo em degradê.</summary>
    public class PainelGradiente : Panel
    {
        public Color Cor1 { get; set; } = Color.White;
        public Color Cor2 { get; set; } = Color.FromArgb(220, 230, 245);

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            if (area.Width == 0 || area.Height == 0)
                return;
            using (LinearGradientBrush pincel = new LinearGradientBrush(area, Cor1, Cor2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(pincel, area);
        }
    }

    /// <summary>Quadro de grupo com borda e título coloridos.</summary>
    public class GroupBoxCustom : GroupBox
    {
        public GroupBoxCustom()
        {
            ForeColor = Color.FromArgb(0, 64, 128);
        }
    }

    /// <summary>Abas com a aba selecionada destacada.</summary>
    public class TabControlGradient : TabControl
    {
        public TabControlGradient()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage pagina = TabPages[e.Index];
            Color fundo = e.Index == SelectedIndex ? Color.FromArgb(255, 192, 128) : SystemColors.Control;
            using (SolidBrush pincel = new SolidBrush(fundo))
                e.Graphics.FillRectangle(pincel, e.Bounds);
            TextRenderer.DrawText(e.Graphics, pagina.Text, Font, e.Bounds, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// Grade do ERP. Max_de_linhas é o número de linhas que a grade mostra sem rolar quando
    /// Tamanho() a ajusta; Tamanho() ajusta as colunas ao conteúdo e, fora de um Dock, a altura.
    /// </summary>
    public class Grid3 : DataGridView
    {
        [DefaultValue(0)]
        public int Max_de_linhas { get; set; }

        public Grid3()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersWidth = 24;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = Color.White;
        }

        CurrencyManager gerente;

        /// <summary>Depois que a grade se liga à lista, passa a acompanhar as mudanças dela.</summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (gerente != null)
                gerente.ListChanged -= Lista_ListChanged;
            gerente = DataSource != null && BindingContext != null ? BindingContext[DataSource, DataMember] as CurrencyManager : null;
            if (gerente != null)
                gerente.ListChanged += Lista_ListChanged;
        }

        /// <summary>
        /// Uma grade que recebe linhas sem ter célula atual passa a ter a primeira célula visível
        /// da primeira linha como atual, como faz o Windows (o Mono deixa sem).
        /// </summary>
        void Lista_ListChanged(object sender, ListChangedEventArgs e)
        {
            DataGridViewColumn coluna = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (CurrentCell == null && coluna != null && RowCount > 0)
                CurrentCell = Rows[0].Cells[coluna.Index];
        }

        public void Tamanho()
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            if (Dock == DockStyle.None && Max_de_linhas > 0)
            {
                int linhas = Math.Min(Math.Max(RowCount, 1), Max_de_linhas);
                Height = ColumnHeadersHeight + linhas * RowTemplate.Height + 3;
            }
        }
    }
}
