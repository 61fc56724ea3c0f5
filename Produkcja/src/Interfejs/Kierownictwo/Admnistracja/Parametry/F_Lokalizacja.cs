/*
 * Edits the symbol and name of one Lokalizacja in a fixed-size modal form. PopUp either builds a
 * new, unsaved Lokalizacja or loads the one with the given id into the form's field. It copies the
 * symbol and name into the two editors and shows the form. The Zapisz click checks both editors,
 * writes them back into that same object and saves it through Program.BazaProdukcji. Only a
 * successful save sets DialogResult to OK, which closes the form, so a caller of PopUp sees OK
 * only after a write.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Produkcja.Properties;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public class F_Lokalizacja : Form
    {
        /// <summary>
        /// The object is shared by PopUp, which fills it, and f_zapisz_Click, which changes and
        /// saves it.
        /// </summary>
        adBazaProdukcja.Encje.Lokalizacja lokalizacja;

        #region konstruktor
        public F_Lokalizacja()
        {
            // Double buffering is switched on before the controls are created.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();
        }
        #endregion

        #region Pop-Up
        /// <summary>
        /// An id of 0, the default, means a new location; any other value is loaded.
        /// </summary>
        public static DialogResult PopUp(int id_lokalizacji = 0)
        {
            using (F_Lokalizacja f = new F_Lokalizacja())
            {
                if (id_lokalizacji == 0)
                {
                    // A new location starts with Id 0, empty texts and an empty Hale list, so the
                    // editors open blank.
                    f.lokalizacja = new adBazaProdukcja.Encje.Lokalizacja(Program.BazaProdukcji, Program.BazaMagazyn,Program.BazaKadry,null)
                    {
                        Id = 0,
                        Hale = new List<adBazaProdukcja.Encje.Hala>(),
                        Nazwa = "",
                        Symbol = ""
                    };
                }
                else
                {
                    // The out target is the form's own field, so the object loaded here is the one
                    // that Zapisz later modifies and saves.
                    adBazaProdukcja.Encje.Lokalizacja.Wczytaj
                    (
                        out f.lokalizacja,
                        Program.BazaProdukcji,
                        Program.BazaMagazyn,
                        Program.BazaKadry,
                        id_lokalizacji,
                        false
                    );
                }

                // The editors are filled after the object is chosen and before the form is shown,
                // in both the new and the loaded case.
                f.f_symbol.Value = f.lokalizacja.Symbol;
                f.f_nazwa.Value = f.lokalizacja.Nazwa;

                // The result is OK only if Zapisz succeeded. Closing the window any other way
                // gives the form's default Cancel result.
                return f.ShowDialog();
            }
        }
        #endregion

        #region zamykamy edytor
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // Both fields are checked before returning, so each empty field gets its own message
            // box and error mark in one click.
            bool ok = true;

            // A symbol made only of spaces counts as empty.
            if (f_symbol.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy uzupełnić symbol lokalizacji", "Brak symbolu", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                f_symbol.Error = true;
                ok = false;
            }
            else
                f_symbol.Error = false;

            if (f_nazwa.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać nazwę lokalizacji", "Brak nazwy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                f_nazwa.Error = true;
                ok = false;
            }
            else
                f_nazwa.Error = false;

            // On a validation failure nothing is copied into the object.
            if (!ok)
                return;

            // The values are stored as typed, without trimming. For example, " A1 " passes the
            // check and is saved with its spaces.
            lokalizacja.Symbol = f_symbol.Value;
            lokalizacja.Nazwa = f_nazwa.Value;

            // If the save fails, the form stays open and the edited values remain in the object,
            // so another click retries the save.
            if (lokalizacja.Zapisz(Program.BazaProdukcji, false))
            {
                MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult on a modal form closes it and becomes the return value of
                // ShowDialog in PopUp.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            
        }
        #endregion
        #region elementy kontrolne edytora
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container, if one exists, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Lokalizacja));
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            f_naglowek = new adKontrolki.adGrupa();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            f_symbol = new adKontrolki.Layout.adPoleText2();
            f_nazwa = new adKontrolki.Layout.adPoleText2();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)f_naglowek).BeginInit();
            f_naglowek.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)f_symbol.ValueControl.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)f_nazwa.ValueControl.Properties).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            tableLayoutPanel3.Controls.Add(f_zapisz, 1, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 309);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(928, 49);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_zapisz.Appearance.Options.UseFont = true;
            f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            f_zapisz.Image = Resources.save_icon;
            f_zapisz.Location = new System.Drawing.Point(701, 3);
            f_zapisz.Name = "f_zapisz";
            f_zapisz.Size = new System.Drawing.Size(224, 43);
            f_zapisz.TabIndex = 0;
            f_zapisz.Text = "&Zapisz";
            f_zapisz.Click += f_zapisz_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel1.Controls.Add(f_naglowek, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            tableLayoutPanel1.Size = new System.Drawing.Size(934, 361);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // f_naglowek
            // 
            f_naglowek.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            f_naglowek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_naglowek.Appearance.Options.UseBackColor = true;
            f_naglowek.Appearance.Options.UseFont = true;
            f_naglowek.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            f_naglowek.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            f_naglowek.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_naglowek.AppearanceCaption.Options.UseBackColor = true;
            f_naglowek.AppearanceCaption.Options.UseFont = true;
            f_naglowek.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            f_naglowek.Controls.Add(tableLayoutPanel2);
            f_naglowek.Cursor = Cursors.Arrow;
            f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            f_naglowek.HasloWiki = "";
            f_naglowek.Location = new System.Drawing.Point(3, 3);
            f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            f_naglowek.Name = "f_naglowek";
            f_naglowek.Size = new System.Drawing.Size(928, 300);
            f_naglowek.TabIndex = 0;
            f_naglowek.Text = "Lokalizacja";
            f_naglowek.Zwiniety = false;
            f_naglowek.ZwinOdwrotneIkony = false;
            f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(f_symbol, 0, 0);
            tableLayoutPanel2.Controls.Add(f_nazwa, 0, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(924, 274);
            tableLayoutPanel2.TabIndex = 17;
            // 
            // f_symbol
            // 
            f_symbol.BackColor = System.Drawing.Color.WhiteSmoke;
            f_symbol.Caption = "Symbol:";
            f_symbol.CaptionWidth = 150F;
            f_symbol.Dock = DockStyle.Fill;
            f_symbol.Error = false;
            f_symbol.LinkMode = false;
            f_symbol.Location = new System.Drawing.Point(1, 1);
            f_symbol.Margin = new Padding(0);
            f_symbol.Name = "f_symbol";
            f_symbol.OddRow = false;
            f_symbol.ReadOnly = false;
            f_symbol.Size = new System.Drawing.Size(922, 25);
            f_symbol.TabIndex = 0;
            f_symbol.TextBack = "";
            f_symbol.TylkoCyfry = false;
            f_symbol.Value = "";
            f_symbol.ValueControl.Cursor = Cursors.IBeam;
            f_symbol.ValueControl.Dock = DockStyle.Fill;
            f_symbol.ValueControl.EditValue = "";
            f_symbol.ValueControl.Error = false;
            f_symbol.ValueControl.LinkMode = false;
            f_symbol.ValueControl.Location = new System.Drawing.Point(152, 2);
            f_symbol.ValueControl.Margin = new Padding(1);
            f_symbol.ValueControl.Name = "adText21";
            f_symbol.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            f_symbol.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            f_symbol.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            f_symbol.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            f_symbol.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            f_symbol.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            f_symbol.ValueControl.Properties.Appearance.Options.UseFont = true;
            f_symbol.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            f_symbol.ValueControl.Properties.AutoHeight = false;
            f_symbol.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            f_symbol.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            f_symbol.ValueControl.Size = new System.Drawing.Size(768, 21);
            f_symbol.ValueControl.TabIndex = 2;
            f_symbol.ValueControl.TextBack = "";
            // 
            // f_nazwa
            // 
            f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            f_nazwa.Caption = "Nazwa:";
            f_nazwa.CaptionWidth = 150F;
            f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            f_nazwa.Error = false;
            f_nazwa.LinkMode = false;
            f_nazwa.Location = new System.Drawing.Point(1, 27);
            f_nazwa.Margin = new Padding(0);
            f_nazwa.Name = "f_nazwa";
            f_nazwa.OddRow = true;
            f_nazwa.ReadOnly = false;
            f_nazwa.Size = new System.Drawing.Size(922, 25);
            f_nazwa.TabIndex = 1;
            f_nazwa.TextBack = "";
            f_nazwa.TylkoCyfry = false;
            f_nazwa.Value = "";
            f_nazwa.ValueControl.Cursor = Cursors.IBeam;
            f_nazwa.ValueControl.Dock = DockStyle.Fill;
            f_nazwa.ValueControl.EditValue = "";
            f_nazwa.ValueControl.Error = false;
            f_nazwa.ValueControl.LinkMode = false;
            f_nazwa.ValueControl.Location = new System.Drawing.Point(152, 2);
            f_nazwa.ValueControl.Margin = new Padding(1);
            f_nazwa.ValueControl.Name = "adText21";
            f_nazwa.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            f_nazwa.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            f_nazwa.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            f_nazwa.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
            f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            f_nazwa.ValueControl.Properties.AutoHeight = false;
            f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            f_nazwa.ValueControl.Size = new System.Drawing.Size(768, 21);
            f_nazwa.ValueControl.TabIndex = 2;
            f_nazwa.ValueControl.TextBack = "";
            // 
            // F_Lokalizacja
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(934, 361);
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(950, 400);
            MinimumSize = new System.Drawing.Size(950, 400);
            Name = "F_Lokalizacja";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lokalizacja";
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)f_naglowek).EndInit();
            f_naglowek.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)f_symbol.ValueControl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)f_nazwa.ValueControl.Properties).EndInit();
            ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa f_naglowek;
        private TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_symbol;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        #endregion

    }
}
