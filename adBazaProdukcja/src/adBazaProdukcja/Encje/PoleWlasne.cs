/*
 * Holds the definition of one user-defined field and turns its settings to and from storage.
 * Numeric limits and checkbox texts are kept as XML in Parametr2: WczytajParametry fills the Par_
 * properties from that XML, and ZwrocParametry builds the XML back from them for the field's
 * Rodzaj. Parametr has two uses. For the SlownikPGT kinds it holds a dictionary id, and for the
 * SlownikSQL kinds it holds a query whose first two columns become value lists. Both lists are
 * loaded on the first request and cached in the instance. Format is read as a number pattern to
 * find the decimal places and the trailing unit text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBaza;
using System.Xml.Linq;
using adWspolne;
using did = adWspolne.Extensions;

namespace adBazaProdukcja.Encje
{
    public class PoleWlasne
    {
        /// <summary>
        /// Filled on the first Slownik call that sees a positive id and then reused; it is never
        /// cleared, so a later change to Parametr does not reload it.
        /// </summary>
        SlownikObiektow slownik;
        /// <summary>
        /// Rows of (int from column 0, text from column 1) from the Parametr query; it stays null
        /// after a failed query, so the next SlownikSQL call runs the query again.
        /// </summary>
        Tuple2<int, string>[] slownikSQL;

        public int Index { get; set; }
        public bool Aktywne { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public int Kolejnosc { get; set; }
        public RodzajPola Rodzaj { get; set; }
        public string Format { get; set; }
        public string Parametr {get;set;}
        public WidocznoscPola Widocznosc { get; set; }
        // An active field shown somewhere.
        public bool Widoczne => Aktywne && Widocznosc != WidocznoscPola.Nigdzie;
        public string Grupa { get; set; }
        public string Parametr2 { get; set; }
        //PARAMETRY LICZBOWE
        public decimal? Par_Min { get; set; }
        public decimal? Par_Max { get; set; }
        public decimal? Par_Skok { get; set; }
        public decimal? Par_MinValue { get; set; }
        public decimal? Par_MaxValue { get; set; }

        //PARAMETRY Haczyk
        public string Par_True { get; set; }
        public string Par_False { get; set; }
        public bool Par_TrueWarring { get; set; }
        public bool Par_FalseWarring { get; set; }


        /// <summary>XML From Pole_wlasne.Parametr2</summary>
        public void WczytajParametry()
        {            
            // Defaults are set before parsing, so any element missing from the XML keeps its
            // default: a step of 1, "" for true, "X" for false and no warnings.
            Int32 u = 1;
            Par_Min = null;
            Par_Max = null;
            Par_Skok = new Decimal?(u);
            Par_MinValue = null;
            Par_MaxValue = null;
            Par_True = "";
            Par_False = "X";
            Par_TrueWarring = false;
            Par_FalseWarring = false;

            // A null Parametr2, an empty string or bad XML throws inside Parse and is swallowed,
            // leaving all defaults; a failure on a later element keeps the values already read
            // before it.
            try
            {
                XElement didPar = XElement.Parse(this.Parametr2);
                // Each Any check comes first because Element returns null when the child is
                // missing; with duplicate children only the first is read.
                if (didPar.Elements("Par_Min").Any()) Par_Min = did.NaDecimalN(didPar.Element("Par_Min").Value.ToString());
                if (didPar.Elements("Par_Max").Any()) Par_Max = did.NaDecimalN(didPar.Element("Par_Max").Value.ToString());
                if (didPar.Elements("Par_Skok").Any()) Par_Skok = did.NaDecimalN(didPar.Element("Par_Skok").Value.ToString());
                if (didPar.Elements("Par_MinValue").Any()) Par_MinValue = did.NaDecimalN(didPar.Element("Par_MinValue").Value.ToString());
                if (didPar.Elements("Par_MaxValue").Any()) Par_MaxValue = did.NaDecimalN(didPar.Element("Par_MaxValue").Value.ToString());
                if (didPar.Elements("Par_True").Any()) Par_True = did.NaStringN(didPar.Element("Par_True").Value.ToString());
                if (didPar.Elements("Par_False").Any()) Par_False = did.NaStringN(didPar.Element("Par_False").Value.ToString());
                if (didPar.Elements("Par_TrueWarring").Any()) Par_TrueWarring = did.NaBoolean(didPar.Element("Par_TrueWarring").Value.ToString());
                if (didPar.Elements("Par_FalseWarring").Any()) Par_FalseWarring = did.NaBoolean(didPar.Element("Par_FalseWarring").Value.ToString());
            }
            catch { }            
        }

        /// <summary>XML To Pole_wlasne.Parametr2</summary>
        public string ZwrocParametry()
        {            
            // For Liczba only limits that are not null are written, each as CDATA, so a null value
            // becomes an absent element and WczytajParametry turns it back into its default.
            if (Rodzaj == RodzajPola.Liczba)
            {
                XElement didPar = new XElement("Parametry");
                if (Par_Min != null) didPar.Add(new XElement("Par_Min", new XCData(did.NaString(Par_Min))));
                if(Par_Max != null) didPar.Add(new XElement("Par_Max", new XCData(did.NaString(Par_Max))));
                if(Par_Skok != null) didPar.Add(new XElement("Par_Skok", new XCData(did.NaString(Par_Skok))));
                if(Par_MinValue != null) didPar.Add(new XElement("Par_MinValue", new XCData(did.NaString(Par_MinValue))));
                if(Par_MaxValue != null) didPar.Add(new XElement("Par_MaxValue", new XCData(did.NaString(Par_MaxValue))));               
                return didPar.ToString(); 
                                               
            }
            else if (Rodzaj == RodzajPola.Haczyk)
            {
                // For Haczyk both warning flags are always written, while the two texts are
                // written only when they are not null.
                XElement didPar = new XElement("Parametry");
                if (Par_True != null) didPar.Add(new XElement("Par_True", new XCData(did.NaString(Par_True))));                    
                if (Par_False != null) didPar.Add(new XElement("Par_False", new XCData(did.NaString(Par_False))));
                didPar.Add(new XElement("Par_TrueWarring", new XCData(did.NaString(Par_TrueWarring))));
                didPar.Add(new XElement("Par_FalseWarring", new XCData(did.NaString(Par_FalseWarring))));
                return didPar.ToString();
            }
            // Other kinds store an empty string; parsing that throws in WczytajParametry, so such
            // fields always read back the defaults.
            return string.Empty;
        }

        public SlownikObiektow Slownik(BazaProdukcji bazaPGT)
        {
            // Only the three SlownikPGT kinds return a dictionary; every other kind gets null
            // without touching the database.
            if (this.Rodzaj == RodzajPola.SlownikPGT_Tekst || this.Rodzaj == RodzajPola.SlownikPGT_Data || this.Rodzaj == RodzajPola.SlownikPGT_Liczba)
            {                
                // Parametr must convert to a positive id, otherwise nothing is loaded and the
                // cached value, usually null, is returned.
                if (slownik == null && did.NaInt(this.Parametr) > 0)
                {
                    SlownikObiektow.Wczytaj(out slownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, did.NaInt(this.Parametr), false);
                }
                return slownik;
            }   
            return null;
        }      

        public Tuple2<int, string>[] SlownikSQL(BazaProdukcji bazaPGT)
        {
            if (this.Rodzaj == RodzajPola.SlownikSQL_Tekst || this.Rodzaj == RodzajPola.SlownikSQL_Data || this.Rodzaj == RodzajPola.SlownikSQL_Liczba)
            {                
                // The query text comes from Parametr as it is and is run with no parameters; an
                // empty or blank Parametr skips the query.
                if (slownikSQL == null && did.NaString(this.Parametr).Trim().Length > 0)
                {
                    try
                    {
                        using (System.Data.DataTable dt = bazaPGT.Baza.Zapytanie(this.Parametr, new System.Data.SqlClient.SqlParameter[] { }, 1))
                        {
                            if (dt != null)
                            {
                                var tmp = new System.Collections.Generic.List<Tuple2<int, string>>();
                                foreach (System.Data.DataRow dr in dt.Rows)
                                {
                                    // Only the first two columns of each row are read, so the
                                    // query must return at least two; fewer columns throw and are
                                    // caught below.
                                    var t = new Tuple2<int, string>(did.NaInt(dr[0]), did.NaString(dr[1]));
                                    tmp.Add(t);
                                }
                                slownikSQL = tmp.ToArray();
                            }
                            else
                            {
                                slownikSQL = null;
                            }
                        }
                    }
                    catch
                    {
                        slownikSQL = null;
                    }
                }
                return slownikSQL;
            }
            return null;
        }

        /// <summary>
        /// Counts the zeros directly after the first dot. For "0.00 X", Split gives "0", the
        /// substring starts at index 2 and reads "00 X", and the count stops at the space, giving
        /// 2. A null Format throws and is caught as 0.
        /// </summary>
        public int MiejscPoPrzecinku()
        {
            try
            {
                if (this.Format.Contains("."))
                {
                    string tmp = this.Format.Substring(this.Format.Split('.')[0].Length + 1).Trim();
                    int t = 0;
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        if (tmp[i] == '0') t++;
                        else break;
                    }
                    return t;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// "0.00 X" - Sufx: "X"
        /// "0.00 %" - Sufx: "%"
        /// </summary>
        public string Sufix()
        {
            try
            {
                if (this.MiejscPoPrzecinku() > 0)
                {
                    // The unit starts after the part before the dot, the dot and the zeros. For
                    // "0.00 X" this is 1 + 1 + 2 = 4, which gives " X", trimmed to "X".
                    string tmp = this.Format.Substring(this.Format.Split('.')[0].Length + 1 + this.MiejscPoPrzecinku()).Trim();
                    // Backslashes, which escape literal characters in .NET number formats, are
                    // removed, so "0.00 \%" gives "%".
                    return tmp.Replace(@"\", "");
                }
                else
                {
                    // With no decimal places the text after the last '0' is taken; if Format has
                    // no '0' at all, index stays 0 and the text after the first character is
                    // returned.
                    Int32 index = 0;
                    for (int i = 0; i < this.Format.Length; i++)
                    {
                        if (this.Format[i] == '0') index = i;
                    }
                    string tmp = this.Format.Substring(index + 1).Trim();
                    return tmp.Replace(@"\", "");
                }
            }
            catch
            {
                return string.Empty;
            }            
        }
    }
}
