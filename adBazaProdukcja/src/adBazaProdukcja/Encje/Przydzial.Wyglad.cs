/*
 * Holds the display logic and stock check for a production assignment. The assignment is shown as
 * a node in a DevExpress virtual TreeList, and GetAppearance gives that node its gradient colors
 * from the assignment status, the cancellation flag, whether preparation is needed and the release
 * state. The virtual-tree callbacks supply the values for three named columns and report no child
 * nodes. Equality and the text form are both built from Id and the assignment's station.
 * SprawdzStanyMagazynoweAkceptacji builds a list of BrakiSurowcow entries through
 * DodajBrakSurowcowy, adds the required quantities to them, and reports whether stock covers every
 * goods-type entry.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;



using tordeTo.Encje;

using DevExpress.XtraTreeList;
using System.Drawing.Drawing2D;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using System.Drawing;
using DevExpress.Utils;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        /// <summary>
        /// Creates a fresh AppearanceObject on each call and fills it by status. A status with no
        /// case below returns that object unchanged, with default appearance. rozdzielczosc is used
        /// only to size the last block for accordion work, and produkcjaUwolniona only swaps the
        /// start color of queued or partly prepared rows.
        /// </summary>
        public AppearanceObject GetAppearance(decimal rozdzielczosc, bool produkcjaUwolniona)
        {
            AppearanceObject result = new AppearanceObject();


            // Every case sets a start color, an end color, a text color and a horizontal gradient,
            // so a row shades from BackColor on the left to BackColor2 on the right.
            switch (StatusPrzydzialu)
            {
                case StatusPrzydzialu.W_tolku:
                    // A cancelled in-progress assignment shows maroon to dark red, whatever its
                    // blocks or preparation state.
                    if (Anulowane)
                    {
                        result.BackColor = Color.Maroon;
                        result.BackColor2 = Color.FromArgb(192, 0, 0);
                        result.ForeColor = Color.Black;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        // This is the overdue test for accordion work. The order of the && terms
                        // keeps Last() from running on a null or empty Bloczki. For example, if
                        // the last block's Data_Do is 10:00:00 and CzasSekundyBloczka returns 300,
                        // the deadline is 10:05:00; a server time of 10:06 takes this branch.
                        if (Akordowy && Bloczki != null && Bloczki.Count > 0 && Bloczki.Last().Data_Do.AddSeconds((double)CzasSekundyBloczka(rozdzielczosc, StanMaszynyPrzyStarcie)) < bazaProdukcji.CzasSerwera(false))
                        {
                            result.BackColor = Color.Green;
                            // Preparation is taken from the norm when one is set and from
                            // RodzajPrzygotowania_z_reki otherwise. Any of the four requiring
                            // kinds counts, but only while not all elements have been issued. The
                            // overdue end color is then a mix: red is (192 + 123) / 2 = 157 by
                            // integer division, and green and blue are kept from MediumSlateBlue.
                            if ((this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                                ||
                                (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                                ||
                                (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                                ||
                                (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))))) && !WydanoJuzWszystkieElementy)
                                result.BackColor2 = Color.FromArgb((192 + Color.MediumSlateBlue.R) / 2, Color.MediumSlateBlue.G, Color.MediumSlateBlue.B);
                            else
                                result.BackColor2 = Color.FromArgb(192, 0, 0);
                            // Overdue rows keep black text, so they read the same as on-time
                            // in-progress rows apart from the end color.
                            result.ForeColor = Color.Black;
                            result.GradientMode = LinearGradientMode.Horizontal;
                        }
                        else
                        {
                            // Covers an in-progress assignment that is on time or not accordion
                            // work. It uses the same preparation test as the overdue branch, with
                            // a plain MediumSlateBlue end in place of the blended one, and light
                            // green otherwise.
                            result.BackColor = Color.Green;
                            if ((this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                                ||
                                (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                                ||
                                (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                                ||
                                (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))))) && !WydanoJuzWszystkieElementy)
                                result.BackColor2 = Color.MediumSlateBlue;
                            else
                                result.BackColor2 = Color.FromArgb(0, 192, 0);
                            result.ForeColor = Color.Black;
                            result.GradientMode = LinearGradientMode.Horizontal;
                        }
                    }
                    break;
                // Queued rows start steel blue and end deep sky blue, or MediumSlateBlue while
                // preparation is still pending.
                case StatusPrzydzialu.W_kolejce:
                    result.BackColor = Color.SteelBlue;
                    if ((this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))))) && !WydanoJuzWszystkieElementy)
                        result.BackColor2 = Color.MediumSlateBlue;
                    else
                        result.BackColor2 = Color.DeepSkyBlue;
                    result.ForeColor = Color.White;
                    result.GradientMode = LinearGradientMode.Horizontal;
                    // This runs after the gradient is set, so only the start color becomes
                    // orange-brown and the blue end stays. A row released with the
                    // UwolnionyZKolejki flag keeps its steel-blue start.
                    if (produkcjaUwolniona && FlagaUwonienia != FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)
                        result.BackColor = Color.FromArgb(192, 64, 0);
                    break;
                // Paused rows have no release override. Cancelled ones use the same maroon
                // gradient as the other cancellable states.
                case StatusPrzydzialu.Spauzowane:
                    if (Anulowane)
                    {
                        result.BackColor = Color.Maroon;
                        result.BackColor2 = Color.FromArgb(192, 0, 0);
                        result.ForeColor = Color.Black;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        // Olive shading to yellow-olive, with the end switched to MediumSlateBlue
                        // by the shared preparation test.
                        result.BackColor = Color.Olive;
                        if ((this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                            (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                            ||
                            (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                            (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                            ||
                            (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                            (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                            ||
                            (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                            (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))))) && !WydanoJuzWszystkieElementy)
                            result.BackColor2 = Color.MediumSlateBlue;
                        else
                            result.BackColor2 = Color.FromArgb(192, 192, 0);
                        result.ForeColor = Color.White;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
                // Finished rows are gray with black text. The cancelled-finished and deleted cases
                // below use the same gray with red text, which is the only thing that tells them
                // apart from this one.
                case StatusPrzydzialu.Zakończone:
                    result.BackColor = Color.LightGray;
                    result.BackColor2 = Color.DarkGray;
                    result.ForeColor = Color.Black;
                    result.GradientMode = LinearGradientMode.Horizontal;
                    break;
                // Rows waiting for preparation shade from dark orange to light orange, unless
                // cancelled. The release flag does not change them.
                case StatusPrzydzialu.DoPrzygotowania:
                    if (Anulowane)
                    {
                        result.BackColor = Color.Maroon;
                        result.BackColor2 = Color.FromArgb(192, 0, 0);
                        result.ForeColor = Color.Black;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        result.BackColor = Color.FromArgb(192, 64, 0);
                        result.BackColor2 = Color.FromArgb(235, 172, 108);
                        result.ForeColor = Color.White;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
                // Partly prepared rows are always slate blue, with no preparation test. Here the
                // release override can still replace the start color.
                case StatusPrzydzialu.PrzygotowaneCzesciowo:
                    if (Anulowane)
                    {
                        result.BackColor = Color.Maroon;
                        result.BackColor2 = Color.FromArgb(192, 0, 0);
                        result.ForeColor = Color.Black;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        result.BackColor = Color.DarkSlateBlue;
                        result.BackColor2 = Color.MediumSlateBlue;
                        result.ForeColor = Color.White;
                        result.GradientMode = LinearGradientMode.Horizontal;
                        if (produkcjaUwolniona && FlagaUwonienia != FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)
                            result.BackColor = Color.FromArgb(192, 64, 0);
                    }
                    break;
                // The Anulowane flag is not consulted in this case or in Usuniety; the status
                // alone gives the red text.
                case StatusPrzydzialu.ZakonczonyAnulowany:
                    result.BackColor = Color.LightGray;
                    result.BackColor2 = Color.DarkGray;
                    result.ForeColor = Color.Red;
                    result.GradientMode = LinearGradientMode.Horizontal;
                    break;
                case StatusPrzydzialu.Usuniety:
                    result.BackColor = Color.LightGray;
                    result.BackColor2 = Color.DarkGray;
                    result.ForeColor = Color.Red;
                    result.GradientMode = LinearGradientMode.Horizontal;
                    break;
                // Follows W_kolejce exactly, including the release override on the start color.
                case StatusPrzydzialu.Akord_W_kolejce:
                    result.BackColor = Color.SteelBlue;
                    if ((this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))))) && !WydanoJuzWszystkieElementy)
                        result.BackColor2 = Color.MediumSlateBlue;
                    else
                        result.BackColor2 = Color.DeepSkyBlue;
                    result.ForeColor = Color.White;
                    result.GradientMode = LinearGradientMode.Horizontal;
                    if (produkcjaUwolniona && FlagaUwonienia != FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)
                        result.BackColor = Color.FromArgb(192, 64, 0);
                    break;
                // Unlike W_tolku, there is no Anulowane check and no overdue test here. The row
                // always takes the on-time green gradient, or MediumSlateBlue when preparation is
                // pending.
                case StatusPrzydzialu.Akord_W_toku:
                    result.BackColor = Color.Green;
                    if ((this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                        ||
                        (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                        (this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))))) && !WydanoJuzWszystkieElementy)
                        result.BackColor2 = Color.MediumSlateBlue;
                    else
                        result.BackColor2 = Color.FromArgb(0, 192, 0);
                    result.ForeColor = Color.Black;
                    result.GradientMode = LinearGradientMode.Horizontal;
                    break;
                // Follows DoPrzygotowania exactly.
                case StatusPrzydzialu.Akord_DoPrzygotowania:
                    if (Anulowane)
                    {
                        result.BackColor = Color.Maroon;
                        result.BackColor2 = Color.FromArgb(192, 0, 0);
                        result.ForeColor = Color.Black;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        result.BackColor = Color.FromArgb(192, 64, 0);
                        result.BackColor2 = Color.FromArgb(235, 172, 108);
                        result.ForeColor = Color.White;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
                // Follows PrzygotowaneCzesciowo exactly, including the release override.
                case StatusPrzydzialu.Akord_PrzygotowaneCzesciowo:
                    if (Anulowane)
                    {
                        result.BackColor = Color.Maroon;
                        result.BackColor2 = Color.FromArgb(192, 0, 0);
                        result.ForeColor = Color.Black;
                        result.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        result.BackColor = Color.DarkSlateBlue;
                        result.BackColor2 = Color.MediumSlateBlue;
                        result.ForeColor = Color.White;
                        result.GradientMode = LinearGradientMode.Horizontal;
                        if (produkcjaUwolniona && FlagaUwonienia != FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)
                            result.BackColor = Color.FromArgb(192, 64, 0);
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the database Id, the same value that Equals compares.
        /// </summary>
        public int GetIdentyfikator()
        {
            return Id;
        }

        /// <summary>
        /// True for every status except W_tolku. An in-progress assignment is the only one that
        /// reports no need for its start data.
        /// </summary>
        public bool NeedDataOd()
        {
            return StatusPrzydzialu != StatusPrzydzialu.W_tolku;
        }

        /// <summary>
        /// Fills CellData only for the three known FieldName values. Any other column is left as
        /// the grid supplied it.
        /// </summary>
        public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            switch (info.Column.FieldName)
            {
                case "Nazwa":
                    // The name pairs the station with its worker's identifier. When there is no
                    // worker, or the identifier is null, the parent station's name is used
                    // instead, so StanowiskoPracownika must be set.
                    info.CellData = String.Format("{0} - {1}", StanowiskoPracownika.Nazwa, StanowiskoPracownika.Pracownik?.Identyfikator ?? StanowiskoPracownika.Ojciec.Nazwa);
                    break;
                case "Przypisano":
                    info.CellData = Ilosc;
                    break;
                case "Wyprodukowano":
                    // Returns zero when no production record is attached, so the column always
                    // gets a decimal.
                    info.CellData = Produkcja == null ? 0.0m : Produkcja.Ilosc;
                    break;
            }
        }

        /// <summary>
        /// Adds no children, so the assignment always appears as a leaf node.
        /// </summary>
        public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
        }

        /// <summary>
        /// Does nothing, so values typed into the cells are not written back to the assignment.
        /// </summary>
        public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
        }

        /// <summary>
        /// Two assignments are equal when their Ids match. Comparing with null gives false.
        /// </summary>
        public bool Equals(Przydział other)
        {
            if (other != null)
                return Id.Equals(other.Id);
            else
                return false;
        }
        /// <summary>
        /// Passing null lets the service-mode setting decide whether the Id prefix is shown.
        /// </summary>
        public override string ToString()
        {
            return ToString(null);
        }
        public string ToString(bool? serwisowy)
        {
            // When serwisowy is given, only true turns the prefix on. When it is null, the prefix
            // follows bazaProdukcji.TrybSerwisowy: for example, null with service mode on gives
            // true, and null with it off gives false.
            bool coPrzekazac = serwisowy != null || !bazaProdukcji.TrybSerwisowy ? serwisowy == true : true;
            // The station comes from the production record when one exists and from the assigned
            // station otherwise. "Prac " follows Wspolrzedne directly, with no separator.
            if (coPrzekazac)
                return "Id:" + Wspolrzedne + (this.Produkcja == null ? "Prac " + this.StanowiskoPracownika.Nazwa : "Prac " + this.Produkcja.Stanowisko.Nazwa);
            else
                return Wspolrzedne + (this.Produkcja == null ? "Prac " + this.StanowiskoPracownika.Nazwa : "Prac " + this.Produkcja.Stanowisko.Nazwa);
        }
        /// <summary>
        /// Checks stock against the demand of the ordered item's components and of the passed
        /// rejects, raw materials or pallets. wyniki gets the goods-type entries, and the method
        /// returns true when no entry needs more pieces than are in stock. iloscSprawdzana is the
        /// number of product units used for the assembly demand.
        /// </summary>
        public bool SprawdzStanyMagazynoweAkceptacji(int idMagazynu, int idMagazynu2, Decimal iloscSprawdzana, bool liczOdrzuty,
                bool liczSurowceNieKomplet, bool liczPaletyNieKomplet, bool liczMontaz,
                int cechaMasowaId, int cechaPaletowaId, bool kodyDostaw, String kodUniwersalny, bool masoweNeutralne,
                OdrzutProdukcji[] odrzuty, OdrzutProdukcji[] surowce, OdrzutProdukcji[] palety, out BrakiSurowcow[] wyniki, bool ignorujStanyMasowe)
        {
            // Entries are keyed by goods Id and KodDostawy. Each later PotrzebaSzt update looks up
            // an entry that the DodajBrakSurowcowy call just before it registered.
            List<BrakiSurowcow> brakiSurowcow = new List<BrakiSurowcow>();
            // Registers every component of the order item's product, taken from its norm and
            // buffer, with a per-unit quantity. For example, Ilosc 2 with product PrzelicznikJm 1
            // and component PrzelicznikJm 1000 gives 2000. This loop adds nothing to PotrzebaSzt
            // itself.
            foreach (ISkladnikERP skladnik in BazaSubiektExt.Skladniki(this.PozycjaZlecenia.TowarGT, this.NormaProdukcji, this.Buffor))
            {
                // Component rows with no linked goods are skipped, both here and in the assembly
                // loop below.
                if (skladnik.SkladnikKompletu == null) continue;
                if (
                    skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar ||
                    skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet ||
                    skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga
                    )
                DodajBrakSurowcowy(brakiSurowcow, cechaMasowaId, idMagazynu, kodyDostaw, skladnik.SkladnikKompletu, 1 * skladnik.Ilosc / PozycjaZlecenia.TowarGT.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm, kodUniwersalny, masoweNeutralne, false, false, false, null, idMagazynu2, ignorujStanyMasowe);
            }
            // Rejects count only when the flag is on and the array is not null. Each one is
            // registered with a quantity of zero, and then its Ilosc is added to the entry it was
            // registered under.
            if (liczOdrzuty && odrzuty != null)
            {
                foreach (var odrz in odrzuty)
                {
                    if (odrz.TowarGT == null) continue;
                    if (
                        odrz.TowarGT.Rodzaj == RodzajTowaruERP.Towar ||
                        odrz.TowarGT.Rodzaj == RodzajTowaruERP.Komplet ||
                        odrz.TowarGT.Rodzaj == RodzajTowaruERP.Usluga
                        )
                    {
                        DodajBrakSurowcowy(brakiSurowcow, cechaMasowaId, idMagazynu, kodyDostaw, odrz.TowarGT, 0, kodUniwersalny, masoweNeutralne, false, false, false, null, idMagazynu2, ignorujStanyMasowe);
                        // Stock goods are keyed by delivery code only when delivery codes are in
                        // use. Everything else is keyed with an empty KodDostawy.
                        if (odrz.TowarGT.Rodzaj == RodzajTowaruERP.Towar && kodyDostaw)
                            brakiSurowcow.SingleOrDefault(br => br.Towar.Id == odrz.TowarGT.Id && br.KodDostawy == odrz.KodDostawy).PotrzebaSzt += odrz.Ilosc;
                        else
                            brakiSurowcow.SingleOrDefault(br => br.Towar.Id == odrz.TowarGT.Id && br.KodDostawy == "").PotrzebaSzt += odrz.Ilosc;
                    }
                }
            }
            // Raw materials and assembly are alternatives. When raw materials are counted, the
            // component demand from assembly is not added, even if liczMontaz is true.
            if (liczSurowceNieKomplet)
            {
                if (surowce != null)
                {
                    foreach (var sur in surowce)
                    {
                        if (sur.TowarGT == null) continue;
                        if (
                            sur.TowarGT.Rodzaj == RodzajTowaruERP.Towar ||
                            sur.TowarGT.Rodzaj == RodzajTowaruERP.Komplet ||
                            sur.TowarGT.Rodzaj == RodzajTowaruERP.Usluga
                            )
                        {
                            // As with rejects, the entry is registered with a quantity of zero
                            // first, and the material's Ilosc is then added under its delivery
                            // code or under the empty key.
                            DodajBrakSurowcowy(brakiSurowcow, cechaMasowaId, idMagazynu, kodyDostaw, sur.TowarGT, 0, kodUniwersalny, masoweNeutralne, false, false, false, null, idMagazynu2, ignorujStanyMasowe);
                            if (sur.TowarGT.Rodzaj == RodzajTowaruERP.Towar && kodyDostaw)
                                brakiSurowcow.SingleOrDefault(br => br.Towar.Id == sur.TowarGT.Id && br.KodDostawy == sur.KodDostawy).PotrzebaSzt += sur.Ilosc;
                            else
                                brakiSurowcow.SingleOrDefault(br => br.Towar.Id == sur.TowarGT.Id && br.KodDostawy == "").PotrzebaSzt += sur.Ilosc;
                        }
                    }
                }
            }
            else
            {
                // Assembly demand walks the same component list as the first loop, now adding real
                // quantities to the entries that loop registered.
                if (liczMontaz)
                {
                    foreach (ISkladnikERP skladnik in BazaSubiektExt.Skladniki(this.PozycjaZlecenia.TowarGT, this.NormaProdukcji, this.Buffor))
                    {
                        if (skladnik.SkladnikKompletu == null) continue;
                        if (
                            skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar ||
                            skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet ||
                            skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga
                            )
                        {
                            // For a component with the pallet attribute, when pallets are counted
                            // separately, the component's own demand is replaced by the listed
                            // pallets. That path reads palety, so it must not be null then.
                            if (liczPaletyNieKomplet && skladnik.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == cechaPaletowaId))
                            {
                                // Only pallets whose delivery code starts with the product's base
                                // barcode are taken. For example, base 590123 matches the code
                                // 590123-07 but not 591000-01.
                                foreach (OdrzutProdukcji pal in palety.Where(p => p.KodDostawy.StartsWith(PozycjaZlecenia.TowarGT.PodstKodKresk)))
                                {
                                    if (pal.TowarGT == null) continue;
                                    if (
                                        pal.TowarGT.Rodzaj == RodzajTowaruERP.Towar ||
                                        pal.TowarGT.Rodzaj == RodzajTowaruERP.Komplet ||
                                        pal.TowarGT.Rodzaj == RodzajTowaruERP.Usluga
                                        )
                                    {
                                        // Pallets are always registered by delivery code, with the
                                        // flag forced to true and the pallet's own code passed, so
                                        // each pallet code gets its own entry.
                                        DodajBrakSurowcowy(brakiSurowcow, cechaMasowaId, idMagazynu, true, pal.TowarGT, 0, kodUniwersalny, masoweNeutralne, false, false, true, pal.KodDostawy, idMagazynu2, ignorujStanyMasowe);
                                        brakiSurowcow.SingleOrDefault(br => br.Towar.Id == pal.TowarGT.Id && br.KodDostawy == pal.KodDostawy).PotrzebaSzt += pal.Ilosc;
                                    }
                                }
                            }
                            else
                            {
                                // The added demand is the checked quantity times the per-unit
                                // quantity. For example, iloscSprawdzana 50, Ilosc 2 and both
                                // converters at 1 add 100 pieces.
                                DodajBrakSurowcowy(brakiSurowcow, cechaMasowaId, idMagazynu, kodyDostaw, skladnik.SkladnikKompletu, 1 * skladnik.Ilosc / PozycjaZlecenia.TowarGT.PrzelicznikJm *skladnik.SkladnikKompletu.PrzelicznikJm, kodUniwersalny, masoweNeutralne, false, false, false, null, idMagazynu2, ignorujStanyMasowe);
                                // Both branches add to the entry with an empty KodDostawy key, whether
                                // or not delivery codes are in use.
                                if (skladnik.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && kodyDostaw)
                                    brakiSurowcow.SingleOrDefault(br => br.Towar.Id == skladnik.SkladnikKompletu.Id && br.KodDostawy == "").PotrzebaSzt += iloscSprawdzana * skladnik.Ilosc / PozycjaZlecenia.TowarGT.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm;
                                else
                                    brakiSurowcow.SingleOrDefault(br => br.Towar.Id == skladnik.SkladnikKompletu.Id && br.KodDostawy == "").PotrzebaSzt += iloscSprawdzana * skladnik.Ilosc / PozycjaZlecenia.TowarGT.PrzelicznikJm * skladnik.SkladnikKompletu.PrzelicznikJm;
                            }
                        }
                    }
                }
            }
            // Kits and services take part in registration but are dropped here. Only goods-type
            // entries decide the result and appear in wyniki.
            brakiSurowcow = brakiSurowcow.Where(bs => bs.Towar.Rodzaj == RodzajTowaruERP.Towar).ToList();
            wyniki = brakiSurowcow.ToArray();
            // Returns true when no entry is short. That includes the case where the list is empty.
            if (brakiSurowcow.Count(w => w.PotrzebaSzt > w.NaStanieSzt) == 0)
                return true;
            else
                return false;
        }

    }
}
