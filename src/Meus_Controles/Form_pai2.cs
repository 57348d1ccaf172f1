using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Formulário base das telas do ERP: uma faixa de título no topo (label_Controles) com o nome
    /// da tela, acima dos controles que cada tela acrescenta.
    /// </summary>
    public class Form_pai2 : Form
    {
        public Label label_Controles;

        public Form_pai2()
        {
            label_Controles = new Label();
            label_Controles.Name = "label_Controles";
            label_Controles.Dock = DockStyle.Top;
            label_Controles.Height = 28;
            label_Controles.TextAlign = ContentAlignment.MiddleLeft;
            label_Controles.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            label_Controles.ForeColor = Color.White;
            label_Controles.BackColor = Color.FromArgb(0, 64, 128);
            Controls.Add(label_Controles);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
        }

        bool redimensionando;

        /// <summary>
        /// Um Resize das telas que muda o próprio tamanho (Re_02_00_Resize) não dispara outro
        /// dentro dele: o Mono, com a janela maximizada, o repetiria sem fim.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (redimensionando)
                return;
            redimensionando = true;
            try
            {
                base.OnResize(e);
            }
            finally
            {
                redimensionando = false;
            }
        }
    }
}
