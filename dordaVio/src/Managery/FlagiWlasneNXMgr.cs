using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
namespace dordaVio.Managery
{
    /// <summary>
    /// Zawiera zestaw metod do zarządzania encjami <see cref="FlagaWlasnaNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FlagiWlasneNXMgr : MgrBazowy<FlagaWlasnaNX, IFlagaWlasnaERP>, IFlagiWlasneMgr
    {

        /// <summary>
        /// Konstruktor menadżera flag Nexo, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        /// <param name="erp">Referencja do obiektu bazy programu Nexo</param>
        public FlagiWlasneNXMgr(IBazaERP erp) : base(erp)
        {}

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="flaga">Parametr zwraca jeden typ flagi użytkownika, którą system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="idObiektu">Parametr identyfikuje pojedynczy obiekt w bazie, dla którego flaga jest pobierana.</param>
        /// <param name="grupaFlag">Parametr przekazuje informację, z jakiej grupy flag powinna pochodzić szukana flaga.</param>
        /// <param name="typObiektu">Parametr przekazuje informację, z jakiej grupy obiektów w bazie jest identyfikowany obiekt parametrem <paramref name="idObiektu"/>.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzFlageWlasna(out IFlagaWlasnaERP flaga, out string err, Int32 idObiektu, GrupaFW_ERP grupaFlag, TypObiektuFW_ERP typObiektu)
        {
            try
            {
                // Only the object id filters the rows: grupaFlag and typObiektu are not sent, and
                // the group and type columns come back as constants. The inner joins mean a
                // document without a flag or without a header row returns nothing and so reports
                // failure.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT
	                    98347585 AS flw_IdGrupyFlag
	                    ,0 AS flw_TypObiektu
	                    ,d.Id AS flw_IdObiektu
	                    ,f.Id AS flw_IdFlagi
	                    ,NULL AS flw_IdUzytkownika --h.AddedBy
	                    ,ISNULL(h.Modified, h.Added) AS flw_CzasOstatniejZmiany
	                    ,ISNULL(h.Description, '') AS flw_Komentarz
	                    ,f.Id AS flg_Numer
	                    ,f.Nazwa AS flg_Text
	                    ,f.Kolor AS Kolor   
                    FROM [ModelDanychContainer].[FlagiWlasne] f 
                    JOIN [ModelDanychContainer].[Dokumenty] d ON f.Id = d.Dokument_FlagaWlasna_Id AND d.Id = @flw_IdObiektu
                    JOIN [ModelDanychContainer].[FlagHeaders] h ON h.Id = d.Dokument_FlagHeader_Id
                    WHERE /*flw_IdGrupyFlag = @flw_IdGrupyFlag AND flw_TypObiektu = @flw_TypObiektu AND*/ d.Id = @flw_IdObiektu",
                    new[] 
                    {
                        new SqlParameter("@flw_IdObiektu", idObiektu)
                    }, 10))
                {
                    // Exactly one row is needed; a document with no flag set therefore gives
                    // false, not an empty flag.
                    if (dt.Rows.Count == 1)
                    {
                        flaga = FlagaWlasnaNX.EncjaZRow(dt.Rows[0], base.BazaERP);
                        err = "";
                        
                        return true;
                    }
                    else
                    {
                        flaga = null;
                        // The message includes the object type as an integer so the failing call
                        // can be identified, although the query itself ignores the type.
                        err = "PobierzFlageWlasna(" + idObiektu.NaString() + ", " + Convert.ToInt32(typObiektu).NaString() + "): dt.Rows.Count != 1";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err = "PobierzFlageWlasna(" + idObiektu.NaString() + ", " + Convert.ToInt32(typObiektu).NaString() + "): " + e.Message;
                flaga = null;

                return false;
            }
        }


        /// <summary>
        /// Metoda odpowiedzialna za ustawienie flagi dla wskazanego obiektu.
        /// </summary>
        /// <param name="grupaFlag">Parametr przekazuje informację, z jakiej grupy flag powinna pochodzić ustawiana flaga.</param>
        /// <param name="typObiektu">Parametr przekazuje informację, z jakiej grupy obiektów w bazie pochodzi wskazany obiekt parametrem <paramref name="idObiektu"/>.</param>
        /// <param name="idObiektu">Parametr identyfikuje pojedynczy obiekt w bazie, dla którego ma zostać ustawiona flaga.</param>
        /// <param name="flagaId">Parametr identyfikuje wartości flagi, która ma zostać ustawiona dla wskazanego parametrem <paramref name="idObiektu"/> obiektu.</param>
        /// <param name="komentarz">Parametr przekazuje komentarz, który ma zostać dołączony do flagi.</param>
        /// <param name="user">Parametr przekazuje informację na temat użytkownika tworzącego flagę.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli flagę udało się ustawić, fałsz - w przeciwnym przypadku.</returns>
        public bool UstawFlage(GrupaFW_ERP grupaFlag, TypObiektuFW_ERP typObiektu, Int32 idObiektu, Int32 flagaId, string komentarz, IUzytkownikERP user)
        {
            try
            {
                // The statement goes through sp_executesql with typed inner parameters; the outer
                // @_ values are bound to them in the parameter list at the end. The transaction
                // wraps the read of the current state and the writes that depend on it.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    exec sp_executesql N'
                    BEGIN TRANSACTION

                    DECLARE @AktualnyIdFlagi INT
                    DECLARE @AktualnyIdNaglowka INT
                    DECLARE @AktualnyOpis NVARCHAR(512)

                    SELECT @AktualnyIdFlagi = E.[Dokument_FlagaWlasna_Id], @AktualnyIdNaglowka = E.[Dokument_FlagHeader_Id], @AktualnyOpis = H.[Description] 
	                    FROM ModelDanychContainer.[Dokumenty] E 
	                    LEFT JOIN ModelDanychContainer.[FlagHeaders] H 
	                    ON E.[Dokument_FlagHeader_Id] = H.[Id]	
	                    WHERE E.[Id] = @IdEncji

                    IF		(@IdFlagi IS NULL AND @AktualnyIdFlagi IS NOT NULL)
	                    OR	(@IdFlagi IS NOT NULL AND (@AktualnyIdFlagi IS NULL OR @IdFlagi <> @AktualnyIdFlagi))
	                    OR	(@AktualnyOpis IS NOT NULL AND @Opis IS NULL)
	                    OR	(@AktualnyOpis IS NULL AND @Opis IS NOT NULL)
	                    OR	(@AktualnyOpis IS NOT NULL AND @Opis IS NOT NULL AND @AktualnyOpis <> @Opis)

	                    IF @AktualnyIdFlagi IS NULL
		                    IF (@AktualnyIdNaglowka IS NULL)
			                    BEGIN
				                    INSERT INTO ModelDanychContainer.[FlagHeaders] (Description, Added, AddedBy, AddedByName) Values (@Opis, @Now, @UserId,  @UserName);

				                    SET @AktualnyIdNaglowka = SCOPE_IDENTITY();

				                    UPDATE [ModelDanychContainer].[Dokumenty]
				                    SET
					                    [Dokument_FlagaWlasna_Id]	= @IdFlagi,
					                    [Dokument_FlagHeader_Id]	= @AktualnyIdNaglowka
				                    WHERE
					                    [Id] = @IdEncji;
			                    END
		                    ELSE
			                    BEGIN
				                    UPDATE [ModelDanychContainer].[Dokumenty]
				                    SET
					                    [Dokument_FlagaWlasna_Id]	= @IdFlagi
				                    WHERE
					                    [Id] = @IdEncji ;

				                    UPDATE [ModelDanychContainer].[FlagHeaders]
				                    SET
					                    [Description]	= @Opis
				                    ,	[Added]			= @Now
				                    ,	[AddedBy]		= @UserId
				                    ,	[AddedByName]	= @UserName
				                    WHERE
					                    [Id] = @AktualnyIdNaglowka 
			                    END
	                    ELSE
		                    BEGIN
			                    UPDATE [ModelDanychContainer].[Dokumenty]
			                    SET
				                    [Dokument_FlagaWlasna_Id] = @IdFlagi
			                    WHERE
				                    [Id] = @IdEncji;

			                    UPDATE [ModelDanychContainer].[FlagHeaders]
				                    SET
					                    [Description]	= @Opis
				                    ,	[Modified]		= @Now
				                    ,	[ModifiedBy]		= @UserId
				                    ,	[ModifiedByName]	= @UserName
				                    WHERE
					                    [Id] = @AktualnyIdNaglowka 
		                    END	
                    ;

                    COMMIT',N'@UserId uniqueidentifier,@UserName nvarchar(14),@Now datetimeoffset(7),@IdEncji int,@IdFlagi int,@Opis nvarchar(max) '

                    ,@UserId=@_UserId
                    ,@UserName=@_UserName
                    ,@Now=@_Now	
                    ,@IdEncji=@_IdEncji										
                    ,@IdFlagi=@_IdFlagi											
                    ,@Opis=@_Opis",
                    new[] 
					{ 
						new SqlParameter("@_UserId", user.GUID),
                        new SqlParameter("@_UserName", user.ToString()),
                        new SqlParameter("@_Now", DateTime.Now),
                        new SqlParameter("@_IdEncji", idObiektu),
                        new SqlParameter("@_IdFlagi", flagaId),
                        new SqlParameter("@_Opis", komentarz.NaString())
                    }, 10))
                 {
                    // Success means only that a table came back; it does not show whether any row
                    // changed or whether a document with that id exists.
                    if (dt != null)
                        return true;
                    else
                        return false;
                }
            }
            catch(Exception)
            {
                // The exception text is dropped here, so a false result gives no detail on why the
                // flag was not set.
                return false;
            }
        }
    }
}
