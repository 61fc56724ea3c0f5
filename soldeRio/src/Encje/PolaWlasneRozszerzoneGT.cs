/*
 * Holds the custom field values of one owner record in sixty nullable slots, ten each of dates,
 * integers, texts, amounts, Fk integers and flags. The owner is identified by a type, an object id
 * and a position id. EncjaZRow turns a pw_Dane DataRow into an instance, the caller changes slots,
 * and Aktualizuj writes every slot back in one parameterized UPDATE that finds the row by pwd_Id.
 * EncjaZRow hands its database object to the base constructor, and Aktualizuj later uses
 * this.Baza.BazaSQL from the base entity. Id therefore has to be set before Aktualizuj is called.
 */
using System;
using System.Data;

using adWspolne;
using tordeTo;
using tordeTo.Encje;
using adBaza;

namespace soldeRio.Encje
{
    /// <summary>
    /// Kept out of COM so that COM clients never see this entity, even if the rest of the assembly
    /// is exposed to them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PolaWlasneRozszerzoneGT : EncjaBazowy, IPolaWlasneRozszerzoneERP
    {
        #region IPolaWlasneRozszerzoneERP Members

        /// <summary>
        /// Key of the pw_Dane row. Aktualizuj finds the row to overwrite by this value alone.
        /// </summary>
        public override int Id { get; set; }
        /// <summary>
        /// Together with IdObiektu and IdPozycji, this says which record the fields belong to.
        /// These three are set only through the constructor. Aktualizuj never writes them back, so
        /// changing them here does not move the row.
        /// </summary>
        public TypObiektuPWR_ERP TypObiektu { get; set; }
        /// <summary>
        /// Read from pwd_IdObiektu through the non-nullable NaInt2, unlike the slots, so this value
        /// has no null state inside the entity. No lookup here checks that it points at an existing
        /// record.
        /// </summary>
        public int IdObiektu { get; set; }
        /// <summary>
        /// Read from pwd_IdPozycji in the same way as IdObiektu. The constructor requires it as a
        /// plain int, so an entity built by hand always carries some position value. Which value
        /// means that no position applies is not decided in this class.
        /// </summary>
        public int IdPozycji { get; set; }
        /// <summary>
        /// Ten slots per type, numbered 01 to 10. Each slot maps to the pwd_ column with the same
        /// suffix. EncjaZRow and Aktualizuj must keep that mapping in step.
        /// </summary>
        public DateTime? Data01{ get; set; }
        /// <summary>
        /// Every date slot is read with NaDateN2 and written back through the HasValue test in
        /// Aktualizuj. Boxing a DateTime? that has a value yields a boxed DateTime, so SqlParameter
        /// receives a DateTime and infers a date type from it, not a Nullable wrapper.
        /// </summary>
        public DateTime? Data02{ get; set; }
        public DateTime? Data03{ get; set; }
        public DateTime? Data04{ get; set; }
        public DateTime? Data05{ get; set; }
        public DateTime? Data06{ get; set; }
        public DateTime? Data07{ get; set; }
        public DateTime? Data08{ get; set; }
        public DateTime? Data09{ get; set; }
        public DateTime? Data10{ get; set; }

        /// <summary>
        /// Nullable like every slot, so an unfilled field stays distinct from zero or false and is
        /// saved back as a database NULL.
        /// </summary>
        public int? Liczba01{ get; set; }
        /// <summary>
        /// Read-only alias with no storage of its own: it changes whenever Liczba01 changes, has no
        /// column, and reaches the database only as pwd_Liczba01 through Aktualizuj. Moving that
        /// value to another Liczba slot would change what Metka returns without any compile error.
        /// </summary>
        public int? Metka => Liczba01;
        /// <summary>
        /// Integer slots make the same round trip as dates: NaIntN2 on read, and on write the
        /// HasValue test chooses between the boxed int and DBNull.Value.
        /// </summary>
        public int? Liczba02{ get; set; }
        public int? Liczba03{ get; set; }
        public int? Liczba04{ get; set; }
        public int? Liczba05{ get; set; }
        public int? Liczba06{ get; set; }
        public int? Liczba07{ get; set; }
        public int? Liczba08{ get; set; }
        public int? Liczba09{ get; set; }
        public int? Liczba10{ get; set; }

        /// <summary>
        /// Null here means the column is empty. An empty string is stored as an empty string, not
        /// as NULL.
        /// </summary>
        public string Tekst01{ get; set; }
        /// <summary>
        /// Text reaches SQL Server only as parameter values and is never spliced into the statement
        /// text, so quotes or other characters in a text slot do not change the UPDATE. Aktualizuj
        /// tests text slots with != null rather than HasValue, since string is a reference type.
        /// </summary>
        public string Tekst02{ get; set; }
        public string Tekst03{ get; set; }
        public string Tekst04{ get; set; }
        public string Tekst05{ get; set; }
        public string Tekst06{ get; set; }
        public string Tekst07{ get; set; }
        public string Tekst08{ get; set; }
        public string Tekst09{ get; set; }
        public string Tekst10{ get; set; }

        /// <summary>
        /// Amounts are read with NaDecimalN2 and written as a boxed decimal, or as DBNull.Value
        /// when empty. A stored 0.00 therefore comes back as 0 and not as null, and only null maps
        /// to NULL.
        /// </summary>
        public decimal? Kwota01{ get; set; }
        public decimal? Kwota02{ get; set; }
        public decimal? Kwota03{ get; set; }
        public decimal? Kwota04{ get; set; }
        public decimal? Kwota05{ get; set; }
        public decimal? Kwota06{ get; set; }
        public decimal? Kwota07{ get; set; }
        public decimal? Kwota08{ get; set; }
        public decimal? Kwota09{ get; set; }
        public decimal? Kwota10{ get; set; }

        /// <summary>
        /// Plain integers read from and written to the pwd_Fk columns. No lookup or check against
        /// another table happens here.
        /// </summary>
        public int? Fk01{ get; set; }
        /// <summary>
        /// The Fk slots use the same NaIntN2 conversion and the same HasValue test as the Liczba
        /// slots. The two kinds are handled identically in this class and differ only in their
        /// column names.
        /// </summary>
        public int? Fk02{ get; set; }
        public int? Fk03{ get; set; }
        public int? Fk04{ get; set; }
        public int? Fk05{ get; set; }
        public int? Fk06{ get; set; }
        public int? Fk07{ get; set; }
        public int? Fk08{ get; set; }
        public int? Fk09{ get; set; }
        /// <summary>
        /// Fk values go out as boxed ints like the Liczba values. If the database rejects a value
        /// for a pwd_Fk column, the exception is caught in Aktualizuj and the caller sees only
        /// false.
        /// </summary>
        public int? Fk10{ get; set; }

        /// <summary>
        /// Flags use NaBooleanN2 on read. A null flag is neither true nor false here and is saved
        /// as NULL, so code that tests a flag has to handle the third state, for example by
        /// comparing with == true.
        /// </summary>
        public bool? Flaga01{ get; set; }
        public bool? Flaga02{ get; set; }
        public bool? Flaga03{ get; set; }
        public bool? Flaga04{ get; set; }
        public bool? Flaga05{ get; set; }
        public bool? Flaga06{ get; set; }
        public bool? Flaga07{ get; set; }
        public bool? Flaga08{ get; set; }
        public bool? Flaga09{ get; set; }
        /// <summary>
        /// Flaga10 closes the sixty slots. In Aktualizuj the SET list ends with pwd_Flaga10 right
        /// before the WHERE clause, so a slot added after it needs its own leading comma there and
        /// its own entry in the parameter array.
        /// </summary>
        public bool? Flaga10{ get; set; }

        #endregion

        /// <summary>
        /// The owner triple comes in as arguments. Id and the field slots are filled afterwards, as
        /// EncjaZRow does with an object initializer.
        /// </summary>
        public PolaWlasneRozszerzoneGT(IBazaERP erp,
            TypObiektuPWR_ERP _TypObiektu, int _IdObiektu, int _IdPozycji)
            : base(erp)
        {
            // Assigned only after base(erp) has run, so any code in the base constructor still
            // sees these three at their default values.
            TypObiektu = _TypObiektu;
            IdObiektu = _IdObiektu;
            // None of the three values is validated. A zero or negative id is stored as given, and
            // an enum value with no named member is kept as it is.
            IdPozycji = _IdPozycji;
        }

        /// <summary>
        /// Builds the entity from one pw_Dane row. The row must carry every pwd_ column named
        /// below, or the indexer throws for the missing name. Each value goes through the matching
        /// nullable conversion, so NULL columns end up as null properties.
        /// </summary>
        public static IPolaWlasneRozszerzoneERP EncjaZRow(
            DataRow r, IBazaERP bazaSubiekta)
        {
            // The owner type is cast from the stored integer without a range check. A value with
            // no named member still produces an enum value.
            return new PolaWlasneRozszerzoneGT(
                bazaSubiekta,
                (TypObiektuPWR_ERP)r["pwd_TypObiektu"].NaInt2(),
                r["pwd_IdObiektu"].NaInt2(),
                r["pwd_IdPozycji"].NaInt2())
            {
                Id = r["pwd_Id"].NaInt2(),

                Data01 = r["pwd_Data01"].NaDateN2(),
                Data02 = r["pwd_Data02"].NaDateN2(),
                Data03 = r["pwd_Data03"].NaDateN2(),
                Data04 = r["pwd_Data04"].NaDateN2(),
                Data05 = r["pwd_Data05"].NaDateN2(),
                Data06 = r["pwd_Data06"].NaDateN2(),
                Data07 = r["pwd_Data07"].NaDateN2(),
                Data08 = r["pwd_Data08"].NaDateN2(),
                Data09 = r["pwd_Data09"].NaDateN2(),
                Data10 = r["pwd_Data10"].NaDateN2(),

                Liczba01 = r["pwd_Liczba01"].NaIntN2(),
                Liczba02 = r["pwd_Liczba02"].NaIntN2(),
                Liczba03 = r["pwd_Liczba03"].NaIntN2(),
                Liczba04 = r["pwd_Liczba04"].NaIntN2(),
                Liczba05 = r["pwd_Liczba05"].NaIntN2(),
                Liczba06 = r["pwd_Liczba06"].NaIntN2(),
                Liczba07 = r["pwd_Liczba07"].NaIntN2(),
                Liczba08 = r["pwd_Liczba08"].NaIntN2(),
                Liczba09 = r["pwd_Liczba09"].NaIntN2(),
                Liczba10 = r["pwd_Liczba10"].NaIntN2(),

                Tekst01 = r["pwd_Tekst01"].NaStringN2(),
                Tekst02 = r["pwd_Tekst02"].NaStringN2(),
                Tekst03 = r["pwd_Tekst03"].NaStringN2(),
                Tekst04 = r["pwd_Tekst04"].NaStringN2(),
                Tekst05 = r["pwd_Tekst05"].NaStringN2(),
                Tekst06 = r["pwd_Tekst06"].NaStringN2(),
                Tekst07 = r["pwd_Tekst07"].NaStringN2(),
                Tekst08 = r["pwd_Tekst08"].NaStringN2(),
                Tekst09 = r["pwd_Tekst09"].NaStringN2(),
                Tekst10 = r["pwd_Tekst10"].NaStringN2(),

                Kwota01 = r["pwd_Kwota01"].NaDecimalN2(),
                Kwota02 = r["pwd_Kwota02"].NaDecimalN2(),
                Kwota03 = r["pwd_Kwota03"].NaDecimalN2(),
                Kwota04 = r["pwd_Kwota04"].NaDecimalN2(),
                Kwota05 = r["pwd_Kwota05"].NaDecimalN2(),
                Kwota06 = r["pwd_Kwota06"].NaDecimalN2(),
                Kwota07 = r["pwd_Kwota07"].NaDecimalN2(),
                Kwota08 = r["pwd_Kwota08"].NaDecimalN2(),
                Kwota09 = r["pwd_Kwota09"].NaDecimalN2(),
                Kwota10 = r["pwd_Kwota10"].NaDecimalN2(),

                Fk01 = r["pwd_Fk01"].NaIntN2(),
                Fk02 = r["pwd_Fk02"].NaIntN2(),
                Fk03 = r["pwd_Fk03"].NaIntN2(),
                Fk04 = r["pwd_Fk04"].NaIntN2(),
                Fk05 = r["pwd_Fk05"].NaIntN2(),
                Fk06 = r["pwd_Fk06"].NaIntN2(),
                Fk07 = r["pwd_Fk07"].NaIntN2(),
                Fk08 = r["pwd_Fk08"].NaIntN2(),
                Fk09 = r["pwd_Fk09"].NaIntN2(),
                Fk10 = r["pwd_Fk10"].NaIntN2(),

                Flaga01 = r["pwd_Flaga01"].NaBooleanN2(),
                Flaga02 = r["pwd_Flaga02"].NaBooleanN2(),
                Flaga03 = r["pwd_Flaga03"].NaBooleanN2(),
                Flaga04 = r["pwd_Flaga04"].NaBooleanN2(),
                Flaga05 = r["pwd_Flaga05"].NaBooleanN2(),
                Flaga06 = r["pwd_Flaga06"].NaBooleanN2(),
                Flaga07 = r["pwd_Flaga07"].NaBooleanN2(),
                Flaga08 = r["pwd_Flaga08"].NaBooleanN2(),
                Flaga09 = r["pwd_Flaga09"].NaBooleanN2(),
                Flaga10 = r["pwd_Flaga10"].NaBooleanN2()
            };
        }

        /// <summary>
        /// Overwrites all sixty field columns of the row whose pwd_Id equals Id, including those
        /// left null, which become NULL. Returns false on any exception as well as when Transakcja
        /// reports failure, so callers cannot tell the two apart.
        /// </summary>
        public bool Aktualizuj()
        {
            // The try block also covers reading this.Baza.BazaSQL and building the sixty-one
            // parameters, one for @Id and one for each slot. A failure at any of these steps, such
            // as a null database object, is returned as false like a failed transaction.
            try
            {
                // Handed to Transakcja as its last argument.
                Odpowiedz odp = new Odpowiedz();

                // The update goes through the shared database object of the base entity, not
                // through a connection of its own.
                adBaza.MSSQL mssql = this.Baza.BazaSQL;
                // A single statement in one transaction at Serializable isolation, on the
                // connection named BazaGT. Every @pwd_ name in the SQL needs a parameter of the
                // same name below. Adding a slot means touching the property, EncjaZRow, the SET
                // list and the parameter list together.
                bool czyOK = mssql.Transakcja(new Zapytanie[] {
                new Zapytanie(
                @"UPDATE pw_Dane 
                                SET pwd_Data01 = @pwd_Data01
                                  ,pwd_Data02 = @pwd_Data02
                                  ,pwd_Data03 = @pwd_Data03
                                  ,pwd_Data04 = @pwd_Data04
                                  ,pwd_Data05 = @pwd_Data05
                                  ,pwd_Data06 = @pwd_Data06
                                  ,pwd_Data07 = @pwd_Data07
                                  ,pwd_Data08 = @pwd_Data08
                                  ,pwd_Data09 = @pwd_Data09
                                  ,pwd_Data10 = @pwd_Data10

                                  ,pwd_Liczba01 = @pwd_Liczba01
                                  ,pwd_Liczba02 = @pwd_Liczba02
                                  ,pwd_Liczba03 = @pwd_Liczba03
                                  ,pwd_Liczba04 = @pwd_Liczba04
                                  ,pwd_Liczba05 = @pwd_Liczba05
                                  ,pwd_Liczba06 = @pwd_Liczba06
                                  ,pwd_Liczba07 = @pwd_Liczba07
                                  ,pwd_Liczba08 = @pwd_Liczba08
                                  ,pwd_Liczba09 = @pwd_Liczba09
                                  ,pwd_Liczba10 = @pwd_Liczba10

                                  ,pwd_Tekst01 = @pwd_Tekst01
                                  ,pwd_Tekst02 = @pwd_Tekst02
                                  ,pwd_Tekst03 = @pwd_Tekst03
                                  ,pwd_Tekst04 = @pwd_Tekst04
                                  ,pwd_Tekst05 = @pwd_Tekst05
                                  ,pwd_Tekst06 = @pwd_Tekst06
                                  ,pwd_Tekst07 = @pwd_Tekst07
                                  ,pwd_Tekst08 = @pwd_Tekst08
                                  ,pwd_Tekst09 = @pwd_Tekst09
                                  ,pwd_Tekst10 = @pwd_Tekst10

                                  ,pwd_Kwota01 = @pwd_Kwota01
                                  ,pwd_Kwota02 = @pwd_Kwota02
                                  ,pwd_Kwota03 = @pwd_Kwota03
                                  ,pwd_Kwota04 = @pwd_Kwota04
                                  ,pwd_Kwota05 = @pwd_Kwota05
                                  ,pwd_Kwota06 = @pwd_Kwota06
                                  ,pwd_Kwota07 = @pwd_Kwota07
                                  ,pwd_Kwota08 = @pwd_Kwota08
                                  ,pwd_Kwota09 = @pwd_Kwota09
                                  ,pwd_Kwota10 = @pwd_Kwota10

                                  ,pwd_Fk01 = @pwd_Fk01
                                  ,pwd_Fk02 = @pwd_Fk02
                                  ,pwd_Fk03 = @pwd_Fk03
                                  ,pwd_Fk04 = @pwd_Fk04
                                  ,pwd_Fk05 = @pwd_Fk05
                                  ,pwd_Fk06 = @pwd_Fk06
                                  ,pwd_Fk07 = @pwd_Fk07
                                  ,pwd_Fk08 = @pwd_Fk08
                                  ,pwd_Fk09 = @pwd_Fk09
                                  ,pwd_Fk10 = @pwd_Fk10

                                  ,pwd_Flaga01 = @pwd_Flaga01
                                  ,pwd_Flaga02 = @pwd_Flaga02
                                  ,pwd_Flaga03 = @pwd_Flaga03
                                  ,pwd_Flaga04 = @pwd_Flaga04
                                  ,pwd_Flaga05 = @pwd_Flaga05
                                  ,pwd_Flaga06 = @pwd_Flaga06
                                  ,pwd_Flaga07 = @pwd_Flaga07
                                  ,pwd_Flaga08 = @pwd_Flaga08
                                  ,pwd_Flaga09 = @pwd_Flaga09
                                  ,pwd_Flaga10 = @pwd_Flaga10
                                WHERE pwd_Id = @Id",
                new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@Id", this.Id),
                new System.Data.SqlClient.SqlParameter("@pwd_Data01", this.Data01.HasValue ? this.Data01 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data02", this.Data02.HasValue ? this.Data02 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data03", this.Data03.HasValue ? this.Data03 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data04", this.Data04.HasValue ? this.Data04 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data05", this.Data05.HasValue ? this.Data05 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data06", this.Data06.HasValue ? this.Data06 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data07", this.Data07.HasValue ? this.Data07 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data08", this.Data08.HasValue ? this.Data08 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data09", this.Data09.HasValue ? this.Data09 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Data10", this.Data10.HasValue ? this.Data10 : (object)DBNull.Value),

                new System.Data.SqlClient.SqlParameter("@pwd_Liczba01", this.Liczba01.HasValue ? this.Liczba01 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba02", this.Liczba02.HasValue ? this.Liczba02 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba03", this.Liczba03.HasValue ? this.Liczba03 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba04", this.Liczba04.HasValue ? this.Liczba04 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba05", this.Liczba05.HasValue ? this.Liczba05 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba06", this.Liczba06.HasValue ? this.Liczba06 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba07", this.Liczba07.HasValue ? this.Liczba07 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba08", this.Liczba08.HasValue ? this.Liczba08 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba09", this.Liczba09.HasValue ? this.Liczba09 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Liczba10", this.Liczba10.HasValue ? this.Liczba10 : (object)DBNull.Value),

                new System.Data.SqlClient.SqlParameter("@pwd_Tekst01", this.Tekst01 != null ? this.Tekst01 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst02", this.Tekst02 != null ? this.Tekst02 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst03", this.Tekst03 != null ? this.Tekst03 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst04", this.Tekst04 != null ? this.Tekst04 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst05", this.Tekst05 != null ? this.Tekst05 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst06", this.Tekst06 != null ? this.Tekst06 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst07", this.Tekst07 != null ? this.Tekst07 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst08", this.Tekst08 != null ? this.Tekst08 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst09", this.Tekst09 != null ? this.Tekst09 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Tekst10", this.Tekst10 != null ? this.Tekst10 : (object)DBNull.Value),

                new System.Data.SqlClient.SqlParameter("@pwd_Kwota01", this.Kwota01.HasValue ? this.Kwota01 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota02", this.Kwota02.HasValue ? this.Kwota02 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota03", this.Kwota03.HasValue ? this.Kwota03 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota04", this.Kwota04.HasValue ? this.Kwota04 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota05", this.Kwota05.HasValue ? this.Kwota05 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota06", this.Kwota06.HasValue ? this.Kwota06 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota07", this.Kwota07.HasValue ? this.Kwota07 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota08", this.Kwota08.HasValue ? this.Kwota08 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota09", this.Kwota09.HasValue ? this.Kwota09 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Kwota10", this.Kwota10.HasValue ? this.Kwota10 : (object)DBNull.Value),

                new System.Data.SqlClient.SqlParameter("@pwd_Fk01", this.Fk01.HasValue ? this.Fk01 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk02", this.Fk02.HasValue ? this.Fk02 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk03", this.Fk03.HasValue ? this.Fk03 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk04", this.Fk04.HasValue ? this.Fk04 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk05", this.Fk05.HasValue ? this.Fk05 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk06", this.Fk06.HasValue ? this.Fk06 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk07", this.Fk07.HasValue ? this.Fk07 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk08", this.Fk08.HasValue ? this.Fk08 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk09", this.Fk09.HasValue ? this.Fk09 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Fk10", this.Fk10.HasValue ? this.Fk10 : (object)DBNull.Value),

                new System.Data.SqlClient.SqlParameter("@pwd_Flaga01", this.Flaga01.HasValue ? this.Flaga01 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga02", this.Flaga02.HasValue ? this.Flaga02 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga03", this.Flaga03.HasValue ? this.Flaga03 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga04", this.Flaga04.HasValue ? this.Flaga04 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga05", this.Flaga05.HasValue ? this.Flaga05 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga06", this.Flaga06.HasValue ? this.Flaga06 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga07", this.Flaga07.HasValue ? this.Flaga07 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga08", this.Flaga08.HasValue ? this.Flaga08 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga09", this.Flaga09.HasValue ? this.Flaga09 : (object)DBNull.Value),
                new System.Data.SqlClient.SqlParameter("@pwd_Flaga10", this.Flaga10.HasValue ? this.Flaga10 : (object)DBNull.Value)}, false, false)},
                    IsolationLevel.Serializable, "BazaGT", odp);
                // The outcome of Transakcja is passed through unchanged.
                if (czyOK)
                {
                    // Nothing in this method checks how many rows the UPDATE changed, so an Id
                    // that has no row in pw_Dane is not turned into false here. Whatever
                    // Transakcja returns for that case decides the result.
                    return true;
                }
                else
                {
                    // Reached when Transakcja returns false without throwing. Only the bool leaves
                    // this method, so a caller that needs more detail than success or failure gets
                    // none from here.
                    return false;
                }
            }
            catch
            {
                // Every exception ends here, including a missing parameter or a database error,
                // and only false reaches the caller.
                return false;
            }
        }
    }
}
