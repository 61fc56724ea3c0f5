/*
 * Extends the base document entity with currency, amount due, a supplier address and the
 * document's payment list. The address and the payments are loaded from the database on first
 * read. The static factory turns one row of the document query into an instance by mapping column
 * aliases to properties. It can then copy related objects that are already loaded from another
 * document, so they are not fetched again. The lazy getters cache only successful loads: a failed
 * lookup returns null and leaves the field empty, so the next read tries again.
 */
namespace adKontrolkiADVv2.HtmlNX.Encje
{
    using System.Data;
    using adWspolne;
    using tordeTo;
    using tordeTo.Encje;
    using dordaVio.Encje;
    using adKontrolkiADVv2.HtmlNX.Managery;

    public class MojDokumentNX : DokumentNX, IMojDokumentERP
    {
        IAdresHistoriaERP dostawcaAdresH;
        /// <summary>
        /// Null means not loaded yet; an empty result from the manager is stored as an empty array,
        /// so it is not queried again.
        /// </summary>
        IPlatnoscDokumentuERP[] platnosciDokumentu = null;

        public MojDokumentNX(IBazaERP erp, int _Magazyn_Id, int _DoDok_Id, int _Platnik_Id, int _PlatnikAdresH_Id, int _Odbiorca_Id, int _OdbiorcaAdresH_Id, int _Personel_Id, int _PoziomCeny_Id, int _Kategoria_Id, int _DostawcaAdresH_Id) :
            base(erp, _Magazyn_Id, _DoDok_Id, _Platnik_Id, _PlatnikAdresH_Id, _Odbiorca_Id, _OdbiorcaAdresH_Id, _Personel_Id, _PoziomCeny_Id, _Kategoria_Id)
        {
            // Only the id is kept here; the address object itself is fetched on demand by
            // DostawcaAdresH.
            this.DostawcaAdresH_Id = _DostawcaAdresH_Id;
        }

        public string Waluta { get; set; }
        public decimal WalutaKurs { get; set; }
        public decimal DoZaplaty { get; set; }


        public int DostawcaAdresH_Id { get; private set; }

        public IAdresHistoriaERP DostawcaAdresH
        {
            get
            {
                // Queries only when nothing is cached and the id is non-zero, so an id of 0 yields
                // null without a database call.
                if (dostawcaAdresH == null && this.DostawcaAdresH_Id != 0)
                {
                    string err;
                    IAdresHistoriaERP traAdreshH;
                    if (this.Baza.AdresyHistoria.PobierzAdresHistoria(out traAdreshH, out err, this.DostawcaAdresH_Id))
                    {
                        this.dostawcaAdresH = traAdreshH;
                        return dostawcaAdresH;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return dostawcaAdresH;
                }
            }
            set
            {
                dostawcaAdresH = value;
                // Keeps the id in step with the object, so assigning null resets the id to 0 and
                // stops later lazy loads.
                this.DostawcaAdresH_Id = (value == null) ? 0 : value.Id;
            }
        }

        public IPlatnoscDokumentuERP[] PlatnosciDokumentu
        {
            get
            {
                // Unlike the address getter there is no id check here, so the query runs even when
                // Id is 0.
                if (this.platnosciDokumentu == null)
                {
                    // A new manager is created on each load attempt and queries the payments table
                    // by this document's Id.
                    IPlatnosciDokumentowMgr mgr = new PlatnosciDokumentowNXMgr(this.Baza);
                    {
                        string err;
                        IPlatnoscDokumentuERP[] platnosc;
                        if (mgr.PobierzPlatnosciWgDokumentu(out platnosc, out err, this.Id))
                        {
                            this.platnosciDokumentu = platnosc;
                            return this.platnosciDokumentu;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    return this.platnosciDokumentu;
                }
            }
            set
            {
                this.platnosciDokumentu = value;
            }
        }

        /// <summary>
        /// dok may be null. When it is given, its category, payer, recipient, their addresses and
        /// its items are assigned to the new document after construction, overriding what the row's
        /// ids would otherwise lead to.
        /// </summary>
        public static MojDokumentNX EncjaZRow(DataRow r, IBazaERP bazaSubiekta, IDokumentERP dok)
        {
            // Type and status are each read once as raw NX values and once converted through
            // TypNXnaGT and StatusNXnaGT. The exchange rate is fixed at 1 whatever the currency
            // column holds, and dok_DostawcaId becomes DostawcaAdresH_Id.
            MojDokumentNX zZrodlo =  new MojDokumentNX(bazaSubiekta, r["dok_MagId"].NaInt(), r["dok_DoDokId"].NaInt(), r["dok_PlatnikId"].NaInt(), r["dok_PlatnikAdreshId"].NaInt(), r["dok_OdbiorcaId"].NaInt(), r["dok_OdbiorcaAdreshId"].NaInt(), r["dok_PersonelId"].NaInt(), r["dok_CenyPoziom"].NaInt(), r["dok_KatId"].NaInt(), r["dok_DostawcaId"].NaInt())
            {
                Id = r["dok_Id"].NaInt(),
                MagazynDocelowyMM_Id = r["MagazynDocelowyMM_Id"].NaInt(),
                TypDokumentuGT = TypNXnaGT(r["dok_Typ"].NaString()),
                TypDokumentuNX = r["dok_Typ"].NaString(),
                PodTypDokumentuGT = PodTypDokumentuGT.NONE,
                Nr = r["dok_Nr"].NaInt(),
                NrRoz = r["dok_NrRoz"].NaString(),
                NrPelny = r["dok_NrPelny"].NaString(),
                NrPelnyOryg = r["dok_NrPelnyOryg"].NaString(),
                DoDokNrPelny = r["dok_DoDokNrPelny"].NaString(),
                DoDokDataWyst = r["dok_DoDokDataWyst"].NaDateN(),
                MscWyst = r["dok_MscWyst"].NaString(),
                DataWyst = r["dok_DataWyst"].NaDateN(),
                DataMag = r["dok_DataMag"].NaDateN(),
                DataOtrzm = r["dok_DataOtrzym"].NaDateN(),
                Wystawil = r["dok_Wystawil"].NaString(),
                Odebral = r["dok_Odebral"].NaString(),
                WartTwNetto = r["dok_WartTwNetto"].NaDecimal(),
                WartTwBrutto = r["dok_WartTwBrutto"].NaDecimal(),
                WartNetto = r["dok_WartNetto"].NaDecimal(),
                WartVat = r["dok_WartVat"].NaDecimal(),
                WartBrutto = r["dok_WartBrutto"].NaDecimal(),
                Uwagi = r["dok_Uwagi"].NaString(),
                Tytul =  r["dok_Tytul"].NaString(),
                Podtytul = r["dok_Podtytul"].NaString(),
                StatusDokumentuGT =  StatusNXnaGT((StatusDokumentuNX)r["dok_Status"].NaInt()),
                StatusExDokumentuGT = StatusExDokumentuGT.NONE,
                StatusDokumentuNX =  (StatusDokumentuNX)r["dok_Status"].NaInt(),
                TerminRealizacji = r["dok_TerminRealizacji"].NaDateN(),
                DataZakonczenia = r["dok_DataZakonczenia"].NaDateN(),
                Transakcja_Id =  r["dok_TransakcjaId"].NaInt(),
                Waluta = r["dok_Waluta"].NaString(),
                WalutaKurs = 1,
                DoZaplaty = r["KwotaDoZaplaty"].NaDecimal()
            };

            if (dok != null)
            {
                zZrodlo.Kategoria = dok.Kategoria;
                zZrodlo.Odbiorca = dok.Odbiorca;
                zZrodlo.OdbiorcaAdresH = dok.OdbiorcaAdresH;
                zZrodlo.Platnik = dok.Platnik;
                zZrodlo.PlatnikAdresH = dok.PlatnikAdresH;
                // Only a MojDokumentNX carries a supplier address. Reading it may trigger its lazy
                // load, and going through the setter also copies its id.
                MojDokumentNX mojDok = dok as MojDokumentNX;
                if (mojDok != null)
                    zZrodlo.DostawcaAdresH = mojDok.DostawcaAdresH;
                zZrodlo.PozycjeDokumentu = dok.PozycjeDokumentu;
            }

            return zZrodlo;
        }
    }
}
