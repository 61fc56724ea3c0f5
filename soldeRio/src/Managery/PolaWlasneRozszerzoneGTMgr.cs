/*
 * Reads and creates rows of the pw_Dane table through three lookup overloads and one insert, and
 * each turns the single resulting row into an entity via EncjaZRow. All four methods follow the
 * same pattern. Each builds a parameterised SQL text, runs it through BazaSQL.Zapytanie and
 * accepts the result only when exactly one row comes back. Each reports the outcome as a bool,
 * with an error text in an out parameter. Exceptions never leave the methods: they are caught, and
 * their message is appended to a prefix naming the method and its arguments. The lookups differ
 * only in their WHERE clause: by row id, by object id and type, or by object id, position id and
 * type.
 */
using System;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;
using adWspolne;

using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    /// <summary>
    /// Manager for pw_Dane records. It declares no fields of its own, so the BazaSQL and BazaERP
    /// members used by every method are inherited, and the methods keep no state between calls.
    /// </summary>
    [ComVisible(false)]
    public class PolaWlasneRozszerzoneGTMgr : MgrBazowy<Encje.PolaWlasneRozszerzoneGT,
        IPolaWlasneRozszerzoneERP>, IPolaWlasneRozszerzoneMgr
    {
        #region [ Konstruktory ]

        /// <summary>
        /// Hands the ERP database object to MgrBazowy and initialises nothing else, so every method
        /// below depends on what the base class sets up from erp.
        /// </summary>
        public PolaWlasneRozszerzoneGTMgr(IBazaERP erp)
            : base(erp) { }

        #endregion

        #region [ Metody ]

        /// <summary>
        /// Pobiera pola wlasne rozszerzone z bazy ERP dla podanego id rekordu
        /// </summary>
        /// <param name="pola">zwrócone pola wlasne rozszerzone</param>
        /// <param name="err">wynik operacji, "" gdy ok, lub opis błędu</param>
        /// <param name="pwd_id">id rekordu</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, int pwd_id)
        {
            // Selects the four key columns and six groups of ten numbered columns, 64 columns in
            // all, in a fixed order. The other two lookup queries repeat this exact list and feed
            // the same EncjaZRow conversion, so a column added or removed here has to change in
            // all three.
            string sql = @"
                    SELECT pwd_Id
                      ,pwd_TypObiektu
                      ,pwd_IdObiektu
                      ,pwd_IdPozycji

                      ,pwd_Data01
                      ,pwd_Data02
                      ,pwd_Data03
                      ,pwd_Data04
                      ,pwd_Data05
                      ,pwd_Data06
                      ,pwd_Data07
                      ,pwd_Data08
                      ,pwd_Data09
                      ,pwd_Data10

                      ,pwd_Liczba01
                      ,pwd_Liczba02
                      ,pwd_Liczba03
                      ,pwd_Liczba04
                      ,pwd_Liczba05
                      ,pwd_Liczba06
                      ,pwd_Liczba07
                      ,pwd_Liczba08
                      ,pwd_Liczba09
                      ,pwd_Liczba10

                      ,pwd_Tekst01
                      ,pwd_Tekst02
                      ,pwd_Tekst03
                      ,pwd_Tekst04
                      ,pwd_Tekst05
                      ,pwd_Tekst06
                      ,pwd_Tekst07
                      ,pwd_Tekst08
                      ,pwd_Tekst09
                      ,pwd_Tekst10

                      ,pwd_Kwota01
                      ,pwd_Kwota02
                      ,pwd_Kwota03
                      ,pwd_Kwota04
                      ,pwd_Kwota05
                      ,pwd_Kwota06
                      ,pwd_Kwota07
                      ,pwd_Kwota08
                      ,pwd_Kwota09
                      ,pwd_Kwota10

                      ,pwd_Fk01
                      ,pwd_Fk02
                      ,pwd_Fk03
                      ,pwd_Fk04
                      ,pwd_Fk05
                      ,pwd_Fk06
                      ,pwd_Fk07
                      ,pwd_Fk08
                      ,pwd_Fk09
                      ,pwd_Fk10

                      ,pwd_Flaga01
                      ,pwd_Flaga02
                      ,pwd_Flaga03
                      ,pwd_Flaga04
                      ,pwd_Flaga05
                      ,pwd_Flaga06
                      ,pwd_Flaga07
                      ,pwd_Flaga08
                      ,pwd_Flaga09
                      ,pwd_Flaga10
                  FROM pw_Dane
                    WHERE pwd_Id = @id";
            // The id is bound as a SQL parameter rather than concatenated into the text, so any
            // int value, including zero or a negative number, reaches the query unchanged as a
            // value.
            SqlParameter p0 = new SqlParameter("@id", pwd_id);
            try
            {
                // The entity is built from the row inside the using block, before the DataTable is
                // disposed at its end.
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, new SqlParameter[] { p0 }, 10))
                {
                    // Zero rows and more than one row both take the failure branch; the method
                    // never picks one row out of several.
                    if (dt.Rows.Count == 1)
                    {
                        pola = Encje.PolaWlasneRozszerzoneGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        // On failure pola is always null, and err starts with the method name and
                        // the id as rendered by NaString, followed by the row-count note.
                        pola = null;
                        err = "PobierzPolaWlasneRozszerzone(" + pwd_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                } // using dt
            }
            catch (Exception ex)
            {
                // Any exception raised by the query or by EncjaZRow is caught here. Callers see
                // only false and the exception message; the exception object and its stack trace
                // are not passed on.
                err = "PobierzPolaWlasneRozszerzone(" + pwd_id.NaString() + "): " + ex.Message;
                pola = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera pola wlasne rozszerzone z bazy ERP dla podanego id obiektu
        /// </summary>
        /// <param name="pola">zwrócone pola wlasne rozszerzone</param>
        /// <param name="err">wynik operacji, "" gdy ok, lub opis błędu</param>
        /// <param name="idObiektu">id pozycji rekordu nadrzednego</param>
        /// <param name="typObiektu">typ id pozycji rekordu nadrzednego</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, int idObiektu,
            TypObiektuPWR_ERP typObiektu)
        {
            // Same column list as the lookup by id; only the WHERE clause differs, matching object
            // id and object type together.
            string sql = @"
                    SELECT pwd_Id
                      ,pwd_TypObiektu
                      ,pwd_IdObiektu
                      ,pwd_IdPozycji

                      ,pwd_Data01
                      ,pwd_Data02
                      ,pwd_Data03
                      ,pwd_Data04
                      ,pwd_Data05
                      ,pwd_Data06
                      ,pwd_Data07
                      ,pwd_Data08
                      ,pwd_Data09
                      ,pwd_Data10

                      ,pwd_Liczba01
                      ,pwd_Liczba02
                      ,pwd_Liczba03
                      ,pwd_Liczba04
                      ,pwd_Liczba05
                      ,pwd_Liczba06
                      ,pwd_Liczba07
                      ,pwd_Liczba08
                      ,pwd_Liczba09
                      ,pwd_Liczba10

                      ,pwd_Tekst01
                      ,pwd_Tekst02
                      ,pwd_Tekst03
                      ,pwd_Tekst04
                      ,pwd_Tekst05
                      ,pwd_Tekst06
                      ,pwd_Tekst07
                      ,pwd_Tekst08
                      ,pwd_Tekst09
                      ,pwd_Tekst10

                      ,pwd_Kwota01
                      ,pwd_Kwota02
                      ,pwd_Kwota03
                      ,pwd_Kwota04
                      ,pwd_Kwota05
                      ,pwd_Kwota06
                      ,pwd_Kwota07
                      ,pwd_Kwota08
                      ,pwd_Kwota09
                      ,pwd_Kwota10

                      ,pwd_Fk01
                      ,pwd_Fk02
                      ,pwd_Fk03
                      ,pwd_Fk04
                      ,pwd_Fk05
                      ,pwd_Fk06
                      ,pwd_Fk07
                      ,pwd_Fk08
                      ,pwd_Fk09
                      ,pwd_Fk10

                      ,pwd_Flaga01
                      ,pwd_Flaga02
                      ,pwd_Flaga03
                      ,pwd_Flaga04
                      ,pwd_Flaga05
                      ,pwd_Flaga06
                      ,pwd_Flaga07
                      ,pwd_Flaga08
                      ,pwd_Flaga09
                      ,pwd_Flaga10
                  FROM pw_Dane
                    WHERE pwd_IdObiektu = @pwd_IdObiektu AND pwd_TypObiektu = @pwd_TypObiektu";
            SqlParameter p0 = new SqlParameter("@pwd_IdObiektu", idObiektu);
            // The enum is cast to int, so the parameter carries the numeric value that
            // pwd_TypObiektu is compared against.
            SqlParameter p1 = new SqlParameter("@pwd_TypObiektu", (int)typObiektu);
            try
            {
                // Both parameters go in one array, and the query runs just as in the lookup by id.
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, new SqlParameter[] { p0, p1 }, 10))
                {
                    // If several rows share the same object id and type, this branch is not taken
                    // and the method fails instead of choosing one of them.
                    if (dt.Rows.Count == 1)
                    {
                        pola = Encje.PolaWlasneRozszerzoneGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        pola = null;
                        // The failure text lists the object id and then the numeric type, both
                        // rendered by NaString.
                        err = "PobierzPolaWlasneRozszerzone(" + idObiektu.NaString() + ", " + ((int)typObiektu).NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                } // using dt
            }
            catch (Exception ex)
            {
                // Exceptions are reported with the same id-and-type prefix as the row-count
                // failure above, so both kinds of failure can be matched by their start.
                err = "PobierzPolaWlasneRozszerzone(" + idObiektu.NaString() + ", " + ((int)typObiektu).NaString() + "): " + ex.Message;
                pola = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera pola wlasne rozszerzone z bazy ERP dla podanego id obiektu
        /// </summary>
        /// <param name="pola">zwrócone pola wlasne rozszerzone</param>
        /// <param name="err">wynik operacji, "" gdy ok, lub opis błędu</param>
        /// <param name="idObiektu">id pozycji rekordu nadrzednego</param>
        /// <param name="idPozycji">Id pozycji dokumentu lub rekordu</param>
        /// <param name="typObiektu">typ id pozycji rekordu nadrzednego</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, int idObiektu,
            int idPozycji, TypObiektuPWR_ERP typObiektu)
        {
            // Adds pwd_IdPozycji to the filter, so rows for the same object and type but for
            // different positions are told apart.
            string sql = @"
                    SELECT pwd_Id
                      ,pwd_TypObiektu
                      ,pwd_IdObiektu
                      ,pwd_IdPozycji

                      ,pwd_Data01
                      ,pwd_Data02
                      ,pwd_Data03
                      ,pwd_Data04
                      ,pwd_Data05
                      ,pwd_Data06
                      ,pwd_Data07
                      ,pwd_Data08
                      ,pwd_Data09
                      ,pwd_Data10

                      ,pwd_Liczba01
                      ,pwd_Liczba02
                      ,pwd_Liczba03
                      ,pwd_Liczba04
                      ,pwd_Liczba05
                      ,pwd_Liczba06
                      ,pwd_Liczba07
                      ,pwd_Liczba08
                      ,pwd_Liczba09
                      ,pwd_Liczba10

                      ,pwd_Tekst01
                      ,pwd_Tekst02
                      ,pwd_Tekst03
                      ,pwd_Tekst04
                      ,pwd_Tekst05
                      ,pwd_Tekst06
                      ,pwd_Tekst07
                      ,pwd_Tekst08
                      ,pwd_Tekst09
                      ,pwd_Tekst10

                      ,pwd_Kwota01
                      ,pwd_Kwota02
                      ,pwd_Kwota03
                      ,pwd_Kwota04
                      ,pwd_Kwota05
                      ,pwd_Kwota06
                      ,pwd_Kwota07
                      ,pwd_Kwota08
                      ,pwd_Kwota09
                      ,pwd_Kwota10

                      ,pwd_Fk01
                      ,pwd_Fk02
                      ,pwd_Fk03
                      ,pwd_Fk04
                      ,pwd_Fk05
                      ,pwd_Fk06
                      ,pwd_Fk07
                      ,pwd_Fk08
                      ,pwd_Fk09
                      ,pwd_Fk10

                      ,pwd_Flaga01
                      ,pwd_Flaga02
                      ,pwd_Flaga03
                      ,pwd_Flaga04
                      ,pwd_Flaga05
                      ,pwd_Flaga06
                      ,pwd_Flaga07
                      ,pwd_Flaga08
                      ,pwd_Flaga09
                      ,pwd_Flaga10
                  FROM pw_Dane
                    WHERE pwd_IdObiektu = @pwd_IdObiektu AND pwd_IdPozycji = @pwd_IdPozycji AND pwd_TypObiektu = @pwd_TypObiektu";
            SqlParameter p0 = new SqlParameter("@pwd_IdObiektu", idObiektu);
            SqlParameter p1 = new SqlParameter("@pwd_IdPozycji", idPozycji);
            // As in the other overloads, the enum type is bound by its int value.
            SqlParameter p2 = new SqlParameter("@pwd_TypObiektu", (int)typObiektu);
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, new SqlParameter[] { p0, p1, p2 }, 10))
                {
                    // Success again requires exactly one matching row for the combination of
                    // object id, position id and type.
                    if (dt.Rows.Count == 1)
                    {
                        pola = Encje.PolaWlasneRozszerzoneGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        pola = null;
                        err = "PobierzPolaWlasneRozszerzone(" + idObiektu.NaString() + ", " + ((int)typObiektu).NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                } // using dt
            }
            catch (Exception ex)
            {
                err = "PobierzPolaWlasneRozszerzone(" + idObiektu.NaString() + ", " + ((int)typObiektu).NaString() + "): " + ex.Message;
                pola = null;
                return false;
            }
        }

        /// <summary>
        /// Wstawia rekord z polami wlasnymi do bazy ERP
        /// </summary>
        /// <param name="pola">zwrócone wstawione pola wlasne rozszerzone</param>
        /// <param name="err">opis błędu, "" gdy sukces</param>
        /// <param name="typObiektu">Typ obiektu, którego dodane pole własne dotyczy</param>
        /// <param name="idObiektu">Id rekordu/pozycji nadrzędnego, którego pole własne będą dotyczyły.</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool WstawPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, TypObiektuPWR_ERP typObiektu, int idObiektu)
        {
            // Runs as one batch. spIdentyfikator is called for 'pw_Dane' and writes the new id
            // into @id. The INSERT then stores only the id, the type and the object id, and the
            // final SELECT * reads the new row back. The INSERT returns no result set, so the
            // DataTable comes from that SELECT and holds every column of pw_Dane, not only the
            // three that were set.
            string sql = @"
                    DECLARE @id INT;
                    SET @id = 0;
                    EXEC spIdentyfikator 'pw_Dane', 1, @id OUTPUT;  

                    INSERT INTO pw_Dane
                    (
	                    pwd_Id, 
	                    pwd_TypObiektu, 
	                    pwd_IdObiektu
                    )
                    VALUES
                    (
                        @id,
	                    @pwd_TypObiektu, 
	                    @pwd_IdObiektu
                    )

                    SELECT *
                    FROM pw_Dane
                    WHERE pwd_Id = @id";

            // Only the type and the object id come from C#. @id is declared inside the batch and
            // filled there, so it is not passed as a parameter.
            SqlParameter p0 = new SqlParameter("@pwd_TypObiektu", (int)typObiektu);
            SqlParameter p1 = new SqlParameter("@pwd_IdObiektu", idObiektu);

            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, new SqlParameter[] { p0, p1 }, 10))
                {
                    // Success means the final SELECT found exactly the one row with the new id,
                    // which is then converted like the rows from the lookups.
                    if (dt.Rows.Count == 1)
                    {
                        pola = Encje.PolaWlasneRozszerzoneGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        pola = null;
                        // The failure text names only idObiektu, not the object type.
                        err = "WstawPolaWlasneRozszerzone(" + idObiektu.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                } // using dt
            }
            catch (Exception ex)
            {
                // An exception raised after the INSERT has run, for example inside EncjaZRow,
                // still ends here with false. A false result therefore does not by itself prove
                // that no row was added.
                err = "WstawPolaWlasneRozszerzone(" + idObiektu.NaString() + "): " + ex.Message;
                pola = null;
                return false;
            }
        }

        #endregion
    }
}
