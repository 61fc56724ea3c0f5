/*
 * Holds one custom-field slot: a text, a number and a date value, plus an optional dictionary from
 * which one entry is selected. With a dictionary attached (Slownik first, otherwise SlownikSQL),
 * the three getters return the selected entry's value and the stored number serves as that entry's
 * id. Without a dictionary, the getters return the stored values. Selecting an entry clears the
 * stored number, and setting the number clears both selected entries, so only one of them drives
 * the value.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    public class PoleWlasneObiektu
    {
        #region właściwości klasy

        private String wartoscS;
        private Decimal? wartoscN;
        private DateTime? wartoscD;

        private ObiektWlasny wpis;                                     // obiekt związany z id w WartoscN
        private Tuple2<Int32, String> wpisSQL;                         // obiekt SQL związany z id w WartoscN

        public PoleWlasneObiektu()
        {
        }

        public Int32 Index { get; set; }

        public String WartoscS 
        { 
            get 
            {
                // Slownik takes precedence over SlownikSQL. With a dictionary attached but no
                // matching entry, the getter returns null even if a text was set.
                if (this.Slownik != null)
                {
                    if (this.Wpis == null) return null;
                    else return Wpis.PierwszaWartosc().NaString();
                }
                else
                {
                    if (this.SlownikSQL != null)
                    {
                        if (this.WpisSQL == null) return null;
                        else return WpisSQL.Item2.NaString();
                    }
                    else return wartoscS;
                }
            } 
            set 
            {
                this.wartoscS = value;
            }
        }
        public Decimal? WartoscN 
        { 
            get
            {
                if (this.Slownik != null)
                {
                    if (this.Wpis == null) return null;
                    else return Wpis.PierwszaWartoscBezFormtu().NaDecimalN();
                }
                else
                {
                    if (this.SlownikSQL != null)
                    {
                        if (this.WpisSQL == null) return null;
                        else return WpisSQL.Item2.NaDecimalN();
                    }
                    else return wartoscN;
                }
            }
            set
            {
                // Dropping the cached entries makes Wpis and WpisSQL look up the new number as an
                // entry id on their next read.
                this.wartoscN = value;
                this.wpis = null;
                this.wpisSQL = null;
            }
        }
        public DateTime? WartoscD 
        { 
            get
            {
                if (this.Slownik != null)
                {
                    if (this.Wpis == null) return null;
                    else return Wpis.PierwszaWartosc().NaDateN();
                }
                else
                {
                    if (this.SlownikSQL != null)
                    {
                        if (this.WpisSQL == null) return null;
                        else return WpisSQL.Item2.NaDateN();
                    }
                    else return wartoscD;
                }
            }
            set
            {
                this.wartoscD = value;
            }
        }

        public SlownikObiektow Slownik { get; set; }                   // jakiś typ obiektu wewnątrz bazy produkcyjnej (tak jak typ pola)

        public ObiektWlasny Wpis                                       // pełny obiekt zawartości słownika
        {
            get
            {
                // Resolved lazily on first read. The stored number is cast to Int32 (12.7 becomes
                // 12) and, if positive, matched against entry Ids. If nothing matches, wpis stays
                // null and the lookup repeats on every read.
                if (wpis == null && this.Slownik != null && this.wartoscN != null && (Int32)this.wartoscN.Value > 0)
                {
                    if (this.Slownik.WpisySlownika.Any(x => x.Id == (Int32)this.wartoscN.Value))
                        wpis = this.Slownik.WpisySlownika.First(x => x.Id == (Int32)this.wartoscN.Value);
                }

                return wpis;
            }
            set
            {
                // Clearing the number makes the entry the only source of the value. Zapisz then
                // stores Wpis.Id in the number column.
                this.wartoscN = null;
                this.wpis = value;
            }
        }

        public Tuple2<Int32, String>[] SlownikSQL { get; set; }

        public Tuple2<Int32, String> WpisSQL                           // pełny obiekt zawartości słownika
        {
            get
            {
                // Same lazy lookup as Wpis, but it matches Item1 against the stored number.
                if (wpisSQL == null && this.SlownikSQL != null && this.wartoscN != null && (Int32)this.wartoscN.Value > 0)
                {
                    if (this.SlownikSQL.Any(x => x.Item1 == (Int32)this.wartoscN.Value))
                        wpisSQL = this.SlownikSQL.First(x => x.Item1 == (Int32)this.wartoscN.Value);
                }

                return wpisSQL;
            }
            set
            {
                this.wartoscN = null;
                this.wpisSQL = value;
            }
        }

        #endregion
    }
}
