/*
 * Shows a modal form when a time block ends, with its start, end and duration read-only and the
 * block's custom fields editable. PopUp decides whether to show it, fills the fields and returns
 * the dialog result. The OK tile saves the custom fields and closes the form with OK.
 */
using adKontrolki;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_KonczenieBloczka : Form
    {
        /// <summary>
        /// Block being finished; PopUp sets it before the form is shown, and OK reads it.
        /// </summary>
        Bloczek bloczek;

        public F_KonczenieBloczka()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(Bloczek _bloczek)
        {
            // Shown only if the block lasted over 0.1 minute (6 seconds) and at least one active
            // block custom field is neither hidden, restricted nor a draft (or is read-only);
            // otherwise OK is returned unseen.
            if ((_bloczek.Data_Do - _bloczek.Data_Od).TotalMinutes > 0.1 &&
                Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.BloczekCzasu).Pola.Count(p => p.Aktywne &&
                                                                                                                                ((p.Widocznosc != WidocznoscPola.Nigdzie &&
                                                                                                                                p.Widocznosc != WidocznoscPola.DostepDlaUprawnionych &&
                                                                                                                                p.Widocznosc != WidocznoscPola.Draft) ||
                                                                                                                                p.Widocznosc == WidocznoscPola.TylkoDoOdczytu)) > 0)
            {
                using (F_KonczenieBloczka f = new F_KonczenieBloczka())
                {
                    f.bloczek = _bloczek;
                    f.f_dataOd.Value = f.bloczek.Data_Od;
                    f.f_dataDo.Value = f.bloczek.Data_Do;
                    f.f_czas.Value = (_bloczek.Data_Do - _bloczek.Data_Od).HHmmss();
                    // Binds the editors to the block's own PolaWlasne collection, so edits land
                    // there and OK then saves that same collection.
                    f.c_PolaWlasne1.ZaladujPolaWalsne(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.BloczekCzasu), f.bloczek, f.bloczek.PolaWlasne, null, false);
                    // The using block disposes the form once ShowDialog returns. Closing the
                    // window without OK gives the standard Cancel result.
                    return f.ShowDialog();
                }
            }
            else
                return DialogResult.OK;

        }

        private void f_ok_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // A press can still arrive while the tile is disabled, so it is ignored here.
            if (!f_ok.Enabled) return;

            // Only one of the two tile handlers acts, depending on TrybTabletuSR: press when it is
            // off, click when it is on. A single tap therefore saves only once.
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                OK();
        }

        private void f_ok_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                OK();
        }

        private void OK()
        {
            bloczek.PolaWlasne.Zapisz(null, false);

            // Setting DialogResult closes the modal form. Saving first means the caller gets OK
            // only after the fields are stored.
            DialogResult = DialogResult.OK;
        }
    }
}
