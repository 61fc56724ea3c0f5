using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    // The schedule opens this window (on its timer when the user's reminder
    // date has passed, or from the "Pokaż rozbieżne terminy" button). It lists
    // the active production orders whose deadline differs from the realisation date of a customer
    // order (ZK) they are made for; "Przypomnij jutro" moves the user's reminder date
    // (ParametryIndywidualne.HarmonogramRozbiezneTerminy) to the next day.
    public partial class F_ZmienioneTerminy : Form
    {
        public F_ZmienioneTerminy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The orders and customer orders whose deadlines differ, in deadline order.
        /// </summary>
        public static List<Tuple<Zlecenie, IDokumentERP>> RozbiezneTerminy()
        {
            var wynik = new List<Tuple<Zlecenie, IDokumentERP>>();
            Zlecenie[] zlecenia;
            if (Zlecenie.Wczytaj_WgAktywneLubDoAkceptacji(out zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && zlecenia != null)
                foreach (Zlecenie z in zlecenia.OrderBy(z => z.Termin))
                {
                    List<ZlecenieDokument> zk;
                    if (z.Dokumenty == null || !z.Dokumenty.TryGetValue(TypDokumentuGT.ZK, out zk))
                        continue;
                    foreach (ZlecenieDokument d in zk)
                        if (d.DokumentGT != null && d.DokumentGT.TerminRealizacji != null && d.DokumentGT.TerminRealizacji.Value.Date != z.Termin.Date)
                            wynik.Add(Tuple.Create(z, d.DokumentGT));
                }
            return wynik;
        }

        /// <summary>
        /// Shows the differing deadlines. Opened by the user (naZadanie) it says so when there are
        /// none; opened by the schedule's timer it stays closed then.
        /// </summary>
        public static DialogResult PopUp(bool naZadanie)
        {
            var lista = RozbiezneTerminy();
            if (lista.Count == 0)
            {
                if (naZadanie)
                    MessageBox.Show("Terminy zleceń produkcyjnych zgadzają się z terminami zamówień klientów.", "Rozbieżne terminy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return DialogResult.None;
            }
            using (var f = new F_ZmienioneTerminy())
            {
                foreach (var r in lista)
                    f.f_terminy.Rows.Add(r.Item1.Nazwa, r.Item1.Termin.ToString("dd.MM.yyyy"), r.Item2.NrPelny, r.Item2.TerminRealizacji.Value.ToString("dd.MM.yyyy"),
                        r.Item1.Kontrahent != null && r.Item1.Kontrahent.AdresSiedziby != null ? r.Item1.Kontrahent.AdresSiedziby.Nazwa : "");
                return f.ShowDialog();
            }
        }

        private void f_przypomnijJutro_Click(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryIndywidualne.HarmonogramRozbiezneTerminy(Ustawienia.Handler.WybranyUżytkownik, Program.BazaProdukcji.CzasSerwera().Date.AddDays(1));
            DialogResult = DialogResult.OK;
        }

        private void f_zamknij_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
