/*
 * Wraps either a single Stanowisko or a ParaStanowisk as one selectable entry and builds its
 * display texts on demand: an Id, names, notes, the end date and worker lists. Nothing is cached,
 * so every getter reads the current entities and the global Zmianowki flag on each access. When
 * Zmianowki is on, worker lists come from PracownicyZmian joined with " >> "; otherwise only the
 * single assigned Pracownik is shown. The code expects _Stanowisko or _ParaStanowisk to be set;
 * only Id and ToString handle both being null.
 */
using adBazaProdukcja.Encje;
using System;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public class PracownikDoWyboru
    {
        /// <summary>
        /// Encodes the source in the sign: a Stanowisko with Id 7 gives 7, a pair with Id 7 gives
        /// -7, and an empty entry gives 0. _Stanowisko wins if both are set.
        /// </summary>
        public int Id
        {
            get
            {
                if (_Stanowisko != null) return _Stanowisko.Id;
                if (_ParaStanowisk != null) return -_ParaStanowisk.Id;
                return 0;
            }
        }
        public adBazaProdukcja.Encje.Stanowisko _Stanowisko { get; set; }
        public adBazaProdukcja.Encje.ParaStanowisk _ParaStanowisk { get; set; }
        public DateTime? _DataZakonczenia { get; set; }
        /// <summary>
        /// Empty string when no date is set; otherwise day.month.year hours:minutes, where ':'
        /// follows the current culture's time separator.
        /// </summary>
        public string _DataZakonczenia2
        {
            get
            {
                if (!_DataZakonczenia.HasValue) return "";
                return (_DataZakonczenia.Value.ToString("dd.MM.yyyy HH:mm")); 
            }
        }
        public string _CzasLaczny { get; set; }
        /// <summary>
        /// Unlike Id, the pair is checked first here. Concatenating with "" turns a null
        /// _Stanowisko into an empty string instead of throwing.
        /// </summary>
        public string _StanowiskoNazwa
        {
            get
            {
                if (_ParaStanowisk != null) return _ParaStanowisk.Nazwa + " - (" + _ParaStanowisk.Stanowisko1.Pracownik + ", " + _ParaStanowisk.Stanowisko2.Pracownik + ")";
                else return _Stanowisko + "";
            }
        }
        public string _NazwaUwaga
        {
            get
            {
                // The ": " separator is appended only when the note is non-empty, so "A" with an
                // empty note stays "A", not "A: ".
                if (_Stanowisko != null) return _Stanowisko.Nazwa + (_Stanowisko.Uwaga.Length > 0 ? ": " + _Stanowisko.Uwaga : "");
                // Reached only when _Stanowisko is null, so _ParaStanowisk must be set.
                return _ParaStanowisk.Nazwa + (_ParaStanowisk.Uwagi.Length > 0 ? ": " + _ParaStanowisk.Uwagi : "");
            }
        }
        public string _Pracownik
        {
            get
            {
                if (this._Stanowisko != null)
                {
                    if (this._Stanowisko.Rola == Rola.Pracownik)
                    {
                        // Applies when shifts are off or the station is Wspoldzielone. For
                        // Wspoldzielone it appends the last logged-in worker at server time in
                        // parentheses, for example "Kowal (Nowak)". Without an assigned Pracownik
                        // the text starts empty.
                        if(!(Ustawienia.Handler.ParametryOgolne.Zmianowki) || _Stanowisko.Tryb == TrybStanowiska.Wspoldzielone) return (this._Stanowisko.Pracownik == null ? "" : this._Stanowisko.Pracownik + "") + (_Stanowisko.Tryb == TrybStanowiska.Wspoldzielone && _Stanowisko.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)) != null ? " (" + _Stanowisko.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera(false)) + ")": "");                        
                        else return string.Join(" >> ", _Stanowisko.PracownicyZmian().Select(p => p + ""));
                    }
                    else
                    {
                        // Stations with a role other than Pracownik list no people, only the
                        // station name.
                        return "(na brygadę - " + this._Stanowisko.Nazwa + ")";
                    }
                }
                else
                {
                    // A missing worker on either station leaves that side blank, giving "(para -
                    // + B)" rather than failing.
                    if (!(Ustawienia.Handler.ParametryOgolne.Zmianowki)) return "(para - " + (this._ParaStanowisk.Stanowisko1.Pracownik == null ? "" : this._ParaStanowisk.Stanowisko1.Pracownik + "") + " + " + (this._ParaStanowisk.Stanowisko2.Pracownik == null ? "" : this._ParaStanowisk.Stanowisko2.Pracownik + "") + ")";
                    else return "(para - " + string.Join(" >> ", this._ParaStanowisk.Stanowisko1.PracownicyZmian().Select(p => p + "")) + " + " + string.Join(" >> ", this._ParaStanowisk.Stanowisko2.PracownicyZmian().Select(p => p + "")) + ")";
                }
            }
        }
        /// <summary>
        /// Like _Pracownik but prefixed with the station name, and without the Wspoldzielone
        /// last-login suffix.
        /// </summary>
        public string _StanowiskoPracownik
        {
            get
            {
                if (this._Stanowisko != null)
                {
                    if (this._Stanowisko.Rola == Rola.Pracownik)
                    {
                        if (!(Ustawienia.Handler.ParametryOgolne.Zmianowki)) return this._Stanowisko.Nazwa + " - " + (this._Stanowisko.Pracownik == null ? "" : this._Stanowisko.Pracownik + "");
                        else return this._Stanowisko.Nazwa + " - " + string.Join(" >> ", _Stanowisko.PracownicyZmian().Select(p => p + ""));
                    }
                    else
                    {
                        return "(na brygadę - " + this._Stanowisko.Nazwa + ")";
                    }
                }
                else
                {
                    if (!(Ustawienia.Handler.ParametryOgolne.Zmianowki)) return "(para - " + (this._ParaStanowisk.Stanowisko1.Pracownik == null ? "" : this._ParaStanowisk.Stanowisko1.Pracownik + "") + " + " + (this._ParaStanowisk.Stanowisko2.Pracownik == null ? "" : this._ParaStanowisk.Stanowisko2.Pracownik + "") + ")";
                    else return "(para - " + string.Join(" >> ", this._ParaStanowisk.Stanowisko1.PracownicyZmian().Select(p => p + "")) + " + " + string.Join(" >> ", this._ParaStanowisk.Stanowisko2.PracownicyZmian().Select(p => p + "")) + ")";
                }
            }
        }
        /// <summary>
        /// Reads only the pair, so it needs _ParaStanowisk to be set even when _Stanowisko is
        /// present.
        /// </summary>
        public string _PelnaNazwaPary
        {
            get
            {                
                if (!(Ustawienia.Handler.ParametryOgolne.Zmianowki)) return "(para " + this._ParaStanowisk.Nazwa + " - " + (this._ParaStanowisk.Stanowisko1.Pracownik == null ? "" : this._ParaStanowisk.Stanowisko1.Pracownik + "") + " + " + (this._ParaStanowisk.Stanowisko2.Pracownik == null ? "" : this._ParaStanowisk.Stanowisko2.Pracownik + "") + ")";
                else return "(para " + this._ParaStanowisk.Nazwa + " - " + string.Join(" >> ", this._ParaStanowisk.Stanowisko1.PracownicyZmian().Select(p => p + "")) + " + " + string.Join(" >> ", this._ParaStanowisk.Stanowisko2.PracownicyZmian().Select(p => p + "")) + ")";
            }
        }
        public string _UwagaPracownika
        {
            get
            {
                if (this._Stanowisko != null)
                {
                    // Returns the assigned worker's Uwaga, not the station's. An unassigned
                    // station gives an empty string.
                    if (this._Stanowisko.Rola == Rola.Pracownik) return this._Stanowisko.Pracownik == null ? "" : this._Stanowisko.Pracownik.Uwaga;
                    else return "(brygada koszykowa)";
                }
                else
                {
                    // The second note is tested after trimming but appended untrimmed. It is added
                    // only if it holds more than whitespace, so a blank second note adds no "; ".
                    return this._ParaStanowisk.Stanowisko1.Uwaga + (this._ParaStanowisk.Stanowisko2.Uwaga.Trim().Length > 0 ? "; " + this._ParaStanowisk.Stanowisko2.Uwaga : "");
                }
            }
        }

        public override string ToString()
        {
            if (_Stanowisko != null)
            {
                // With shifts off, or for a Pracownik-role station, the station's own ToString is
                // enough. Other roles with shifts on use ToStringAll.
                if (!(Ustawienia.Handler.ParametryOgolne.Zmianowki) || _Stanowisko.Rola == Rola.Pracownik) return _Stanowisko + "";
                else return _Stanowisko.ToStringAll();
            }
            else if (_ParaStanowisk != null) return "para - " + this._ParaStanowisk.Nazwa + " " + _ParaStanowisk.Stanowisko1.ToStringAll() + " + " + _ParaStanowisk.Stanowisko2.ToStringAll();
            else return "(wybierz)";
        }
    }
}
