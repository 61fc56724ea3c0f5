/*
 * Shows which other positions of the same order a chosen order position depends on, and lets the
 * caller choose whether to go ahead. PopUp loads the position, attaches a _Buffor, preloads goods
 * for all of the order's positions and refreshes the order's mode; it may return OK without ever
 * showing the form. Otherwise PokazZaleznosci puts the position in as the root node and
 * DostawGalezie recursively adds dependent positions beneath it. The buttons set DialogResult, and
 * the three "Ustaw" buttons overwrite the selected node's mode status. State image indices 0, 1
 * and 2 stand for ProstyNONE, Zablokowane and KaskadowyCzekajacy, so they must stay in step with
 * the order of images in imageList1.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.IndywidualneRozwiazania.Talnerio;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_Zaleznosci : Form
    {
        /// <summary>
        /// Created in PopUp and assigned to the root position's Buffor; DostawGalezie later passes
        /// each parent node's Buffor into Skladniki.
        /// </summary>
        _Buffor buffor;

        /// <summary>
        /// Root position of the tree; its Zlecenie.Pozycje is the pool from which branches at every
        /// depth are chosen.
        /// </summary>
        PozycjaZlecenia pozycja;

        public F_Zaleznosci()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns OK without a dialog when RI.PominOknoZaleznosci is true, when the status is
        /// ProstyNONE, or when bezZoltychKlodek is set and the status is Zablokowane. Returns Abort
        /// if loading fails, and otherwise whatever ShowDialog returns. tylkoPodglad bypasses the
        /// first two shortcuts, so a preview always shows the form unless loading fails.
        /// </summary>
        public static DialogResult PopUp(int id_pozycji, bool tylkoPodglad = false, bool bezZoltychKlodek = false)
        {
            using (F_Zaleznosci f = new F_Zaleznosci())
            {
                if (!tylkoPodglad && RI.PominOknoZaleznosci())
                {
                    return DialogResult.OK;
                }
                // The buffer is created before loading but is attached to the position only once
                // Wczytaj succeeds.
                f.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                if (!PozycjaZlecenia.Wczytaj(out f.pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_pozycji, false))
                {
                    MessageBox.Show("Błąd wczytywania danych o Pozycji zlecenia", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }
                f.pozycja.Buffor = f.buffor;
                // Loads goods for every position's IdTw_Sub into the buffer in one call, before
                // statuses are refreshed and before the tree reads TowarGT.
                f.buffor.ZaladujTowaryGT(f.pozycja.Zlecenie.Pozycje.Select(p => p.IdTw_Sub).ToArray());

                // Must run before the StatusTrybu checks below, because those checks decide the
                // early returns.
                f.pozycja.Zlecenie.OdswiezTryb();

                if (!tylkoPodglad && f.pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.ProstyNONE)
                {
                    return DialogResult.OK;
                }

                // Zablokowane matches the yellow-lock button f_ustawY and image index 1.
                if (bezZoltychKlodek && f.pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.Zablokowane)
                {
                    return DialogResult.OK;
                }


                // The tree is built first and the label is adjusted afterwards; for
                // KaskadowyCzekajacy and any other status, the designer's maroon text is kept.
                f.PokazZaleznosci();
                if (f.pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.Zablokowane)
                {
                    f.f_napis.Text = "Wybrana pozycja jest częściowo zależna od innych pozycji zlecenia i moga pojawić się opóźnienia w jej realizacji.";
                    f.f_napis.ForeColor = System.Drawing.Color.DarkGoldenrod;
                }
                // ProstyNONE only gets this far in preview mode, because otherwise PopUp has
                // already returned OK.
                if (f.pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.ProstyNONE || f.pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyMozliwy)
                {
                    f.f_napis.Text = "Wybrana pozycja jest gotowa do realizacji.";
                    f.f_napis.ForeColor = System.Drawing.Color.Green;
                }
                // With "Kontynuuj" hidden, the only button left is f_anuluj, so a preview closes
                // with DialogResult.Cancel even though the button reads "OK".
                if (tylkoPodglad)
                {
                    f.f_kontynuuj.Visible = false;
                    f.f_anuluj.Text = "OK";
                }

                // Manual status changes are offered only for orders in Prosty mode and only to a
                // user whose role is Szef or Kierownik.
                if (f.pozycja.Zlecenie.Tryb == TrybZlecenia.Prosty
                    && Ustawienia.Handler.WybranyUżytkownik != null
                    && (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik))
                {
                    f.f_ustawG.Visible = true;
                    f.f_ustawY.Visible = true;
                    f.f_ustawC.Visible = true;
                }

                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Closes any visible splash screen, shows a wait form, rebuilds the tree and then closes
        /// the wait form. Any exception from the splash calls is swallowed, so the tree is built
        /// either way.
        /// </summary>
        void PokazZaleznosci()
        {
            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
            {
                // trwa wczytywanie
                Type t = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                try
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, t, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa generowanie widoku");
                }
                catch { }
            }

            // Starts from an empty tree, so nodes are never added twice.
            f_pozycje.Nodes.Clear();

            // Values follow the column order. Przydzielono sums every allocation that is not
            // Usuniety. Wyprodukowano sums Zakończone allocations that have a Produkcja, and
            // Zaakceptowano also requires StatusProdukcji Zaakceptowane. Example: allocations of 5
            // (Usuniety), 3 (Zakończone, accepted) and 2 (other status) give 5, 3 and 3.
            var node = f_pozycje.Nodes.Add(new object[] {
                pozycja.Wspolrzedne,
                pozycja.Symbol,
                pozycja.Nazwa,
                pozycja.KodDostawy,
                pozycja.Ilosc_Zlecenia,
                pozycja.Przydziały.Where(p => !(p.StatusPrzydzialu == StatusPrzydzialu.Usuniety)).Sum(x => x.Ilosc),
                pozycja.Przydziały.Where(p => p.Produkcja != null && (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x => x.Ilosc),
                pozycja.Przydziały.Where(p => p.Produkcja != null && (p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone) && p.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(x => x.Ilosc)
            });
            // The Tag holds the position; DostawGalezie and the Ustaw handlers read it back from
            // here.
            node.Tag = pozycja;
            // Any other status, such as KaskadowyMozliwy, leaves the node's state image unset.
            if (pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.ProstyNONE) node.StateImageIndex = 0;
            if (pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.Zablokowane) node.StateImageIndex = 1;
            if (pozycja.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy) node.StateImageIndex = 2;

            // There is only the single root node here; the recursion reaches every deeper level.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tn in f_pozycje.Nodes)
            {
                DostawGalezie(tn);
            }

            f_pozycje.ExpandAll();

            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
        }

        /// <summary>
        /// Fills tn with children only if it has none yet, then recurses into each child, and
        /// returns true if any node was added at this level or below. The top-level call ignores
        /// the result.
        /// </summary>
        bool DostawGalezie(DevExpress.XtraTreeList.Nodes.TreeListNode tn)
        {
            bool add_node = false;
            PozycjaZlecenia pz = ((PozycjaZlecenia)tn.Tag);

            if (tn.Nodes.Count == 0)
            {
                // The whole order is checked: if no position has a nonzero NadPozycjaZlecenia_Id,
                // children are found through goods components; otherwise they are found through
                // the parent id. Example: positions A (Id 1, parent 0) and B (parent 1) take the
                // else branch, which puts B under A.
                if (pozycja.Zlecenie.Pozycje.Count(p => p.NadPozycjaZlecenia_Id != 0) == 0)
                {
                    // A candidate becomes a child when it has the same KodDostawy and its IdTw_Sub
                    // appears among the components of pz's goods under pz's NormaProdukcji. A
                    // position with the same IdTw_Sub as pz is excluded. Skladniki is evaluated
                    // again for each candidate.
                    foreach (var p in pozycja.Zlecenie.Pozycje.Where(p => p.TowarGT != null)
                        .Where(p => p.KodDostawy == pz.KodDostawy && (pz.TowarGT.Skladniki(pz.NormaProdukcji, pz.Buffor).Where(s => s.SkladnikKompletu_Id == p.IdTw_Sub)).Count() > 0)
                        .Where(p => !(p.IdTw_Sub == pz.IdTw_Sub)))
                    {
                        var node = tn.Nodes.Add(new object[] {
                        p.Wspolrzedne,
                        p.Symbol,
                        p.Nazwa,
                        p.KodDostawy,
                        p.Ilosc_Zlecenia,
                        p.Przydziały.Where(f => !(f.StatusPrzydzialu == StatusPrzydzialu.Usuniety)).Sum(x => x.Ilosc),
                        p.Przydziały.Where(f => f.Produkcja != null && (f.StatusPrzydzialu == StatusPrzydzialu.Zakończone || f.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x => x.Ilosc),
                        p.Przydziały.Where(f => f.Produkcja != null && (f.StatusPrzydzialu == StatusPrzydzialu.Zakończone || f.StatusPrzydzialu == StatusPrzydzialu.Zakończone) && f.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(x => x.Ilosc)
                        });
                        node.Tag = p;
                        if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.ProstyNONE) node.StateImageIndex = 0;
                        if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.Zablokowane) node.StateImageIndex = 1;
                        if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy) node.StateImageIndex = 2;
                        add_node = true;
                    };
                }
                else
                {
                    // Direct children are the positions that name pz as their parent and carry
                    // goods other than pz's own.
                    foreach (var p in pozycja.Zlecenie.Pozycje.Where(p => p.TowarGT != null && p.NadPozycjaZlecenia_Id == pz.Id)
                        .Where(p => !(p.IdTw_Sub == pz.IdTw_Sub)))
                    {
                        var node = tn.Nodes.Add(new object[] {
                        p.Wspolrzedne,
                        p.Symbol,
                        p.Nazwa,
                        p.KodDostawy,
                        p.Ilosc_Zlecenia,
                        p.Przydziały.Where(f => !(f.StatusPrzydzialu == StatusPrzydzialu.Usuniety)).Sum(x => x.Ilosc),
                        p.Przydziały.Where(f => f.Produkcja != null && (f.StatusPrzydzialu == StatusPrzydzialu.Zakończone || f.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x => x.Ilosc),
                        p.Przydziały.Where(f => f.Produkcja != null && (f.StatusPrzydzialu == StatusPrzydzialu.Zakończone || f.StatusPrzydzialu == StatusPrzydzialu.Zakończone) && f.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(x => x.Ilosc)
                        });
                        node.Tag = p;
                        if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.ProstyNONE) node.StateImageIndex = 0;
                        if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.Zablokowane) node.StateImageIndex = 1;
                        if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy) node.StateImageIndex = 2;
                        add_node = true;
                    }
                }
            }

            // Nodes just added are recursed into as well, so the tree grows depth-first until no
            // branch gains children.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tn.Nodes)
            {
                if (DostawGalezie(node)) add_node = true;
            }

            return add_node;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and this value becomes PopUp's
            // result.
            DialogResult = DialogResult.Cancel;
        }

        private void f_kontynuuj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Works on the first selected node only. It saves only the status via
        /// ZapiszTylkoStatusTrybu and updates that node's icon; the label and the other nodes are
        /// not refreshed.
        /// </summary>
        private void f_ustawG_Click(object sender, EventArgs e)
        {
            if (f_pozycje.Selection.Count > 0)
            {
                if (f_pozycje.Selection[0].Tag != null && f_pozycje.Selection[0].Tag is PozycjaZlecenia)
                {
                    PozycjaZlecenia sp = ((PozycjaZlecenia)f_pozycje.Selection[0].Tag);
                    if (MessageBox.Show("Zmienić status blokady pozycji: " + sp.Wspolrzedne + " " + sp.Symbol + "-" + sp.Nazwa + "?", "Zmiana statusu pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // ProstyNONE matches image index 0, which is set below.
                        sp.StatusTrybu = StatusTrybuPozycjiZlecenia.ProstyNONE;
                        sp.ZapiszTylkoStatusTrybu();
                        f_pozycje.Selection[0].StateImageIndex = 0;
                    }
                }
            }
        }

        private void f_ustawY_Click(object sender, EventArgs e)
        {
            if (f_pozycje.Selection.Count > 0)
            {
                if (f_pozycje.Selection[0].Tag != null && f_pozycje.Selection[0].Tag is PozycjaZlecenia)
                {
                    PozycjaZlecenia sp = ((PozycjaZlecenia)f_pozycje.Selection[0].Tag);
                    if (MessageBox.Show("Zmienić status blokady pozycji: " + sp.Wspolrzedne + " " + sp.Symbol + "-" + sp.Nazwa + "?", "Zmiana statusu pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Zablokowane matches image index 1.
                        sp.StatusTrybu = StatusTrybuPozycjiZlecenia.Zablokowane;
                        sp.ZapiszTylkoStatusTrybu();
                        f_pozycje.Selection[0].StateImageIndex = 1;
                    }
                }
            }
        }

        private void f_ustawC_Click(object sender, EventArgs e)
        {
            if (f_pozycje.Selection.Count > 0)
            {
                if (f_pozycje.Selection[0].Tag != null && f_pozycje.Selection[0].Tag is PozycjaZlecenia)
                {
                    PozycjaZlecenia sp = ((PozycjaZlecenia)f_pozycje.Selection[0].Tag);
                    if (MessageBox.Show("Zmienić status blokady pozycji: " + sp.Wspolrzedne + " " + sp.Symbol + "-" + sp.Nazwa + "?", "Zmiana statusu pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // KaskadowyCzekajacy matches image index 2.
                        sp.StatusTrybu = StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy;
                        sp.ZapiszTylkoStatusTrybu();
                        f_pozycje.Selection[0].StateImageIndex = 2;
                    }
                }
            }
        }
    }
}
