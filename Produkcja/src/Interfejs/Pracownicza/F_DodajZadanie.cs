/*
 * Modal dialog for adding a production task: it shows the product, norm variant and station with
 * its worker, and asks for a quantity and remarks. PopUp fills the form from its arguments and
 * from the product's recent assignments, then blocks in ShowDialog. On OK it copies the quantity
 * and remarks into the Result properties. The station tile can replace ResultStanowisko with
 * another station and may first ask for an attestation, kept in Poswiadczajacy. Every tile action
 * fires from ItemClick in tablet mode and from ItemPress otherwise, so each tap acts only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using Produkcja.IndywidualneRozwiazania;
using Encje = adBazaProdukcja.Encje;


namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_DodajZadanie : Form
    {
        /// <summary>
        /// Held only to be exposed back to the caller; nothing in this form reads it.
        /// </summary>
        public C_Pracownik c_Pracownik { get; private set; }
        /// <summary>
        /// Starts as the value passed to PopUp and is filled by the attestation dialog only when it
        /// is still null, so the attestation is asked for at most once per dialog.
        /// </summary>
        public adBazaProdukcja.Encje.Uzytkownik Poswiadczajacy { get; private set; }

        /// <summary>
        /// Inputs from PopUp, kept so the station tile handler can re-check the same rules after
        /// the dialog is shown.
        /// </summary>
        Encje.Stanowisko stanowisko = null;
		Encje.Pracownik pracownik = null;
		Encje.NormaProdukcji norma = null;

		/// <summary>
		/// Valid only after the dialog returns OK; OK() sets both this and ResultUwagi.
		/// </summary>
		public decimal ResultIlosc { get; private set; }
        public string ResultUwagi { get; private set; }
        /// <summary>
        /// Starts as the station passed to PopUp and is replaced only when a station is picked in
        /// the selection dialog.
        /// </summary>
        public Encje.Stanowisko ResultStanowisko { get; private set; }
        public string ResultKodDostawy { get; set; }
        public F_DodajZadanie()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns Abort without showing the form if the recent assignments cannot be loaded;
        /// otherwise returns whatever ShowDialog returns.
        /// </summary>
        public DialogResult PopUp(C_Pracownik _c_Pracownik, Encje.Stanowisko _stanowisko, Encje.Pracownik _pracownik, Encje.NormaProdukcji _norma, Encje.Uzytkownik _poswiadczajacy, string _uwaga = "")
        {

            c_Pracownik = _c_Pracownik;

			stanowisko = _stanowisko;
            ResultStanowisko = _stanowisko;
			pracownik = _pracownik;
			norma = _norma;
            Poswiadczajacy = _poswiadczajacy;
            ResultKodDostawy = "";
            f_ile1.Visible = false;
            f_ile2.Visible = false;
            f_ile3.Visible = false;
            f_ile4.Visible = false;
            f_ile5.Visible = false;
            // The quick-pick tiles stay hidden on the Abort path; they are shown again only once
            // all five have values.
            if (!Encje.Przydział.Wczytaj_WgTwOstatnie25(out Encje.Przydział[] przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _norma.Id_Tw) || przydzialy == null)
            {
                DialogResult = DialogResult.Abort;
                return DialogResult;
            }
            // Distinct positive quantities, in the order the load returned them; the first one
            // becomes the initial quantity, and 1 is used when there are none.
            List<decimal> l = przydzialy.Where(p => p.Ilosc > 0).Select(p => p.Ilosc).Distinct().ToList();
            decimal ile = 1;
            if (l.Count >= 1) ile = l[0];
            // With at least five values, the first five are kept and shown in ascending order.
            if (l.Count >= 5)
            {
                l = l.Take(5).OrderBy(x => x).ToList();
            }
            else
            {
                // Pads with multiples of 50 (50 to 450) that are not already present. At most four
                // values exist here, so at most four of the nine candidates can collide, and the
                // list always reaches five. Example: {120, 50} skips 50, then adds 100, 150 and
                // 200, giving 50, 100, 120, 150, 200. An empty list gives 50 to 250.
                for (int i = 1; i < 10; i++)
                {
                    if (l.Where(x => x == (decimal)i * 50).Count() == 0) l.Add((decimal)i * 50);
                    if (l.Count >= 5)
                    {
                        l = l.Take(5).OrderBy(x => x).ToList();
                        break;
                    }
                }
            }
            // Each tile's Tag holds its decimal quantity; the ile handlers read it back when the
            // tile is chosen.
            f_ile1.Tag = l[0];
            f_ile2.Tag = l[1];
            f_ile3.Tag = l[2];
            f_ile4.Tag = l[3];
            f_ile5.Tag = l[4];
            f_ile1.Visible = true;
            f_ile2.Visible = true;
            f_ile3.Visible = true;
            f_ile4.Visible = true;
            f_ile5.Visible = true;
            // The unit is the base Jm when PrzelicznikJm is exactly 1; for any other factor it is
            // JmPrzelicznika.
            f_ile1.Text = string.Format("{0:# ##0.000}", ((decimal)f_ile1.Tag).NaDecimal()) + " " + (_norma.TowarGT.PrzelicznikJm == 1M ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika);
            f_ile2.Text = string.Format("{0:# ##0.000}", ((decimal)f_ile2.Tag).NaDecimal()) + " " + (_norma.TowarGT.PrzelicznikJm == 1M ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika);
            f_ile3.Text = string.Format("{0:# ##0.000}", ((decimal)f_ile3.Tag).NaDecimal()) + " " + (_norma.TowarGT.PrzelicznikJm == 1M ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika);
            f_ile4.Text = string.Format("{0:# ##0.000}", ((decimal)f_ile4.Tag).NaDecimal()) + " " + (_norma.TowarGT.PrzelicznikJm == 1M ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika);
            f_ile5.Text = string.Format("{0:# ##0.000}", ((decimal)f_ile5.Tag).NaDecimal()) + " " + (_norma.TowarGT.PrzelicznikJm == 1M ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika);

            f_ilosc.Value = ile;


            f_symbol.Value = norma.TowarGT.Symbol;
            f_nazwa.Value = norma.TowarGT.Nazwa;
            f_norma.Value = norma.WariantNumer + " - "  + norma.WariantNazwa;

            f_uwagi.Text = _uwaga;

            // Choosing another station is allowed when the station itself permits other stations,
            // with or without attestation. It is also allowed when the station uses Domyslnie, the
            // technologist setting is not NieMoze, and the norm permits other stations.
            // f_stanowisko_ItemClick repeats this same test, so the two must be changed together.
            if (stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.BezOgraniczenPlusInneStanowiska || stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.BezOgraniczenPlusPoswiadczenieInneStanowiska || ((stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.Domyslnie && Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk != Produkcja.UstawieniaProdukcja.ZPcStanowisk.NieMoze && norma.RejestracjaFaktow == Encje.RejestracjaFaktow.BezOgraniczenPlusInneStanowiska) || (stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.Domyslnie && Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk != Produkcja.UstawieniaProdukcja.ZPcStanowisk.NieMoze && norma.RejestracjaFaktow == Encje.RejestracjaFaktow.BezOgraniczenPlusPoswiadczenieInneStanowiska)))
            {
				f_stanowisko.Text = "<size=15>" + stanowisko.Nazwa + "</size><br><size=12>" + NazwaPracownika(pracownik) + "</size><br><br><size=10>(wybór stanowiska)</size>";
            }
			else
			{
				f_stanowisko.Text = "<size=15>" + stanowisko.Nazwa + "</size><br><size=12>" + NazwaPracownika(pracownik) + "</size>";
				// Disabling the tile stops any station change.
				f_stanowisko.Enabled = false;
			}

            // Extension hook that may adjust the form before it is shown.
            Rozwiazania.F_DodajZadanie_PrzedPokazaniemOkna(this);

            return ShowDialog();
        }

        /// <summary>
        /// Runs only in tablet mode; ItemPress covers the other mode.
        /// </summary>
        private void f_anuluj_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                adKontrolki.adKlawiaturaEkranowa.Ukryj();
                DialogResult = DialogResult.Cancel;
            }
        }

        private void f_anuluj_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // A press can reach this handler while the tile is disabled, so the Enabled check is
            // done here.
            if (!f_anuluj.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                adKontrolki.adKlawiaturaEkranowa.Ukryj();
                DialogResult = DialogResult.Cancel;
            }
        }

        private void f_ok_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OK();
        }

        private void f_ok_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // f_ok is disabled while the quantity is not above zero (see f_ilosc_ValueChanged), so
            // this check blocks confirming a zero quantity.
            if (!f_ok.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OK();
        }

        private void f_ile1_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // One handler serves all five quantity tiles; the sender's Tag holds the value set in
            // PopUp.
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) f_ilosc.Value = ((DevExpress.XtraEditors.TileItem)sender).Tag.NaDecimal();
        }

        private void f_ile1_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // The check reads f_ile1.Enabled whichever tile was pressed.
            if (!f_ile1.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) f_ilosc.Value = ((DevExpress.XtraEditors.TileItem)sender).Tag.NaDecimal();
        }

        private void f_minus_Click(object sender, EventArgs e)
        {
            // Clamps at zero instead of going negative: 3 becomes 2, and 0.5 becomes 0.
            if (f_ilosc.Value - 1M > 0M) f_ilosc.Value--;
			else f_ilosc.Value = 0;
		}

        private void f_ilosc_ValueChanged(object sender, EventArgs e)
        {
            // Only a positive quantity can be confirmed.
            if (f_ilosc.Value > 0M)
            {
                f_ok.Enabled = true;
            }
            else
            {
                f_ok.Enabled = false;
            }
        }

        private void f_plus_Click(object sender, EventArgs e)
        {
            f_ilosc.Value++;
        }

        private void f_ilosc_Enter(object sender, EventArgs e)
        {
            // The quantity box always asks for the non-tablet keyboard mode.
            if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKontrolki.adKlawiaturaEkranowa.Pokaz(false);
        }

        /// <summary>
        /// The results are written before DialogResult is set, because setting DialogResult closes
        /// the modal form and the caller then reads them.
        /// </summary>
        private void OK()
        {
            ResultIlosc = f_ilosc.Value;
            ResultUwagi = f_uwagi.Text;
            adKontrolki.adKlawiaturaEkranowa.Ukryj();
            DialogResult = DialogResult.OK;
        }

        private void F_IloscPalety_Shown(object sender, EventArgs e)
        {

        }

        private void F_IloscPalety_FormClosed(object sender, FormClosedEventArgs e)
        {

        }


        private void f_uwagi_Enter(object sender, EventArgs e)
        {
            // Remarks pass the tablet flag to the keyboard.
            if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKontrolki.adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
        }

        private void f_uwagi_Leave(object sender, EventArgs e)
        {
            // In tablet mode the keyboard stays up after leaving remarks; Cancel and OK hide it.
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKontrolki.adKlawiaturaEkranowa.Ukryj();
        }

        private void f_stanowisko_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
			if (stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.BezOgraniczenPlusInneStanowiska || stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.BezOgraniczenPlusPoswiadczenieInneStanowiska || ((stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.Domyslnie && Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk != Produkcja.UstawieniaProdukcja.ZPcStanowisk.NieMoze && norma.RejestracjaFaktow == Encje.RejestracjaFaktow.BezOgraniczenPlusInneStanowiska) || (stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.Domyslnie && Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk != Produkcja.UstawieniaProdukcja.ZPcStanowisk.NieMoze && norma.RejestracjaFaktow == Encje.RejestracjaFaktow.BezOgraniczenPlusPoswiadczenieInneStanowiska)))
			{
                // Attestation is required only for the two PoswiadczenieInneStanowiska variants.
                // Cancelling the attestation dialog leaves the station unchanged.
                if (stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.BezOgraniczenPlusPoswiadczenieInneStanowiska || (stanowisko.RejestracjaFaktow == Encje.RejestracjaFaktowStanowiska.Domyslnie && Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk != Produkcja.UstawieniaProdukcja.ZPcStanowisk.NieMoze && norma.RejestracjaFaktow == Encje.RejestracjaFaktow.BezOgraniczenPlusPoswiadczenieInneStanowiska))
                {
                    if (Poswiadczajacy == null)
                    {
                        using (F_Poswiadczenie f = new F_Poswiadczenie())
                        {
                            if (f.ShowDialog(stanowisko) == DialogResult.OK)
                            {
                                Poswiadczajacy = f.WybranyPoswiadzcajacy;
                            }
                            else return;
                        }
                    }
                }
				if (Encje.Stanowisko.Wczytaj_Wszystkie(out Encje.Stanowisko[] es, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && es != null)
				{
					// Candidates are active worker-role stations that have a worker, a parent and
					// a grandparent. They must share the current station's grandparent id (its
					// Ojciec.Ojciec_Id), which keeps the choice among siblings under the same
					// upper node.
					es = es.Where(s => s.Aktywne && s.Rola == Encje.Rola.Pracownik && s.Pracownik != null && s.Ojciec != null && s.Ojciec.Ojciec != null && s.Ojciec.Ojciec_Id == stanowisko.Ojciec.Ojciec_Id).ToArray();
                    // The colours and image match the f_stanowisko tile, so the options look like
                    // the current station.
                    adWspolne.Tuple2<object, string, string, System.Drawing.Color, System.Drawing.Color, System.Drawing.Image>[] l = es.Select(s => new adWspolne.Tuple2<object, string, string, System.Drawing.Color, System.Drawing.Color, System.Drawing.Image>(s, s.Nazwa, NazwaPracownika(s.Pracownik), System.Drawing.Color.FromArgb(192, 64, 0), System.Drawing.Color.FromArgb(255, 128, 0), Produkcja.Properties.Resources.construction_workerR)).ToArray();
					// Extension hook that may filter or reorder the candidates.
					l = Rozwiazania.F_DodajZadanie_ListaStanowisk(this, l);
					using (F_Wybor f = new F_Wybor())
					{
						// A null option is ignored even on OK.
						if (f.PopUp_WyborCzegokolwiek(l, "Wybór stanowiska", "Wybierz stanowisko dla nowego zadania") == DialogResult.OK && f.ResultOpcja != null)
						{
							ResultStanowisko = (Encje.Stanowisko)f.ResultOpcja;
							// The "(wybór stanowiska)" suffix stays, because the tile remains
							// selectable.
							f_stanowisko.Text = "<size=15>" + ResultStanowisko.Nazwa + "</size><br><size=12>" + NazwaPracownika(ResultStanowisko.Pracownik) + "</size><br><br><size=10>(wybór stanowiska)</size>";
						}
					}
				}
			}
        }
		private string NazwaPracownika(Encje.Pracownik pracownik)
		{
			// Builds the worker label according to the tile-naming setting; any unmatched setting
			// falls back to Identyfikator.
			if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.Identyfikator) return pracownik.Identyfikator;
			else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.ImieNazwisko) return pracownik.Imie + " " + pracownik.Nazwisko;
			else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.INazwisko) return Extensions.Inicjal(pracownik.Imie) + pracownik.Nazwisko;
			else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.ImieN) return pracownik.Imie + " " + Extensions.Inicjal(pracownik.Nazwisko);
			else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.NazwiskoImie) return pracownik.Nazwisko + " " + pracownik.Imie;
			else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.NImie) return Extensions.Inicjal(pracownik.Nazwisko) + pracownik.Imie;
			else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.NazwiskoI) return pracownik.Nazwisko + " " + Extensions.Inicjal(pracownik.Imie);
			else return pracownik.Identyfikator;
		}

		private void f_uwagi_Click(object sender, EventArgs e)
		{
            // Extension hook invoked on each click in the remarks box.
            Rozwiazania.F_DodajZadanie_WejscieWnotatke(this);
		}
	}
}
