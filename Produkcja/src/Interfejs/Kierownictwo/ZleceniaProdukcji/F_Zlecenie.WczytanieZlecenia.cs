using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using adWspolne;
using DevExpress.Utils;
using DevExpress.XtraBars.Tabs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Filtering;
using dordaVio;
using ControlTables = DevExpress.XtraEditors.Controls;
using DTL = DevExpress.XtraTreeList.Localization;
using DevExpress.XtraWaitForm;
using Microsoft.Web.WebView2.Core;
using Produkcja.IndywidualneRozwiazania;


namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        public static DialogResult PopUp(int id_zlecenia)
        {
            Zlecenie zlecenie = null;
            bool czyZalozono;
            Blokada blokada;
            bool tylkoPodglad = false;

            // Lock the order for 60 for the current user. When czyZalozono comes back false,
            // another user holds the lock, which is named in the message, and the form then opens
            // read-only.
            if (!Blokada.ZalozBlokade(out czyZalozono, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, id_zlecenia, Ustawienia.Handler.WybranyUżytkownik, 60))
            {
                MessageBox.Show("Błąd zakładania blokady na Zleceniu produkcji.", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (!czyZalozono)
                {
                    MessageBox.Show("Nie można edytować tego Zlecenia produkcji ponieważ inny użytkownik właśnie je modyfikuje: " + blokada.Użytkownik + " od: " + blokada.Data.DataTimePL() + ". Zlecenie dostępne tylko do podglądu.", "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tylkoPodglad = true;
                }
            }

            using (F_Zlecenie form = new F_Zlecenie())
            {
                if (Zlecenie.Wczytaj(out zlecenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_zlecenia, false))
                {
                    // The buffer shares the three database connections used to load the order.
                    form.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    form.zlecenie = zlecenie;
                    form.tylkoPodglad = tylkoPodglad;

                    //-- DevExpress.XtraWaitForm
                    Type formType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    // A failure to show the wait form is swallowed, so loading goes on without it.
                    try
                    {
                        // Any wait form left open from somewhere else is closed first, because
                        // ShowForm would otherwise collide with it.
                        try
                        {
                            //zamykanie formatki jesli byla wyswietlona z poza wlasciwego zrodla
                            if ((DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) && (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(form, formType, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa wczytywanie zlecenia");
                    }
                    catch { }

                    Stanowisko.Wczytaj_Wszystkie(out form.stanowiskaBrygadzistów, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                    // Foreman order: keep only worker stations directly under that foreman.
                    // Inactive stations stay listed only when the order is finished, so a
                    // finished order can still show who worked on it.
                    if (form.zlecenie.Stanowisko.Rola == Rola.Brygadzista) form.stanowiskaBrygadzistów = form.stanowiskaBrygadzistów.Where(s => (s.Rola == Rola.Pracownik) && (s.Ojciec_Id == form.zlecenie.Stanowisko_Id) && (s.Aktywne || form.zlecenie.StatusZlecenia == StatusZlecenia.Zakonczone)).ToArray();
                    // Worker order: keep the worker stations that share the order station's
                    // parent, with the same rule for inactive stations.
                    if (form.zlecenie.Stanowisko.Rola == Rola.Pracownik) form.stanowiskaBrygadzistów = form.stanowiskaBrygadzistów.Where(s => (s.Rola == Rola.Pracownik) && (s.Ojciec_Id == form.zlecenie.Stanowisko.Ojciec_Id) && (s.Aktywne || form.zlecenie.StatusZlecenia == StatusZlecenia.Zakonczone)).ToArray();

                    form.rodzaje_przygotowania = ExRodzajPrzygotowania.GetAllRodzaje(RodzajPrzygotowania.NONE);

                    // A finished order is editable only when the user's first workstation matches
                    // it. That means the same foreman, the foreman of the order's worker, the
                    // worker's own or parent station, or a sibling under the same parent. In every
                    // other case moznaEdytowac keeps its initial value.
                    if (form.zlecenie.StatusZlecenia == StatusZlecenia.Zakonczone)
                    {
                        if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
                        {
                            if ((form.zlecenie.Stanowisko.Rola == Rola.Brygadzista) && (Ustawienia.Handler.WybranyUzytkownikStanowisko != null) && (form.zlecenie.Stanowisko_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id)) form.moznaEdytowac = true;
                            if ((form.zlecenie.Stanowisko.Rola == Rola.Pracownik) && (Ustawienia.Handler.WybranyUzytkownikStanowisko != null) && (form.zlecenie.Stanowisko.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id)) form.moznaEdytowac = true;
                        }
                        if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik)
                        {
                            if ((form.zlecenie.Stanowisko.Rola == Rola.Pracownik) && (Ustawienia.Handler.WybranyUzytkownikStanowisko != null) && (Ustawienia.Handler.WybranyUzytkownikStanowiska(form.zlecenie.Stanowisko_Id))) form.moznaEdytowac = true;
                            if ((form.zlecenie.Stanowisko.Rola == Rola.Brygadzista) && (Ustawienia.Handler.WybranyUzytkownikStanowisko != null) && (form.zlecenie.Stanowisko_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec_Id)) form.moznaEdytowac = true;
                            if ((form.zlecenie.Stanowisko.Rola == Rola.Pracownik) && (Ustawienia.Handler.WybranyUzytkownikStanowisko != null) && (form.zlecenie.Stanowisko.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec_Id)) form.moznaEdytowac = true;
                        }
                    }

                    form.bufforTowary = new Dictionary<int, ITowarERP>(); //Id, ITowarERP
                    ITowarERP[] pTowary = null;
                    // Popup z wszystkimi listami i wczytywanie danych zlecenia

                    if ((form.zlecenie.Pozycje.Count() > 0) && Program.BazaMagazyn.Towary.PobierzTowaryZeSkladnikami(out pTowary, out _, form.zlecenie.Pozycje.Select(p => p.IdTw_Sub).ToArray()))
                    {
                        foreach (ITowarERP towar in pTowary) form.bufforTowary.Add(towar.Id, towar);
                        // Ids the query did not return are mapped to null, so later lookups by
                        // product id find a key instead of throwing.
                        foreach (int id_pozycji in form.zlecenie.Pozycje.Select(p => p.IdTw_Sub)) if (!form.bufforTowary.ContainsKey(id_pozycji)) form.bufforTowary.Add(id_pozycji, null);
                        // All buffers are filled before WstawPozycje runs, because inserting a
                        // line reads quantities, norms and hints from them.
                        form.buffor.ZaladujIloscWProdukcjiTw(form.zlecenie.Pozycje.Select(p => p.IdTw_Sub).ToArray());
                        form.buffor.ZaladujIloscWProdukcjiTwZKodamiDostaw(form.zlecenie.Pozycje.Select(p => p.IdTw_Sub).ToArray());
                        // Lines with NormaProdukcji_Id 0 have no norm and are left out of the norm
                        // load.
                        form.buffor.ZaladujNormyProdukcji(form.zlecenie.Pozycje.Where(p => p.NormaProdukcji_Id != 0).Select(p => p.NormaProdukcji_Id).ToArray());
                        form.buffor.ZaladujPodpowiadanyBrygadzistaTw(form.zlecenie.Pozycje.Select(p => p.IdTw_Sub).ToArray());
                        form.buffor.ZaladujPodpowiadanyCzasZRekiTw(form.zlecenie.Pozycje.Select(p => p.IdTw_Sub).ToArray());
                        form.buffor.ZaladujAktualneNormyProdukcjiTw(form.zlecenie.Pozycje.Select(p => p.IdTw_Sub).ToArray());


                        foreach (PozycjaZlecenia pozycja in form.zlecenie.Pozycje) form.WstawPozycje(pozycja, true, null);
                    }
                    else if (form.zlecenie.Pozycje.Count() > 0)
                    {
                        try
                        {
                            if ((DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) && (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        MessageBox.Show("Błąd wczytywania towarów Zlecenia produkcji", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, id_zlecenia, Ustawienia.Handler.WybranyUżytkownik);
                        return DialogResult.Abort;
                    }
                    //z opisem
                    form.Text = "Zlecenie produkcji: " + form.zlecenie.Nazwa;
                    // Append the linked customer orders, sorted by document id. For example, order
                    // "A" with documents "ZO/1" (original "X-5") and "ZO/2" gives the title
                    // "Zlecenie produkcji: A - ZO/1, ZO/2 ". An empty original number adds
                    // only a trailing space.
                    if (form.zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(x => x.DokumentGT != null).Count() > 0)
                    {
                        form.Text += " - " + string.Join(", ", form.zlecenie.Dokumenty[TypDokumentuGT.ZK]
                                                             .Where(x => x.DokumentGT != null)
                                                             .OrderBy(x => x.Dokument_Id)
                                                             .Select(x => x.DokumentGT.NrPelny + " " + (x.DokumentGT.NrPelnyOryg.Trim().Length > 0 ? "(" + x.DokumentGT.NrPelnyOryg.Trim() + ")" : "")));
                    }

                    // Wypełnianie odpowiednich danych zlecenia
                    form.UstawDaneZlecenia();
                    form.UstawPrzyciskiITabele();

                    // In service mode, the two extra buttons are shown.
                    if (Ustawienia.Handler.TrybSerwisowy)
                    {
                        form.button2.Visible = true;
                        form.button3.Visible = true;
                    }

                    // The measurements button is shown only when at least one line's norm carries
                    // a measurement card.
                    if (form.zlecenie.Pozycje.Any(x => x.NormaProdukcji != null && x.NormaProdukcji.KartaPomiarowa != null))
                    {
                        form.f_pomiary.Visible = true;
                    }

                    //-- DevExpress.XtraWaitForm
                    try
                    {
                        //zamykanie formatki jesli byla wyswietlona z poza wlasciwego zrodla
                        if ((DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) && (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                    // Custom hooks run after the wait form is closed and before the dialog is
                    // shown, so their changes to the form are visible in it.
                    Rozwiazania.OknoZleceniaProdukcji(form, form.zlecenie);

                    DialogResult res = form.ShowDialog();

                    // Retry starts PopUp over again: it takes the lock again, reloads the order
                    // from the database and rebuilds a fresh form. Each retry adds one more level
                    // of recursion.
                    if (res == DialogResult.Retry)
                    {
                        // powrót do tego samego widoku
                        return PopUp(id_zlecenia);
                    }

                    return res;
                }
                else
                {
                    MessageBox.Show("Błąd wczytywania Zlecenia produkcji", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Loading failed, so release the lock taken above before returning Abort. This
                    // lets other users open the order.
                    Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, id_zlecenia, Ustawienia.Handler.WybranyUżytkownik);
                    return DialogResult.Abort;
                }
            }
        }
    }
}
