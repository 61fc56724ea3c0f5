/*
 * Finishes the F_Paleta designer setup for the expense grid, save button and hidden copy/paste
 * links, then resumes layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Linq.Expressions;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_Paleta : Form
    {
        /// <summary>
        /// EndInit and ResumeLayout calls close earlier BeginInit and SuspendLayout pairs.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Paleta));
            this.f_rozchody.GridView.OptionsSelection.MultiSelect = true;
            this.f_rozchody.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.f_rozchody.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.f_rozchody.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.f_rozchody.GridView.OptionsView.ShowFooter = true;
            this.f_rozchody.GridView.OptionsView.ShowGroupPanel = false;
            this.f_rozchody.GridView.PaintStyleName = "Skin";
            this.f_rozchody.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.f_rozchody_GridView_RowCellClick);
            this.f_rozchody.HasloWiki = null;
            this.f_rozchody.Licznik = true;
            this.f_rozchody.Location = new System.Drawing.Point(2, 24);
            this.f_rozchody.Name = "f_rozchody";
            this.f_rozchody.NapisFiltrów = "Rozchody";
            this.f_rozchody.Save.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_rozchody.Save.Grid = null;
            this.f_rozchody.Save.Location = new System.Drawing.Point(54, 0);
            this.f_rozchody.Save.Margin = new System.Windows.Forms.Padding(0);
            this.f_rozchody.Save.Name = "adSave1";
            this.f_rozchody.Save.Size = new System.Drawing.Size(23, 25);
            this.f_rozchody.Save.TabIndex = 16;
            this.f_rozchody.Save.Visible = false;
            this.f_rozchody.Size = new System.Drawing.Size(1037, 340);
            this.f_rozchody.SufixUkladu = "";
            this.f_rozchody.TabIndex = 0;
            this.f_rozchody.UkryjBelke = false;
            this.f_rozchody.ZamienFiltry = false;
            this.f_rozchody.ZapisFiltrow = false;
            this.f_rozchody.ZaladujListe += new System.EventHandler(this.f_rozchody_ZaladujListe);
            // 
            // tableLayoutPanel6
            //
            tableLayoutPanel6.ColumnCount = 3;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230));
            tableLayoutPanel6.Controls.Add(this.f_zapisz, 2, 0);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(3, 515);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tableLayoutPanel6.Size = new Size(1045, 44);
            tableLayoutPanel6.TabIndex = 2;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(818, 0);
            this.f_zapisz.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 41);
            this.f_zapisz.TabIndex = 5;
            this.f_zapisz.Text = "&Zapisz zmiany";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // f_copy
            //
            this.f_copy.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_copy.AutoSize = true;
            this.f_copy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_copy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_copy.Location = new System.Drawing.Point(467, 4);
            this.f_copy.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.f_copy.Name = "f_copy";
            this.f_copy.Size = new System.Drawing.Size(123, 16);
            this.f_copy.TabIndex = 2;
            this.f_copy.TabStop = true;
            this.f_copy.Text = "Skopiuj wartości pól";
            this.f_copy.Visible = false;
            this.f_copy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_copy_LinkClicked);
            // 
            // f_paste
            //
            this.f_paste.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_paste.AutoSize = true;
            this.f_paste.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_paste.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_paste.Location = new System.Drawing.Point(668, 4);
            this.f_paste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.f_paste.Name = "f_paste";
            this.f_paste.Size = new System.Drawing.Size(120, 16);
            this.f_paste.TabIndex = 2;
            this.f_paste.TabStop = true;
            this.f_paste.Text = "Wstaw wartości pól";
            this.f_paste.Visible = false;
            this.f_paste.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_paste_LinkClicked);
            // 
            // F_Paleta
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1055, 588);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Paleta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paleta";
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_numer.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataUtworzenia.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_raportujacy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_sposobPakowania.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodDostawy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).EndInit();
            this.adGrupa4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_wagaKosztu.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wagaKosztu.ValueDisabledControl.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_dataRozpoczecia2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasNormy2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wariantNormy2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pracownik2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stacjaRobocza.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kierownik2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataZakonczenia2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_procentNormy2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzajPrzygotowania2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagipracownika2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hala2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_brygadzista2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasPracy2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_premiaCzasowa2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akordowy2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazynierzy2.ValueControl.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_flaga.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_flagaUwaga.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zlecenie2.ValueControl.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa5)).EndInit();
            this.adGrupa5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_rozchody.GridView)).EndInit();
            tableLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
