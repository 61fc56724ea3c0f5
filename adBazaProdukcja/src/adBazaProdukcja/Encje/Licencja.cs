/*
 * Extends the licence type from adLicencja with storage in the _produkcjaGT_Licencja table, which
 * keeps only an Id and the key. The key is encoded with TryEncode before each write and decoded
 * with TryDecode on reading. EncjaZRow then calls the inherited Wczytaj with the decoded key to
 * fill the remaining licence data. The behaviour methods map OpiekunId to fixed contact and
 * support details built in code, and only the value 0 gets real content.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using adBaza;
using adWspolne;
using System.Data.SqlClient;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    public class Licencja : adLicencja.Licencja
    {
        #region "KONSTRUKTORY"
	    /// <summary>
	    /// Default target of Zapisz. Loaders pass their own handle to each instance they create.
	    /// </summary>
	    private BazaProdukcji bazaProdukcji;
	    public _Buffor Buffor { get; set; }

	    public Licencja(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
	    {
	        this.Buffor = _buffor;
	        bazaProdukcji = _bazaProdukcji;
	    }
	    #endregion
        #region "ZACHOWANIA"
        /// <summary>
        /// Only OpiekunId 0 has an issuer name; every other value gets the fixed text
        /// "(nieokreślony)".
        /// </summary>
        public string Wystawiajacy()
        {
            switch (this.OpiekunId)
            {
                case 0: return "Firma Przykładowa S.A.";
                default: return "(nieokreślony)";
            }
        }
        /// <summary>
        /// Builds a new Opiekun from constants on every call, with no database read. Any OpiekunId
        /// other than 0 gets Id 0 and empty strings. The object receives the parameter
        /// bazaProdukcji, not the field.
        /// </summary>
        public Opiekun DaneOpiekuna(BazaProdukcji bazaProdukcji)
        {
            switch (this.OpiekunId)
            {
                case 0: return new Opiekun(bazaProdukcji)
                {
                    Id = 0,
                    Nazwa = "Firma Przykładowa S.A.",
                    Ulica = "ul. Przykładowa 1",
                    Miasto = "Przykładowo",
                    Kod = "00-000",
                    EMail = "biuro@firma-przykladowa.example",
                    NIP = "0000000000",
                    Telefon1 = "+48 (00) 00 00 000",
                    Telefon2 = "",
                    WWW = "www.firma-przykladowa.example",
                };
                default: return new Opiekun(bazaProdukcji)
                {
                    Id = 0,
                    Nazwa = "",
                    Ulica = "",
                    Miasto = "",
                    Kod = "",
                    EMail = "",
                    NIP = "",
                    Telefon1 = "",
                    Telefon2 = "",
                    WWW = "",
                };
            }
        }
        /// <summary>
        /// Returns a one-element array for OpiekunId 0 and null for every other value, so callers
        /// must test for null rather than for an empty array. The entry is built fresh on each
        /// call, with an empty log list and no last login.
        /// </summary>
        public Serwisant[] SerwisanciOpiekuna(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            switch(this.OpiekunId)
            {
                case 0:
                    return new Serwisant[]
                    {
                        new Serwisant(bazaProdukcji, bazaMagazyn, bazaKadry)
                        {
                            Id = 0,
                            Aktywny = true,
                            AdresFirmy = "ul. Przykładowa 1 00-000 Przykładowo",
                            Firma = "Firma Przykładowa S.A.",
                            Haslo = "<HASLO_SERWISANTA>",
                            Imie = "dział wsparcia",
                            Nazwisko = " ",
                            Telefon = "+48 (00) 00 00 000",
                            Logi = new List<LogSerwisowy>(),
                            OstatnieLogowanie  = null,                            
                        }
                    };
                default:
                    return null;
            }
        }
        #endregion
        #region "STATYCZNE - KONWERTERY"
        private static Licencja EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            string klucz_odkodowany;
            // Returns null when the stored key does not decode, so loaders can yield null entries.
            if (dr[prefix + "Klucz"].NaString2().TryDecode(out klucz_odkodowany))
            {
                Licencja licencja = new Licencja(bazaProdukcji)
                {
                    Id = dr[prefix + "Id"].NaInt2(),
                    Klucz = klucz_odkodowany,
                };
                string error;
                // The inherited Wczytaj fills the remaining licence data from the decoded key. Its
                // error text is dropped, and the licence is returned whatever that load produced.
                licencja.Wczytaj(out error, licencja.Klucz);
                return licencja;
            }
            else
                return null;
            
        }
        #endregion
        #region "STATYCZNE - ZAPISZ"
        /// <summary>
        /// Chooses INSERT when Id is 0 and UPDATE otherwise, encoding Klucz each time so that the
        /// table holds only the encoded form that EncjaZRow decodes. zapis_kaskadowy is not read.
        /// Returns false on a failed transaction or on any exception.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
	        // nowa encja, insert
	        if (this.Id == 0)
	        {
	            try
	            {
	                Odpowiedz odp = new Odpowiedz();
	                string klucz_zakodowany;
	                this.Klucz.TryEncode(out klucz_zakodowany);
	                if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{ 
                            new Zapytanie(
@"INSERT INTO _produkcjaGT_Licencja (
                                  Klucz
                            ) VALUES (
                                  @Klucz
                            )"
                            ,
                            new[] { 
                                 new SqlParameter("@Klucz", klucz_zakodowany)
                            }, false, true)}
                    ,IsolationLevel.Serializable,"Produkcja", odp))
	                {
	                    // Storing the new identity makes a second Zapisz on this object update the
	                    // same row instead of inserting again.
	                    this.Id = odp.id;
	                    return true;
	                }
	                else
	                    return false;
	            }
	            catch
	            {
	                return false;
	            }
	        }
	        // istniejaca encja, update
	        else
	        {
	            try
	            {
	                Odpowiedz odp = new Odpowiedz();
                    string klucz_zakodowany;
                    this.Klucz.TryEncode(out klucz_zakodowany);
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{ 
                             new Zapytanie(
@"UPDATE _produkcjaGT_Licencja 
                                SET Klucz = @Klucz
                                WHERE Id = @Id"
                             ,
                             new[] { 
                                  new SqlParameter("@Id", this.Id)
                                 ,new SqlParameter("@Klucz", klucz_zakodowany)
                             }, false, false)}
                    ,IsolationLevel.Serializable,"Produkcja", odp))
                    {
                        return true;
                    }
                    else
                        return false;
	            }
	            catch
	            {
	                return false;
	            }
	        }
	        }

	    /// <summary>
	    /// Returns true whenever exactly one row matches, even when the key fails to decode and
	    /// encja comes back null, so callers must check encja as well. wczytywanie_kaskadowe is not
	    /// read.
	    /// </summary>
	    public static bool Wczytaj(out Licencja encja,  BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe)
	    {
	        try
	        {
	            using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
@"
                        SELECT Id
                              ,Klucz
                        FROM _produkcjaGT_Licencja
                        WHERE Id = @id"
,new[]
{
 new SqlParameter("@id", id)
}
))
                {
                    if (dt != null)
	                {
	                    if (dt.Rows.Count == 1)
	                    {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji);
	                        return true;
	                    }
	                    else
	                    {
	                        encja = null;
	                        return false;
	                    }
	                }
	                else
	                {
	                    encja = null;
	                    return false;
	                }
	            }	            
	        }
	        catch
	        {
	            encja = null;
	            return false;
	        }
	    }
	    /// <summary>
	    /// Reads every row with no parameters. Rows whose key does not decode are added as null
	    /// entries, so the array may contain nulls. Any exception gives false and a null array.
	    /// </summary>
	    public static bool Wczytaj_Wszystkie(out Licencja[] encje,  BazaProdukcji bazaProdukcji)
	    {
	        try
	        {
	            using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
@"
                        SELECT *
                        FROM _produkcjaGT_Licencja"
,null
))
                {
                    if (dt != null)
	                {
	                    List<Licencja> encje_tmp = new List<Licencja>();
	                    foreach (DataRow dr in dt.Rows)
	                    {
	                        Licencja encja = EncjaZRow(dr, bazaProdukcji);
                            encje_tmp.Add(encja);
	                    }

	                    encje = encje_tmp.ToArray();
	                    return true;
	                }
	                else
	                {
	                    encje = null;
	                    return false;
	                }
	            }	            
	        }
	        catch
	        {
	            encje = null;
	            return false;
	        }
	    }
        #endregion 
        #region "STATYCZNE - METODY"
	    /// <summary>
	    /// Creates the table with an identity Id and an nvarchar(max) key in one serializable
	    /// transaction. Returns false on any error, including a table that already exists.
	    /// </summary>
	    public static bool Kreacja(MSSQL SQL)
	    {
	        try
	        {
	            Odpowiedz odp = new Odpowiedz();
	            if (SQL.Transakcja(new Zapytanie[]{     
new Zapytanie(                        @"CREATE TABLE [dbo].[_produkcjaGT_Licencja](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Klucz] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Licencja] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false)}
                ,IsolationLevel.Serializable, "Produkcja", odp))
	            {
	                return true;
	            }
	            else
	                return false;
	        }
	        catch
	        {
	            return false;
	        }
	    }
        #endregion

        public override string ToString()
        {
            // Prefixes the Id to the ToString of the adLicencja base type.
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
	}
}
