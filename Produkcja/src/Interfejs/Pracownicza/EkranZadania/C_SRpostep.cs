/*
 * Designer half of the control: a two-row table whose first row holds the start, elapsed,
 * remaining and planned-end labels at 25/20/20/35 percent width, and whose second row, fixed at 26
 * pixels, holds the progress bar spanning all four columns.
 */
namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    partial class C_SRpostep
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_czas_przepracowano = new DevExpress.XtraEditors.LabelControl();
            this.f_czas_start = new DevExpress.XtraEditors.LabelControl();
            this.f_czas_stop = new DevExpress.XtraEditors.LabelControl();
            this.f_czas_pozostalo = new DevExpress.XtraEditors.LabelControl();
            this.f_czasPasek = new Produkcja.Interfejs.Kontrolki.adCzasPasekPracownika();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel4.Controls.Add(this.f_czas_przepracowano, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_czas_start, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_czas_stop, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_czas_pozostalo, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_czasPasek, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1103, 46);
            this.tableLayoutPanel4.TabIndex = 43;
            // 
            // f_czas_przepracowano
            // 
            this.f_czas_przepracowano.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czas_przepracowano.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.f_czas_przepracowano.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.f_czas_przepracowano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas_przepracowano.Location = new System.Drawing.Point(278, 0);
            this.f_czas_przepracowano.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.f_czas_przepracowano.Name = "f_czas_przepracowano";
            this.f_czas_przepracowano.Size = new System.Drawing.Size(214, 19);
            this.f_czas_przepracowano.TabIndex = 44;
            this.f_czas_przepracowano.Tag = "";
            this.f_czas_przepracowano.Text = "Minęło: -";
            //
            // f_czas_start
            //
            this.f_czas_start.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czas_start.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.f_czas_start.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.f_czas_start.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas_start.Location = new System.Drawing.Point(3, 0);
            this.f_czas_start.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.f_czas_start.Name = "f_czas_start";
            this.f_czas_start.Size = new System.Drawing.Size(269, 19);
            this.f_czas_start.TabIndex = 42;
            this.f_czas_start.Tag = "";
            this.f_czas_start.Text = "Start: -";
            // 
            // f_czas_stop
            // 
            this.f_czas_stop.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czas_stop.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.f_czas_stop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.f_czas_stop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas_stop.Location = new System.Drawing.Point(718, 0);
            this.f_czas_stop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.f_czas_stop.Name = "f_czas_stop";
            this.f_czas_stop.Size = new System.Drawing.Size(382, 20);
            this.f_czas_stop.TabIndex = 42;
            this.f_czas_stop.Text = "Planowany koniec: -";
            // 
            // f_czas_pozostalo
            // 
            this.f_czas_pozostalo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czas_pozostalo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.f_czas_pozostalo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.f_czas_pozostalo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas_pozostalo.Location = new System.Drawing.Point(498, 0);
            this.f_czas_pozostalo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.f_czas_pozostalo.Name = "f_czas_pozostalo";
            this.f_czas_pozostalo.Size = new System.Drawing.Size(214, 19);
            this.f_czas_pozostalo.TabIndex = 42;
            this.f_czas_pozostalo.Text = "Pozostało: -";
            // 
            // f_czasPasek
            //
            this.tableLayoutPanel4.SetColumnSpan(this.f_czasPasek, 4);
            this.f_czasPasek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasPasek.Location = new System.Drawing.Point(0, 20);
            this.f_czasPasek.Margin = new System.Windows.Forms.Padding(0);
            this.f_czasPasek.NaCzerwono = false;
            this.f_czasPasek.Name = "f_czasPasek";
            this.f_czasPasek.Size = new System.Drawing.Size(1103, 26);
            this.f_czasPasek.TabIndex = 43;
            // 
            // C_SRpostep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "C_SRpostep";
            this.Size = new System.Drawing.Size(1103, 46);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl f_czas_start;
        /// <summary>
        /// Its Tag holds when the planned end was last computed, read and written by the
        /// time-refresh code.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl f_czas_stop;
        private DevExpress.XtraEditors.LabelControl f_czas_pozostalo;
        private Kontrolki.adCzasPasekPracownika f_czasPasek;
        private DevExpress.XtraEditors.LabelControl f_czas_przepracowano;
    }
}
