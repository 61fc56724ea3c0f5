/*
 * Shows the embedded C_Demontaz control in a modal dialog. PopUp loads the record for the given id
 * into the control, may switch off its disassembly group based on licence settings, and then shows
 * the form. The control's ZwrocOK and ZwrocAbort events, wired in InitializeComponent, set
 * DialogResult, which ends the dialog with that result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using adLicencja;
using static Produkcja.Ustawienia;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public class F_Demontaz : Form
    {
        private C_Demontaz c_Demontaz1;
        private IContainer components = null;

        public F_Demontaz()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(int id_montazu)
        {
            // The using block disposes the form after ShowDialog returns, because a modal form is
            // not disposed when it closes.
            using (var o = new F_Demontaz())
            {
                // If loading fails, the form is never shown and Abort is returned.
                if (!o.c_Demontaz1.WczytajDemontaz(id_montazu)) return DialogResult.Abort;

                // Disabled only when the assembler licence is held and disassembly is switched
                // off; without that licence the section stays enabled.
                if (Handler.Licencje[RodzajPosiadanejLicencji.Montazysta])
                    if (!Handler.ParametryMontazysta.Demontaze)
                        o.c_Demontaz1.grupa_demontaz.Enabled = false;

                // Returns OK or Abort when the control raises its events, or Cancel if the user
                // closes the window.
                return o.ShowDialog();
            }
        }

        private void c_Demontaz1_ZwrocAbort(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, so ShowDialog returns this value.
            DialogResult = DialogResult.Abort;
        }

        private void c_Demontaz1_ZwrocOK(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(F_Demontaz));
            this.c_Demontaz1 = new C_Demontaz();
            this.SuspendLayout();
            // 
            // c_Demontaz1
            // 
            this.c_Demontaz1.Dock = DockStyle.Fill;
            this.c_Demontaz1.Location = new Point(0, 0);
            this.c_Demontaz1.Name = "c_Demontaz1";
            this.c_Demontaz1.Size = new Size(884, 436);
            this.c_Demontaz1.TabIndex = 0;
            this.c_Demontaz1.ZwrocOK += new EventHandler(this.c_Demontaz1_ZwrocOK);
            this.c_Demontaz1.ZwrocAbort += new EventHandler(this.c_Demontaz1_ZwrocAbort);
            // 
            // F_Demontaz
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(884, 436);
            this.Controls.Add(this.c_Demontaz1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "F_Demontaz";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Montaż";
            this.ResumeLayout(false);
        }
    }
}
