/*
 * Declares the fields and controls of a form and, in the constructor, hooks the row-style event of
 * the employee lookup grid in f_pracownik2. While that grid draws a row, View_RowCellStyle
 * compares the product features of the Przydział held in f_przydzial.Tag with the areas set for
 * that row's employee on the current date. Rows whose employee has a matching Zalecany area turn
 * light green, and rows with a matching Niezalecany area turn pink. Every other row keeps its
 * default look.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki.Layout;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowePrzydzialy : System.Windows.Forms.Form
    {
       
        public adBazaProdukcja.Encje.Przydział[] ValuePrzydzialy { get; set; }
        /// <summary>
        /// Each entry pairs an order position with its assignment through adWspolne.Tuple2.
        /// </summary>
        List<adWspolne.Tuple2<adBazaProdukcja.Encje.PozycjaZlecenia, adBazaProdukcja.Encje.Przydział>> przydzialy;

        GeneratorBloczkow generatorBloczkow;
        adBazaProdukcja.Encje.FlagaWlasna[] flagi;
        adBazaProdukcja.Encje.Stanowisko[] stanowiska;
        adBazaProdukcja.Encje.ParaStanowisk[] pary;

        private bool editWgore;

        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private System.Windows.Forms.Timer timer_1s;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa f_przydzial;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.BindingSource pracownikDoWyboruBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.Layout.adPoleText2 f_symbol;
        private adKontrolki.Layout.adPoleText2 f_norma;
        private adKontrolki.Layout.adPoleText2 f_szykowanie;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleText2 f_wariant;
        private adKontrolki.Layout.adPoleText2 f_szprzatanie;
        private adKontrolki.Layout.adPoleNumeric f_ilosc;
        private adKontrolki.Layout.adPoleText2 f_hala;
        private adKontrolki.Layout.adPoleText2 f_magazynierzy;
        private adKontrolki.Layout.adPoleText2 f_rodzaj;
        private adKontrolki.Layout.adPoleText2 f_start;
        private adKontrolki.Layout.adPoleText2 f_praca;
        private adKontrolki.Layout.adPoleText2 f_stop;
        private adKontrolki.Layout.adPoleText2 f_dodatkoweUwagi;
        private adKontrolki.Layout.adPoleCheckBox f_uwolniony;
        private adKontrolki.Layout.adPoleCheckBox f_akordowy;
        private adKontrolki.Layout.adPoleText2 f_uwaga;
        private adKontrolki.Layout.adPoleList f_flaga;
        private adKontrolki.Layout.adPoleText2 f_uwagaFlagi;
        private Produkcja.Interfejs.Kontrolki.adDoubleGridView f_pozycja;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.GridScheme.adFiltr f_ustawWszedzie;
        private adKontrolki.GridScheme.adLinkLabel f_podpowiedzPracownika;
        private adKontrolki.GridScheme.adLinkLabel f_podpowiedzWolnego;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private adKontrolki.Layout.adPoleGridLookUp f_pracownik2;
        private adKontrolki.GridScheme.adLinkLabel f_usunZListy;
        public System.Windows.Forms.ComboBox f_gdzie;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewButtonColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewButtonColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;

           
        public F_NowePrzydzialy()
        {
            // Double buffering is switched on before the controls are built so the form paints
            // off-screen, which reduces flicker when it redraws.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();

            // This must come after InitializeComponent, because f_pracownik2 is created there and
            // would still be null before it. Once subscribed, every cell the lookup grid draws
            // passes through View_RowCellStyle.
            f_pracownik2.ValueControl.Properties.View.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(View_RowCellStyle);
        }

        /// <summary>
        /// Runs once per cell being drawn, so a whole row gets the same colour. A row is coloured
        /// only when it is a PracownikDoWyboru with a _Stanowisko, a Pracownik and a non-null
        /// f_przydzial.Tag.
        /// </summary>
        private void View_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // A null or differently typed row fails the is test and keeps the default appearance.
            if (f_pracownik2.ValueControl.Properties.View.GetRow(e.RowHandle) is PracownikDoWyboru)
            {
                PracownikDoWyboru pdw = (PracownikDoWyboru)f_pracownik2.ValueControl.Properties.View.GetRow(e.RowHandle);
                // Rows with no _Stanowisko are not coloured.
                if (pdw._Stanowisko != null)
                {
                    // f_przydzial.Tag must be null or a Przydział, since it is cast directly. The
                    // Count counts the product features whose CechaTowaru_Id appears among the
                    // area ids returned for DateTime.Now, and a count above zero means at least
                    // one overlap. ObszaryNaDzien sits inside the lambda, so it is called again
                    // for each feature tested.
                    if (pdw._Stanowisko.Pracownik != null && f_przydzial.Tag != null && ((Przydział)f_przydzial.Tag).PozycjaZlecenia.TowarGT.Cechy.Count(c => (pdw._Stanowisko.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Zalecany).Select(z => z.CechaTowaru_Id)).Contains(c.CechaTowaru_Id)) > 0)
                    {
                        // Setting both BackColor and BackColor2 to the same colour makes a
                        // gradient fill come out as one flat colour.
                        e.Appearance.BackColor = Color.LightGreen;
                        e.Appearance.BackColor2 = Color.LightGreen;
                    }
                    // This check runs after the green one, so pink wins when both match. For
                    // example, with product features {A, B}, Zalecany areas holding B and
                    // Niezalecany areas holding A, the row is first set to green and then to pink.
                    if (pdw._Stanowisko.Pracownik != null && f_przydzial.Tag != null && ((Przydział)f_przydzial.Tag).PozycjaZlecenia.TowarGT.Cechy.Count(c => (pdw._Stanowisko.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Niezalecany).Select(z => z.CechaTowaru_Id)).Contains(c.CechaTowaru_Id)) > 0)
                    {
                        e.Appearance.BackColor = Color.Pink;
                        e.Appearance.BackColor2 = Color.Pink;
                    }
                }
            }
        }
    }
}
