/*
 * A bar of four tiles turns tile input into four public events that the host screen handles. Each
 * tile has a click handler and a press handler. The shared setting
 * Ustawienia.Handler.ParametryOgolne.TrybTabletuSR decides which of the two raises the event, so
 * one input never raises it twice. Only the press handlers check whether the tile is enabled. The
 * Tile properties return the tile items themselves.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRmenu : UserControl
    {
        /// <summary>
        /// Each event is raised with the tile's own sender and arguments. It is null with no
        /// subscriber, so every raise is guarded.
        /// </summary>
        public event EventHandler Blokada;
        public event EventHandler Raporty;
        public event EventHandler Odswiez;
        public event EventHandler PrzekazStanowisko;

        public TileItem TileZablokuj { get { return f_blokada; } }
        public TileItem TileRaporty { get { return f_historia; } }
        public TileItem TileOdswiez { get { return f_odswiez; } }
        public TileItem TilePrzekazStanowisko { get { return f_oddajStanowisko; } }

        public C_SRmenu()
        {
            InitializeComponent();
        }

        private void f_blokada_ItemClick(object sender, TileItemEventArgs e)
        {
            // In tablet mode only ItemClick forwards. The matching ItemPress handler skips when
            // the flag is true.
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == true)
                if (Blokada != null)
                    Blokada(sender, e);
        }

        private void f_blokada_ItemPress(object sender, TileItemEventArgs e)
        {
            // A disabled tile returns at once. The click path has no such check.
            if (f_blokada.Enabled == false) return;
            // Outside tablet mode the event comes from ItemPress instead.
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == false)
                if (Blokada != null)
                    Blokada(sender, e);
        }

        private void f_historia_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == true)
                if (Raporty != null)
                    Raporty(sender, e);
        }

        private void f_historia_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_historia.Enabled == false) return;
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == false)
                if (Raporty != null)
                    Raporty(sender, e);
        }

        private void f_odswiez_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == true)
                if (Odswiez != null)
                    Odswiez(sender, e);
        }

        private void f_odswiez_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_odswiez.Enabled == false) return;
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == false)
                if (Odswiez != null)
                    Odswiez(sender, e);
        }

        private void f_oddajStanowisko_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == true)
                if (PrzekazStanowisko != null)
                    PrzekazStanowisko(sender, e);
        }

        private void f_oddajStanowisko_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_oddajStanowisko.Enabled == false) return;
            // Same pattern as the three tiles above: the press path forwards only when tablet mode
            // is off.
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == false)
                if (PrzekazStanowisko != null)
                    PrzekazStanowisko(sender, e);
        }

    }
}
