// The start-up splash that Program shows through SplashScreenManager:
// a status line, the licence kind, the nexo Sfera progress bar and the
// "newer version" countdown with its setup button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs
{
    public class F_Uruchamianie : DevExpress.XtraSplashScreen.SplashScreen
    {
        /// <summary>
        /// Commands Program sends besides the plain status text (a null command).
        /// </summary>
        public enum UruchamianieTryb
        {
            Błąd = 1
        }

        private Label f_tytul;
        private Label f_wersja;
        private Label f_status;
        private Label f_licencja;
        private ProgressBar f_postep;
        private Button f_setup;
        private Button f_zamknij;

        public F_Uruchamianie()
        {
            InitializeComponent();
            f_wersja.Text = "Wersja " + Ustawienia.Handler.Wersja;
        }

        private void InitializeComponent()
        {
            f_tytul = new Label { Text = "Produkcja GT", Font = new Font("Tahoma", 20F, FontStyle.Bold), Location = new Point(20, 20), Size = new Size(420, 40) };
            f_wersja = new Label { Location = new Point(22, 62), Size = new Size(420, 20) };
            f_licencja = new Label { Location = new Point(22, 86), Size = new Size(420, 20) };
            f_status = new Label { Location = new Point(22, 120), Size = new Size(420, 40) };
            f_postep = new ProgressBar { Location = new Point(22, 166), Size = new Size(420, 14), Visible = false };
            f_setup = new Button { Text = "Aktualizuj teraz", Location = new Point(22, 188), Size = new Size(200, 28), Visible = false };
            f_setup.Click += new EventHandler(f_setup_Click);
            f_zamknij = new Button { Text = "Zamknij", Location = new Point(342, 188), Size = new Size(100, 28), Visible = false };
            f_zamknij.Click += new EventHandler(f_zamknij_Click);
            BackColor = Color.White;
            ClientSize = new Size(464, 230);
            Controls.AddRange(new Control[] { f_tytul, f_wersja, f_licencja, f_status, f_postep, f_setup, f_zamknij });
            Name = "F_Uruchamianie";
            Text = "Produkcja GT";
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            if (cmd == null)
            {
                f_status.ForeColor = Color.Black;
                f_status.Text = arg as string ?? "";
            }
            else if (cmd is UruchamianieTryb && (UruchamianieTryb)cmd == UruchamianieTryb.Błąd)
            {
                // Each error line is added below the ones before, and the splash can then be closed.
                f_status.Text = f_status.ForeColor == Color.Firebrick ? f_status.Text + Environment.NewLine + arg : arg as string;
                f_status.ForeColor = Color.Firebrick;
                f_status.Height = 60;
                f_zamknij.Visible = true;
            }
            else if (cmd is adLicencja.RodzajPosiadanejLicencji)
            {
                f_licencja.Text = "Licencja: " + cmd.ToString();
            }
            else if (cmd is Program.EnumBarNexo)
            {
                switch ((Program.EnumBarNexo)cmd)
                {
                    case Program.EnumBarNexo.Pokaz: f_postep.Value = 0; f_postep.Visible = true; break;
                    case Program.EnumBarNexo.Progres:
                        int[] p = arg as int[];
                        if (p != null && p.Length == 2 && p[1] > 0)
                        {
                            f_postep.Maximum = p[1];
                            f_postep.Value = Math.Min(p[0], p[1]);
                        }
                        break;
                    case Program.EnumBarNexo.Ukryj: f_postep.Visible = false; break;
                }
            }
            else if (cmd is Program.EnumBarSetup)
            {
                switch ((Program.EnumBarSetup)cmd)
                {
                    case Program.EnumBarSetup.Pokaz: f_setup.Visible = true; break;
                    case Program.EnumBarSetup.Progres:
                        string[] s = arg as string[];
                        if (s != null && s.Length == 2) f_setup.Text = "Aktualizuj do " + s[0] + " (" + s[1] + ")";
                        break;
                    case Program.EnumBarSetup.Ukryj: f_setup.Visible = false; break;
                }
            }
            Application.DoEvents();
        }

        private void f_setup_Click(object sender, EventArgs e)
        {
            Program.KliknietoSetup = true;
        }

        private void f_zamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
