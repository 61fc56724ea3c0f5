
/*
 * Sets up the measurement, assembly and rejects tabs, then resumes layout and ends initialization
 * for the whole form's controls.
 */
namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_PodgladProdukcji
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_PodgladProdukcji));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.xtraTabPage14.Text = "Pomiary";
            //
            // adGrupa6
            //
            this.adGrupa6.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa6.Appearance.Options.UseBackColor = true;
            this.adGrupa6.Appearance.Options.UseFont = true;
            this.adGrupa6.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa6.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa6.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa6.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa6.AppearanceCaption.Options.UseFont = true;
            this.adGrupa6.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa6.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa6.Controls.Add(this.f_pomiary);
            this.adGrupa6.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa6.HasloWiki = "";
            this.adGrupa6.Location = new System.Drawing.Point(0, 0);
            this.adGrupa6.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa6.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa6.Name = "adGrupa6";
            this.adGrupa6.Size = new System.Drawing.Size(1248, 291);
            this.adGrupa6.TabIndex = 1;
            this.adGrupa6.Text = "Pomiary";
            this.adGrupa6.Zwiniety = false;
            this.adGrupa6.ZwinOdwrotneIkony = false;
            this.adGrupa6.ZwinRozwin = false;
            // 
            // f_pomiary
            //
            serializableAppearanceObject1.Image = global::Produkcja.Properties.Resources._1398397999_group;
            serializableAppearanceObject1.Options.UseImage = true;
            this.f_pomiary.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Dodaj", -1, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, serializableAppearanceObject1, "Dodaj", null, null, true),
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usuń", -1, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, serializableAppearanceObject2, "Usuń", null, null, true)});
            this.f_pomiary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pomiary.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.f_pomiary.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.f_pomiary.Location = new System.Drawing.Point(2, 24);
            this.f_pomiary.Margin = new System.Windows.Forms.Padding(0);
            this.f_pomiary.Name = "f_pomiary";
            this.f_pomiary.Size = new System.Drawing.Size(1244, 265);
            this.f_pomiary.TabIndex = 0;
            this.f_pomiary.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.f_pomiary_CustomHeaderButtonClick);
            //
            // xtraTabControl1
            //
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1264, 681);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            //
            // xtraTabPage1
            //
            this.xtraTabPage1.Controls.Add(this.groupControl3);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_AkceptacjaProdukcjiMD1;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1258, 641);
            this.xtraTabPage1.Text = "Wynik produkcji";
            //
            // xtraTabPage2
            //
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel8);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_MontazowniaMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1258, 641);
            this.xtraTabPage2.Text = "Montaż";
            //
            // tableLayoutPanel8
            //
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.c_Demontaz1, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(1258, 641);
            this.tableLayoutPanel8.TabIndex = 1;
            //
            // tableLayoutPanel9
            //
            this.tableLayoutPanel9.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.ColumnCount = 5;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel9.Controls.Add(this.simpleButton1, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.f_zmontuj, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.f_odakceptuj, 3, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 594);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(1252, 44);
            this.tableLayoutPanel9.TabIndex = 3;
            //
            // simpleButton1
            //
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Image = global::Produkcja.Properties.Resources.add_link;
            this.simpleButton1.Location = new System.Drawing.Point(335, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(224, 38);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "&Podłącz montaż";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            //
            // f_zmontuj
            //
            this.f_zmontuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zmontuj.Appearance.Options.UseFont = true;
            this.f_zmontuj.Enabled = false;
            this.f_zmontuj.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_zmontuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_zmontuj.Location = new System.Drawing.Point(1025, 3);
            this.f_zmontuj.Name = "f_zmontuj";
            this.f_zmontuj.Size = new System.Drawing.Size(224, 38);
            this.f_zmontuj.TabIndex = 3;
            this.f_zmontuj.Text = "&Zmontuj manualnie";
            this.f_zmontuj.Visible = false;
            this.f_zmontuj.Click += new System.EventHandler(this.f_zmontuj_Click);
            //
            // f_odakceptuj
            //
            this.f_odakceptuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_odakceptuj.Appearance.Options.UseFont = true;
            this.f_odakceptuj.Enabled = false;
            this.f_odakceptuj.Image = global::Produkcja.Properties.Resources.buzz32;
            this.f_odakceptuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_odakceptuj.Location = new System.Drawing.Point(795, 3);
            this.f_odakceptuj.Name = "f_odakceptuj";
            this.f_odakceptuj.Size = new System.Drawing.Size(224, 38);
            this.f_odakceptuj.TabIndex = 3;
            this.f_odakceptuj.Text = "&Wycofaj akceptację";
            this.f_odakceptuj.Visible = false;
            this.f_odakceptuj.Click += new System.EventHandler(this.f_odakceptuj_Click);
            //
            // c_Demontaz1
            //
            this.c_Demontaz1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_Demontaz1.Location = new System.Drawing.Point(0, 0);
            this.c_Demontaz1.Margin = new System.Windows.Forms.Padding(0);
            this.c_Demontaz1.Name = "c_Demontaz1";
            this.c_Demontaz1.Size = new System.Drawing.Size(1258, 591);
            this.c_Demontaz1.TabIndex = 0;
            this.c_Demontaz1.ZwrocOK += new System.EventHandler(this.c_Demontaz1_ZwrocOK);
            this.c_Demontaz1.ZwrocAbort += new System.EventHandler(this.c_Demontaz1_ZwrocAbort);
            //
            // xtraTabPage3
            //
            this.xtraTabPage3.Controls.Add(this.f_podglad);
            this.xtraTabPage3.Image = global::Produkcja.Properties.Resources.M_ZaopatrzenieMD;
            this.xtraTabPage3.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(1258, 641);
            this.xtraTabPage3.Text = "Odrzuty";
            //
            // f_podglad
            //
            this.f_podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad.Location = new System.Drawing.Point(0, 0);
            this.f_podglad.MinimumSize = new System.Drawing.Size(20, 20);
            this.f_podglad.Name = "f_podglad";
            this.f_podglad.Size = new System.Drawing.Size(1258, 641);
            this.f_podglad.TabIndex = 2;
            //
            // f_przetwarzanie
            //
            this.f_przetwarzanie.Controls.Add(this.tableLayoutPanel6);
            this.f_przetwarzanie.Location = new System.Drawing.Point(1250, 100);
            this.f_przetwarzanie.Name = "f_przetwarzanie";
            this.f_przetwarzanie.Size = new System.Drawing.Size(513, 312);
            this.f_przetwarzanie.TabIndex = 42;
            this.f_przetwarzanie.Text = "Trwa przetwarzanie...";
            this.f_przetwarzanie.Visible = false;
            //
            // tableLayoutPanel6
            //
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Controls.Add(this.f_etap1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.f_etap2, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.f_etap3, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.f_etap4, 0, 4);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(2, 21);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(509, 289);
            this.tableLayoutPanel6.TabIndex = 0;
            //
            // f_etap1
            //
            this.f_etap1.AutoSize = true;
            this.f_etap1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.f_etap1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_etap1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_etap1.Location = new System.Drawing.Point(3, 87);
            this.f_etap1.Name = "f_etap1";
            this.f_etap1.Size = new System.Drawing.Size(503, 24);
            this.f_etap1.TabIndex = 0;
            this.f_etap1.Text = "Zapis zmian w produkcji";
            this.f_etap1.UseVisualStyleBackColor = false;
            //
            // f_etap2
            //
            this.f_etap2.AutoSize = true;
            this.f_etap2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.f_etap2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_etap2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_etap2.Location = new System.Drawing.Point(3, 117);
            this.f_etap2.Name = "f_etap2";
            this.f_etap2.Size = new System.Drawing.Size(503, 24);
            this.f_etap2.TabIndex = 0;
            this.f_etap2.Text = "Pobieranie danych kompletacji oraz stanów magazynowych";
            this.f_etap2.UseVisualStyleBackColor = false;
            //
            // f_etap3
            //
            this.f_etap3.AutoSize = true;
            this.f_etap3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.f_etap3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_etap3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_etap3.Location = new System.Drawing.Point(3, 147);
            this.f_etap3.Name = "f_etap3";
            this.f_etap3.Size = new System.Drawing.Size(503, 24);
            this.f_etap3.TabIndex = 0;
            this.f_etap3.Text = "Montowanie";
            this.f_etap3.UseVisualStyleBackColor = false;
            //
            // f_etap4
            //
            this.f_etap4.AutoSize = true;
            this.f_etap4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.f_etap4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_etap4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_etap4.Location = new System.Drawing.Point(3, 177);
            this.f_etap4.Name = "f_etap4";
            this.f_etap4.Size = new System.Drawing.Size(503, 24);
            this.f_etap4.TabIndex = 0;
            this.f_etap4.Text = "Tworzenie dokumentu elementów uszkodzonych";
            this.f_etap4.UseVisualStyleBackColor = false;
            //
            // F_PodgladProdukcji
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.f_przetwarzanie);
            this.Controls.Add(this.xtraTabControl1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_PodgladProdukcji";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wynik produkcji";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_PodgladProdukcji_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_status2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_modyfikowany2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_statusAWP2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataAkceptacji2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataModyfikacji2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagaAWP2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akceptujacy2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_modyfikujacy2.ValueControl.Properties)).EndInit();
            this.tableLayoutPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_zlecenie2.ValueControl.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_kompletow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kompletow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).EndInit();
            this.xtraTabControl3.ResumeLayout(false);
            this.xtraTabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_grupaSurowce)).EndInit();
            this.f_grupaSurowce.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_surowce)).EndInit();
            this.xtraTabPage12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_grupaWyroby)).EndInit();
            this.f_grupaWyroby.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_wyroby)).EndInit();
            this.xtraTabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_grupaOdrzuty)).EndInit();
            this.f_grupaOdrzuty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_odrzuty)).EndInit();
            this.xtraTabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_dodatkowe)).EndInit();
            this.xtraTabPage9.ResumeLayout(false);
            this.xtraTabPage11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).EndInit();
            this.adGrupa4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_koszty)).EndInit();
            this.xtraTabPage13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa5)).EndInit();
            this.adGrupa5.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.xtraTabPage10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraTabPage14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa6)).EndInit();
            this.adGrupa6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_pomiary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_przetwarzanie)).EndInit();
            this.f_przetwarzanie.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
