/*
 * Represents one row of the _produkcjaGT_StanowiskoElementMasowy table, which links a Stanowisko
 * to a product (Id_tw) and a RodzajZapotrzebowania, and handles creating that table and reading,
 * saving and deleting its rows. Related objects are loaded lazily from their ids, either through
 * the optional _Buffor or directly from the databases. Rows become objects through EncjaZRow,
 * which WczytajElementyStanowiska uses to fill a Stanowisko's ElementyMasowe. Zapisz inserts the
 * row when Id is 0 and updates it otherwise.
 */
using System;
using System.Collections.Generic;
using adBaza;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    public class StanowiskoElementMasowy 
{
        /// <summary>
        /// These connections are kept so that the lazy getters can load related objects later,
        /// after construction.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// When set, the lazy getters ask this buffer for Stanowisko and TowarGT instead of
        /// querying the databases.
        /// </summary>
        public _Buffor Buffor { get; set; }
        
        public StanowiskoElementMasowy(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

	    public int Id { get; set; }
	
        /// <summary>
        /// Only this class can change it: through the Stanowisko setter, or in the object
        /// initializer in EncjaZRow.
        /// </summary>
        public int Stanowisko_Id { get; private set;}
        private Stanowisko stanowisko;
        public virtual Stanowisko Stanowisko 
        {
		    get 
            { 
			    // An id of 0 means no Stanowisko is assigned, so nothing is loaded.
			    if (Stanowisko_Id == 0)
				    return null; 
                else 
				{ 
					// The loaded object is cached in the field. If loading leaves it null, the
					// next access tries again.
					if (stanowisko == null) 
				    { 
						if (Buffor == null)
		                    Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false); 
					    else
						    stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
					} 
				    return stanowisko; 
				} 
		    }
		    set 
            {
                stanowisko = value;
			    // Setting the object keeps the id in step, so Zapisz and later lazy loads see the
			    // same Stanowisko.
			    Stanowisko_Id = value == null ? 0 : value.Id; 
		    } 
        }

        public int Id_tw { get; set; }
        private ITowarERP  towarGT;
        public ITowarERP  TowarGT
        {
            get 
            { 
                // Lazy loading as in Stanowisko: 0 in Id_tw means no product, and a null result is
                // retried on the next access.
                if (towarGT == null) 
                { 
                    if(Id_tw != 0)
                    {
                        if(Buffor == null)
                        {
                            string k;
                            // The second out value, k, is not used.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out k, Id_tw); 
                        }
                        else
                            towarGT = Buffor.GetTowarGT(Id_tw);
                        return towarGT;
                    }
                    else
                        return null;
                }
                else
                    return towarGT;
            }
            set 
            {
                towarGT = value;
                // The assigned product must implement IEncja, or this cast throws
                // InvalidCastException.
                Id_tw = value == null? 0 : ((IEncja)value).Id;
            }
        }

        public RodzajZapotrzebowania Rodzaj { get; set; }

        public bool DoUsuniecia { get; set; }
        
        /// <summary>
        /// The prefix lets the method read aliased columns from a joined query. For example, prefix
        /// "e_" reads "e_Id", "e_Stanowisko_Id" and so on. No buffer is passed, so related objects
        /// are loaded straight from the databases.
        /// </summary>
        public static StanowiskoElementMasowy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return    new StanowiskoElementMasowy(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
        Id = dr[prefix + "Id"].NaInt2()
        ,Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2()
        ,Id_tw = dr[prefix + "Id_tw"].NaInt2()
        ,Rodzaj = (RodzajZapotrzebowania)dr[prefix + "Rodzaj"].NaInt2()
	 		};
        }

        /// <summary>
        /// Zapisuje nową encję w bazie danych
        /// </summary>
        /// <param name="_bazaProdukcji">Inna baza danych w/w BazaProdukcji niż w strukturze</param>
        /// <returns>Czy wszystko się powiodło</returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
			// Id 0 marks an object that has never been saved, so it is inserted. Any other Id
			// updates the existing row.
			if (Id == 0)
            {
                try
                {
                    Odpowiedz res_tr = new Odpowiedz();
                    // The database passed in as an argument takes precedence over the one stored
                    // in the object.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie( @"INSERT INTO _produkcjaGT_StanowiskoElementMasowy (
                                    Stanowisko_Id
                                    ,Id_tw
                                    ,Rodzaj
                            ) VALUES (
                                    @Stanowisko_Id
                                    ,@Id_tw
                                    ,@Rodzaj
                            )", new SqlParameter[] { new SqlParameter("@Stanowisko_Id", Stanowisko == null ? DBNull.Value : (object)Stanowisko.Id)
                                , new SqlParameter("@Id_tw", Id_tw)
                                , new SqlParameter("@Rodzaj", (int) Rodzaj) }, false, true
                        )
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", res_tr))
                    {
                        // The new identity value is returned through res_tr. Once it is stored in
                        // Id, the next Zapisz call updates the row instead of inserting it again.
                        Id = res_tr.id; // w tym miejscu brak zapisu polecenia do LOG
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Any exception is reported as false, and Id stays 0.
                    return false;
                }
            }
            else
			{
                try
                {
                    Odpowiedz res_tr = new Odpowiedz();
                    // This is the same transaction as the insert, but it is keyed by Id and
                    // nothing is read back.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie( @"UPDATE _produkcjaGT_StanowiskoElementMasowy
                                SET Stanowisko_Id = @Stanowisko_Id
                                    ,Id_tw = @Id_tw
                                    ,Rodzaj = @Rodzaj
                                WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id)
                                , new SqlParameter("@Stanowisko_Id", Stanowisko == null ? DBNull.Value : (object)Stanowisko.Id)
                                , new SqlParameter("@Id_tw", Id_tw)
                                , new SqlParameter("@Rodzaj", (int) Rodzaj) }, false, false
                        )
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", res_tr))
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
        /// Loads every element row of the given Stanowisko and replaces its ElementyMasowe list. If
        /// no rows match, the list is empty and the method still returns true.
        /// </summary>
        public static bool WczytajElementyStanowiska(Stanowisko stanowisko, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_StanowiskoElementMasowy
                        WHERE Stanowisko_Id = @Stanowisko_Id", new SqlParameter[] { new SqlParameter("@Stanowisko_Id", stanowisko.Id) }, 10))
                {
                    if (dane != null)
                    {
                        // A new list is created only after the query succeeds. If the query fails,
                        // the previous list is kept.
                        stanowisko.ElementyMasowe = new List<StanowiskoElementMasowy>();
                        foreach (DataRow r in dane.Rows)
                        {
                            StanowiskoElementMasowy encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Assigning the parent object directly means Stanowisko_Id is set and
                            // the object is cached, so the getter never reloads it.
                            encja.Stanowisko = stanowisko;
                            stanowisko.ElementyMasowe.Add(encja);
                        }
                        return true;
                     }
                     else
                         return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the table with a foreign key to _produkcjaGT_Stanowisko, so that table must
        /// already exist. If the table is already there, CREATE TABLE fails and the method returns
        /// false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz res_tr = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] {
                                new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_StanowiskoElementMasowy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Stanowisko_Id] [int] NOT NULL,
	                        [Id_tw] [int] NULL,
                            [Rodzaj] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_StanowiskoElementMasowy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]
                        
                        ALTER TABLE [dbo].[_produkcjaGT_StanowiskoElementMasowy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przydział_dbo.Stanowisko_Stanowisko_Id] FOREIGN KEY([Stanowisko_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_StanowiskoElementMasowy] CHECK CONSTRAINT [FK_dbo.Przydział_dbo.Stanowisko_Stanowisko_Id]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", res_tr))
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

        /// <summary>
        /// Deletes one row by Id. Success is judged only by a non-null result, not by the number of
        /// rows deleted.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt2 = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_StanowiskoElementMasowy
                    WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt2 != null)
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// In service mode the Id is shown next to the full type name that object.ToString gives.
        /// Otherwise the product name is shown, which can trigger the lazy load of TowarGT. A dash
        /// stands for no product.
        /// </summary>
        public override string  ToString()
        {
            if (bazaProdukcji.TrybSerwisowy)
                return "Id:" + Id.ToString() + " - " + base.ToString();
            else
                return TowarGT == null ? "-" : TowarGT.Nazwa;
        }
    }
}
