/*
 * Modal editor for one field definition in the set of custom fields kept for each object type.
 * PopUp loads that set, or starts an empty unsaved one if nothing loads. It then either picks the
 * existing field with the requested index or builds a new field on the first free index and the
 * last order position, and fills the controls from it. The save handler validates the input,
 * writes the controls back into that field, appends the field to the set when it is new, and saves
 * the whole set; OK comes only from a successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Definicja jednego pola własnego typu obiektu: nazwa, opis, rodzaj, format, widoczność i aktywność.
    /// Nowe pole dostaje pierwszy wolny indeks (najwyżej PolaWlasne.IloscPol) i ostatnią kolejność.
    /// </summary>
    public partial class F_PoleWlasne : Form
    {
        private PolaWlasne pola;
        private PoleWlasne pole;

        public F_PoleWlasne()
        {
            InitializeComponent();
            // NONE is left out of the list, so any kind the user selects is a real one; the save
            // check treats no selection as a missing kind.
            f_rodzaj.Items.AddRange(Enum.GetValues(typeof(RodzajPola)).Cast<object>().Where(r => (RodzajPola)r != RodzajPola.NONE).ToArray());
            f_widocznosc.Items.AddRange(Enum.GetValues(typeof(WidocznoscPola)).Cast<object>().ToArray());
        }

        /// <param name="index">indeks edytowanego pola; null dodaje nowe pole</param>
        /// <param name="wlasciciel">okno, nad którym pokazać edycję (może być null)</param>
        /// <param name="naglowek">tytuł okna; null daje tytuł domyślny</param>
        public static DialogResult PopUp(TypObiektuEncji typ, int? index, IWin32Window wlasciciel, string naglowek = null)
        {
            using (F_PoleWlasne f = new F_PoleWlasne())
            {
                // A failed load and a null result are handled the same way: a new set with Id 0
                // and no fields is used, so saving the first field of a type also creates the set.
                if (!PolaWlasne.Wczytaj_WgTypObiekt(out f.pola, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, typ) || f.pola == null)
                    f.pola = new PolaWlasne(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, TypObiektu = typ, Pola = new PoleWlasne[0] };
                if (f.pola.Pola == null) f.pola.Pola = new PoleWlasne[0];

                if (index.HasValue)
                {
                    f.pole = f.pola.Pola.FirstOrDefault(p => p.Index == index.Value);
                    // An unknown index returns Abort without showing the form.
                    if (f.pole == null) return DialogResult.Abort;
                }
                else
                {
                    // The range starts at 1, so FirstOrDefault's default 0 means every index up to
                    // IloscPol is taken. For example, with indices 1, 2 and 4 in use, wolny is 3.
                    int wolny = Enumerable.Range(1, PolaWlasne.IloscPol).FirstOrDefault(i => !f.pola.Pola.Any(p => p.Index == i));
                    if (wolny == 0)
                    {
                        MessageBox.Show("Osiągnięto największą liczbę pól własnych (" + PolaWlasne.IloscPol + ").", "Pola własne", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return DialogResult.Cancel;
                    }
                    // Kolejnosc goes after the highest existing order and ignores gaps: orders 1,
                    // 2 and 5 give 6. An empty set starts at 1.
                    f.pole = new PoleWlasne
                    {
                        Index = wolny,
                        Aktywne = true,
                        Nazwa = "",
                        Opis = "",
                        Format = "",
                        Rodzaj = RodzajPola.Tekst,
                        Widocznosc = WidocznoscPola.Wszedzie,
                        Kolejnosc = f.pola.Pola.Length == 0 ? 1 : f.pola.Pola.Max(p => p.Kolejnosc) + 1
                    };
                }

                f.Text = naglowek ?? ("Pole własne: " + typ);
                f.f_nazwa.Text = f.pole.Nazwa;
                f.f_opis.Text = f.pole.Opis;
                f.f_format.Text = f.pole.Format;
                f.f_rodzaj.SelectedItem = f.pole.Rodzaj;
                f.f_widocznosc.SelectedItem = f.pole.Widocznosc;
                f.f_aktywne.Checked = f.pole.Aktywne;
                return f.ShowDialog(wlasciciel);
            }
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            if (f_nazwa.Text.Trim() == "" || f_rodzaj.SelectedItem == null)
            {
                MessageBox.Show("Podaj nazwę i rodzaj pola.", "Pole własne", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            pole.Nazwa = f_nazwa.Text.Trim();
            pole.Opis = f_opis.Text;
            pole.Format = f_format.Text;
            pole.Rodzaj = (RodzajPola)f_rodzaj.SelectedItem;
            pole.Widocznosc = f_widocznosc.SelectedItem == null ? WidocznoscPola.Wszedzie : (WidocznoscPola)f_widocznosc.SelectedItem;
            pole.Aktywne = f_aktywne.Checked;
            // An edited field was taken from pola.Pola itself, so it is already in the array; only
            // a new field is appended, by building a fresh array.
            if (!pola.Pola.Contains(pole)) pola.Pola = pola.Pola.Concat(new[] { pole }).ToArray();

            if (pola.Zapisz(Program.BazaProdukcji, true))
            {
                // This runs only after a successful save. When the save fails, DialogResult stays
                // unset and the form stays open with the edits.
                Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pola.TypObiektu);
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show("Błąd zapisu pola własnego", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
