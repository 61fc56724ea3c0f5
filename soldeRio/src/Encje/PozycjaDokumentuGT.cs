/*
 * Represents one line of a GT trade or warehouse document, built from a database row by EncjaZRow
 * and exposed through IPozycjaDokumentuERP. The row supplies scalar values plus ids of related
 * objects. The constructor stores only those ids, and each navigation property loads its object
 * through Baza on first read, then caches it for later reads. Most reference setters replace the
 * cached object and rewrite the matching id so the two stay in step. Custom field values come two
 * ways: PolaRozszerzone loads them by document id, line Id and an object type taken from the trade
 * document, while PolaWlasne queries the custom-field tables directly by field name.
 */
using System;
using System.Data;
using System.Linq;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Hidden from COM clients; the class is reached only through IPozycjaDokumentuERP and its own
    /// public members in .NET code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PozycjaDokumentuGT : EncjaBazowy, IPozycjaDokumentuERP
    {
        #region IEncja

        public override int Id { get; set; }

        #endregion

        /// <summary>
        /// Id of the line this one points to, with 0 meaning none; it is set only by the
        /// constructor or the NaPozycji setter.
        /// </summary>
        public int NaPozycji_Id { get; private set; }
        IPozycjaDokumentuERP naPozycji;
        public IPozycjaDokumentuERP NaPozycji
        {
            get
            {
                // An id of 0 skips the query and returns the null field. A failed load returns
                // null without caching, so the next read queries again.
                if (naPozycji == null && NaPozycji_Id != 0)
                {
                    string blad;
                    IPozycjaDokumentuERP _naPozycji;
                    if (Baza.PozycjeDokumentu.PobierzPozycjeDokumentu(out _naPozycji, out blad, NaPozycji_Id))
                    {
                        naPozycji = _naPozycji;

                        return naPozycji;
                    }
                    else return null;
                }
                else return naPozycji;
            }
            set
            {
                naPozycji = value;

                // Keeps the id in step with the object, so a later cache miss reloads the same
                // line; assigning null resets the id to 0.
                NaPozycji_Id = value == null ? 0 : value.Id;
            }
        }

        public ZnakERP Znak { get; set; }

        public StatusPozycjiERP StatusPozycji { get; set; }

        public int Handlowy_Id { get; private set; }
        /// <summary>
        /// Alias of Handlowy_Id: the line's document id is the trade document id, even when
        /// Magazynowy_Id is also set.
        /// </summary>
        public int Dokument_Id => Handlowy_Id;
        /// <summary>
        /// Alias of DokMagRuchy, so reading Ruchy triggers the same lazy load of the line's
        /// warehouse movements.
        /// </summary>
        public IDokMagRuchERP[] Ruchy => DokMagRuchy;
        public bool CzyAnulowana { get; set; }
        /// <summary>
        /// Reads a public Id property of Tag2 by reflection, so any tag object with such a property
        /// works. A null Tag2, a type without Id, or an Id holding null all give 0. A non-int value
        /// such as a long 7 is converted by Convert.ToInt32 to 7.
        /// </summary>
        public int Tag2_StanowiskoId => Tag2 == null ? 0 : Convert.ToInt32(Tag2.GetType().GetProperty("Id")?.GetValue(Tag2) ?? 0);
        IDokumentERP handlowy;
        public IDokumentERP Handlowy
        {
            get
            {
                // Same lazy pattern as NaPozycji: id 0 means no document, and a failed load is not
                // cached, so it is retried.
                if (handlowy == null && Handlowy_Id != 0)
                {
                    string blad;
                    IDokumentERP _handlowy;
                    if (Baza.Dokumenty.PobierzDokument(out _handlowy, out blad, Handlowy_Id))
                    {
                        handlowy = _handlowy;

                        return handlowy;
                    }
                    else return null;
                }
                else return handlowy;
            }
            set
            {
                handlowy = value;

                Handlowy_Id = value == null ? 0 : value.Id;
            }
        }

        public int Magazynowy_Id { get; private set; }
        IDokumentERP magazynowy;
        public IDokumentERP Magazynowy
        {
            get
            {
                // The warehouse document is loaded through the same Dokumenty lookup as the trade
                // document, only with Magazynowy_Id.
                if (magazynowy == null && Magazynowy_Id != 0)
                {
                    string blad;
                    IDokumentERP _magazynowy;
                    if (Baza.Dokumenty.PobierzDokument(out _magazynowy, out blad, Magazynowy_Id))
                    {
                        magazynowy = _magazynowy;

                        return magazynowy;
                    }
                    else return null;
                }
                else return magazynowy;
            }
            set
            {
                magazynowy = value;

                Magazynowy_Id = value == null ? 0 : value.Id;
            }
        }

        public int Towar_Id { get; private set; }
        ITowarERP towar;
        public ITowarERP Towar
        {
            get
            {
                // Loaded on first read by Towar_Id; a failed lookup returns null and leaves the
                // cache empty.
                if (towar == null && Towar_Id != 0)
                {
                    string blad;
                    ITowarERP _towar;
                    if (Baza.Towary.PobierzTowar(out _towar, out blad, Towar_Id))
                    {
                        towar = _towar;

                        return towar;
                    }
                    else return null;
                }
                else return towar;
            }
            set
            {
                towar = value;

                Towar_Id = value == null ? 0 : value.Id;
            }
        }

        public RodzajTowaruERP RodzajTowaru { get; set; }

        public string Opis { get; set; }
        // The GT line query reads no production operation, so the name stays empty.
        public string OperacjeProdukcyjneNazwa => "";
        // A line has no warehouses of its own in the query: it moves goods between those of its document.
        public int MagazynZrodlowyId => Handlowy == null ? 0 : Handlowy.MagazynZrodlowyID;
        public int MagazynDocelowyId => Handlowy == null ? 0 : Handlowy.MagazynDocelowyID;

        public int DokumentHandlowyLp { get; set; }

        public int DokumentMagazynowyLp { get; set; }

        public decimal Ilosc { get; set; }

        public decimal IloscMagazynowa { get; set; }

        public string Jm { get; set; }

        public decimal CenaMagazynowa { get; set; }

        public decimal CenaWaluta { get; set; }

        public decimal CenaNetto { get; set; }

        public decimal CenaBrutto { get; set; }

        public decimal Rabat { get; set; }

        public decimal WartoscMagazynowa { get; set; }

        public decimal WartoscNetto { get; set; }

        public decimal WartoscVat { get; set; }

        public decimal WartoscBrutto { get; set; }

        public string VAT_GUID { get; set; }

        public int Vat_Id { get; private set; }
        IVatERP vat;
        public IVatERP Vat
        {
            get
            {
                // Unlike Towar, this lookup runs for any Vat_Id, including 0, and only the result
                // of the loader decides whether a rate is cached.
                if (vat == null)
                {
                    string blad;
                    IVatERP _vat;
                    if (Baza.Vaty.PobierzVat(out _vat, out blad, Vat_Id))
                    {
                        vat = _vat;

                        return vat;
                    }
                    else return null;
                }
                else return vat;
            }
            // Replaces only the cached rate; Vat_Id keeps the value the constructor gave it.
            set
            {
                vat = value;
            }
        }

        public decimal VatProc { get; set; }

        public DateTime? Termin { get; set; }

        public string NumerSeryjny { get; set; }

        public bool Akcyza { get; set; }

        public decimal AkcyzaKwota { get; set; }

        public decimal AkcyzaWartosc { get; set; }

        public decimal CenaNabycia { get; set; }

        public decimal WartoscNabycia { get; set; }

        public int PrzyczynaKorekty_Id { get; private set; }
        IPrzyczynaKorektyERP przyczynaKorekty;
        public IPrzyczynaKorektyERP PrzyczynaKorekty
        {
            get
            {
                // Same shape as Vat: the lookup runs whatever PrzyczynaKorekty_Id holds, and the
                // setter below leaves the id untouched.
                if (przyczynaKorekty == null)
                {
                    string blad;
                    IPrzyczynaKorektyERP _przyczynaKorekty;
                    if (Baza.PrzyczynyKorekty.PobierzPrzyczyneKorekty(out _przyczynaKorekty, out blad, PrzyczynaKorekty_Id))
                    {
                        przyczynaKorekty = _przyczynaKorekty;

                        return przyczynaKorekty;
                    }
                    else return null;
                }
                else return przyczynaKorekty;
            }
            set
            {
                przyczynaKorekty = value;
            }
        }

        public int Kategoria_Id { get; private set; }
        IKategoriaERP kategoria;
        public IKategoriaERP Kategoria
        {
            get
            {
                // Id 0 means no category and returns null without a query.
                if (kategoria == null && Kategoria_Id != 0)
                {
                    string blad;
                    IKategoriaERP _kategoria;
                    if (Baza.Kategorie.PobierzKategorie(out _kategoria, out blad, Kategoria_Id))
                    {
                        kategoria = _kategoria;

                        return kategoria;
                    }
                    else return null;
                }
                else return kategoria;
            }
            set
            {
                kategoria = value;

                Kategoria_Id = value == null ? 0 : value.Id;
            }
        }

        IDokMagRuchERP[] dokMagRuchy;
        public IDokMagRuchERP[] DokMagRuchy
        {
            get
            {
                // Movements are fetched by passing this line itself, not an id. A failed load, or
                // a loader that reports success with a null array, leaves the cache null, so the
                // next read queries again.
                if (dokMagRuchy == null)
                {
                    string blad;
                    IDokMagRuchERP[] _dokMagRuchy;
                    if (Baza.DokMagRuchy.PobierzRuchyPozycji(out _dokMagRuchy, out blad, this))
                    {
                        dokMagRuchy = _dokMagRuchy;

                        return dokMagRuchy;
                    }
                    else return null;
                }
                else return dokMagRuchy;
            }
            set
            {
                dokMagRuchy = value;
            }
        }

        IPartiaERP[] partie;
        public IPartiaERP[] Partie
        {
            get
            {
                // Batches are loaded by passing the whole line, like DokMagRuchy, and are cached
                // only after a successful load.
                if (partie == null)
                {
                    string blad;
                    IPartiaERP[] _partie;
                    if (Baza.Partie.PobierzPartiePozycji(out _partie, out blad, this))
                    {
                        partie = _partie;

                        return partie;
                    }
                    else return null;
                }
                else return partie;
            }
            set
            {
                partie = value;
            }
        }

        IPolaWlasneRozszerzoneERP polaRozszerzone;
        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                if (polaRozszerzone == null)
                {
                    string blad;
                    IPolaWlasneRozszerzoneERP _polaRozszerzone;
                    // The owning document id is the larger of the two ids, so a line with
                    // Handlowy_Id 0 and Magazynowy_Id 57 uses 57, and one with both set uses the
                    // bigger value. TypObiektu_PWR reads Handlowy and may load it first.
                    if (Baza.PolaWlasneRozszerzone.PobierzPolaWlasneRozszerzone(out _polaRozszerzone, out blad, Math.Max(Magazynowy_Id, Handlowy_Id), Id, TypObiektu_PWR()))
                    {
                        polaRozszerzone = _polaRozszerzone;

                        return polaRozszerzone;
                    }
                    else return null;
                }
                else return polaRozszerzone;
            }
            set
            {
                polaRozszerzone = value;
            }
        }

        #region Rozszerzenia GT - nie istnieją w Subiekcie

        /// <summary>
        /// Free slots that callers can set on a line; they are not read from the row. Tag2 is also
        /// read by Tag2_StanowiskoId.
        /// </summary>
        public object Tag { get; set; }

        public object Tag2 { get; set; }

        public bool BoolTag { get; set; }

        public bool BoolTag2 { get; set; }

        public decimal DecimalTag { get; set; }

        public decimal DecimalTag2 { get; set; }

        /// <summary>
        /// Maps the type of the trade document to the object type used for extended custom fields.
        /// A missing Handlowy, or any other document type, gives NONE. Each check reads
        /// Handlowy again, but after the first successful load the cached object is used.
        /// </summary>
        private TypObiektuPWR_ERP TypObiektu_PWR()
        {
            if (Handlowy != null && Handlowy.TypDokumentuGT == TypDokumentuGT.ZD)
                return TypObiektuPWR_ERP.Pozycja_zamówienia_do_dostawcy;
            else if (Handlowy != null && Handlowy.TypDokumentuGT == TypDokumentuGT.ZK)
                return TypObiektuPWR_ERP.Pozycja_zamówienia_od_klienta;
            else if (Handlowy != null && Handlowy.TypDokumentuGT == TypDokumentuGT.FZ)
                return TypObiektuPWR_ERP.Pozycja_faktury_VAT_zakupu;
            else return TypObiektuPWR_ERP.NONE;
        }

        #endregion

        /// <summary>
        /// Takes only ids, not objects, so building a line from a row runs no further queries;
        /// every related object is fetched later by its property.
        /// </summary>
        public PozycjaDokumentuGT(IBazaERP erp,
            int _NaPozycji_Id,
            int _Handlowy_Id,
            int _Magazynowy_Id,
            int _Towar_Id,
            int _Vat_Id,
            int _PrzyczynaKorekty_Id,
            int _Kategoria_Id)
            : base(erp)
        {
            // These private-set ids are what every lazy getter reads, so they must be set here
            // before any navigation property is used.
            NaPozycji_Id = _NaPozycji_Id;
            Handlowy_Id = _Handlowy_Id;
            Magazynowy_Id = _Magazynowy_Id;
            Towar_Id = _Towar_Id;
            Vat_Id = _Vat_Id;
            PrzyczynaKorekty_Id = _PrzyczynaKorekty_Id;
            Kategoria_Id = _Kategoria_Id;
        }

        /// <summary>
        /// Maps one row of ob_ columns to a line. The reference ids go to the constructor, and the
        /// remaining values go to initializers, which run after it. The enum casts accept any
        /// integer, including one with no matching member.
        /// </summary>
        public static IPozycjaDokumentuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // VAT_GUID is not read from the row and is always set to an empty string here.
            return new PozycjaDokumentuGT(bazaSubiekta,
                r["ob_DoId"].NaInt2(),
                r["ob_DokHanId"].NaInt2(),
                r["ob_DokMagId"].NaInt2(),
                r["ob_TowId"].NaInt2(),
                r["ob_VatId"].NaInt2(),
                r["ob_PrzyczynaKorektyId"].NaInt2(),
                r["ob_KategoriaId"].NaInt2())
            {
                Id = r["ob_Id"].NaInt2(),
                VAT_GUID = "",
                Znak = (ZnakERP)r["ob_Znak"].NaInt2(),
                StatusPozycji = (StatusPozycjiERP)r["ob_Status"].NaInt2(),
                RodzajTowaru = (RodzajTowaruERP)r["ob_TowRodzaj"].NaInt2(),
                Opis = r["ob_Opis"].NaString2(),
                DokumentHandlowyLp = r["ob_DokHanLp"].NaInt2(),
                DokumentMagazynowyLp = r["ob_DokMagLp"].NaInt2(),
                Ilosc = r["ob_Ilosc"].NaDecimal2(),
                IloscMagazynowa = r["ob_IloscMag"].NaDecimal2(),
                Jm = r["ob_Jm"].NaString2(),
                CenaMagazynowa = r["ob_CenaMag"].NaDecimal2(),
                CenaWaluta = r["ob_CenaWaluta"].NaDecimal2(),
                CenaNetto = r["ob_CenaNetto"].NaDecimal2(),
                CenaBrutto = r["ob_CenaBrutto"].NaDecimal2(),
                Rabat = r["ob_Rabat"].NaDecimal2(),
                WartoscMagazynowa = r["ob_WartMag"].NaDecimal2(),
                WartoscNetto = r["ob_WartNetto"].NaDecimal2(),
                WartoscVat = r["ob_WartVat"].NaDecimal2(),
                WartoscBrutto = r["ob_WartBrutto"].NaDecimal2(),
                VatProc = r["ob_VatProc"].NaDecimal2(),
                Termin = r["ob_Termin"].NaDateN2(),
                NumerSeryjny = r["ob_NumerSeryjny"].NaString2(),
                Akcyza = r["ob_Akcyza"].NaBoolean2(),
                AkcyzaKwota = r["ob_AkcyzaKwota"].NaDecimal2(),
                AkcyzaWartosc = r["ob_AkcyzaWartosc"].NaDecimal2(),
                CenaNabycia = r["ob_CenaNabycia"].NaDecimal2(),
                WartoscNabycia = r["ob_WartNabycia"].NaDecimal2()
            };
        }

        /// <summary>
        /// Looks up a custom field by name in two steps: first the storage column defined for
        /// object type -129, then that column's value for this line's Id. Any result other than
        /// exactly one row, or any exception, yields an empty string.
        /// </summary>
        public string PolaWlasne(string nazwa)
        {
            try
            {
                // The parameter is compared with a lowercased stored name, and no lowercasing of
                // nazwa happens in this method.
                using (DataTable resNazwaKolumny = Baza.BazaSQL.Zapytanie(@"
                    SELECT pwp_Pole
                    FROM pw_Pole
                    WHERE pwp_TypObiektu = -129 AND LOWER(pwp_Nazwa) = @nazwaFlagi",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@nazwaFlagi", nazwa) }, 10))
                {
                    if (resNazwaKolumny.Rows.Count == 1)
                    {
                        // The column name comes from data and cannot be passed as a SQL parameter.
                        // It is quoted in brackets below, with each ] doubled, so it stays a
                        // single identifier.
                        string nazwaKolumny = resNazwaKolumny.Rows[0]["pwp_Pole"].NaString();

                        using (DataTable res = Baza.BazaSQL.Zapytanie(@"SELECT 
                            pwd_IdObiektu, [" + nazwaKolumny.Replace("]", "]]") + @"]
                            FROM pw_Dane
                            WHERE pwd_TypObiektu = -129 AND pwd_IdPozycji = @pwd_IdPozycji",
                            new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@pwd_IdPozycji", Id) }, 10))
                        {
                            // Zero or several data rows for this line both give an empty string
                            // rather than picking one.
                            if (res.Rows.Count == 1)
                            {
                                // The value is read back by the column name found above, since the
                                // query returns that column under its own name.
                                return res.Rows[0][nazwaKolumny].NaString();
                            }
                            else return "";
                        }
                    }
                    else return "";
                }
            }
            catch
            {
                // Any failure in either query or in reading the value is swallowed and reported as
                // an empty string, the same as a missing field.
                return "";
            }
        }

        public override string ToString()
        {
            // Appends the line Id to the base text, so lines of the same type can be told apart in
            // logs and the debugger.
            return base.ToString() + " Id:" + Id.ToString();
        }
    }
}
