// The quick-open box of the manager window, which F_Glowne.ProcessCmdKey opens:
// Ctrl+Space opens it empty, Ctrl+Alt+Space with the clipboard's text, to open the object a code names
// (an order "ZP ...", an allocation "ZP ...//", a norm "NP ...", a pallet, a product "TW ...", ...).
// Enter gives the typed text back in Result, Esc closes it with nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo
{
    public class F_Mnemonik : DevExpress.XtraEditors.XtraForm
    {
        private TextBox f_zapytanie;

        public string Result { get; private set; } = "";

        public F_Mnemonik()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the box modally; zeSchowka puts the clipboard's text in it first.
        /// </summary>
        public DialogResult ShowDialog(bool zeSchowka)
        {
            if (zeSchowka && Clipboard.ContainsText())
                f_zapytanie.Text = Clipboard.GetText().Trim();
            return ShowDialog();
        }

        private void InitializeComponent()
        {
            Label l1 = new Label { Text = "Otwórz (ZP, NP, PAL, SER, SN, TW, INF, +TW, *TW, +ZP, EAN, nr dokumentu):", Location = new Point(10, 8), AutoSize = true };
            f_zapytanie = new TextBox { Location = new Point(10, 28), Size = new Size(460, 26), Font = new Font("Tahoma", 12F) };
            f_zapytanie.KeyDown += new KeyEventHandler(f_zapytanie_KeyDown);
            ClientSize = new Size(480, 64);
            Controls.AddRange(new Control[] { l1, f_zapytanie });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "F_Mnemonik";
            Text = "Szybkie otwieranie";
        }

        private void f_zapytanie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Result = f_zapytanie.Text;
                DialogResult = DialogResult.OK;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                e.SuppressKeyPress = true;
            }
        }
    }
}
