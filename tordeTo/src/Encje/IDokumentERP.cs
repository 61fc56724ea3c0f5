/*
 * Contract for a document entity: its links to other entities, numbering, dates, lines, VAT rows,
 * totals and statuses. Each linked entity appears twice, as a read-only int id and a settable
 * object of the related interface. DoDokument is another IDokumentERP and PodDokumenty is an array
 * of them, so documents can form a tree. PodDokumentyRekurencja takes a TypDokumentuGT.
 * WartoscKolumny and WartoscKolumn read values by column, given as strings.
 */
using System;
using System.Collections.Generic;

namespace tordeTo.Encje
{
    public interface IDokumentERP : IEncja
    {
        #region podstawy

        int Magazyn_Id { get; }

        IMagazynERP Magazyn { get; set; }

        int DoDokument_Id { get; }

        IDokumentERP DoDokument { get; set; }

        int Platnik_Id { get; }

        IKontrahentERP Platnik { get; set; }

        int PlatnikAdresH_Id { get; }

        IAdresHistoriaERP PlatnikAdresH { get; set; }

        int DostawaAdresH_Id { get; }

        IAdresHistoriaERP DostawaAdresH { get; set; }

        int Odbiorca_Id { get; }

        IKontrahentERP Odbiorca { get; set; }

        int OdbiorcaAdresH_Id { get; }

        IAdresHistoriaERP OdbiorcaAdresH { get; set; }

        int Personel_Id { get; }

        IUzytkownikERP Personel { get; set; }

        int Kategoria_Id { get; }

        IKategoriaERP Kategoria { get; set; }

        int PoziomCeny_Id { get; }

        IPoziomCenyERP PoziomCeny { get; set; }

        /// <summary>
        /// Unlike the id-and-object pairs above, Transakcja_Id is settable and has no object
        /// property.
        /// </summary>
        int Transakcja_Id { get; set; }

        bool BrakPolaWlasnego { get; set; }

        IPolaWlasneRozszerzoneERP PolaRozszerzone { get; set; }

        #endregion podstawy

        #region Dokument

        /// <summary>
        /// The document kind is held twice, as the TypDokumentuGT enum and as the TypDokumentuNX
        /// string, with PodTypDokumentuGT as a further enum.
        /// </summary>
        TypDokumentuGT TypDokumentuGT { get; set; }

        string TypDokumentuNX { get; set; }

        PodTypDokumentuGT PodTypDokumentuGT { get; set; }

        /// <summary>
        /// Numbering is the int Nr plus the strings NrRoz, NrPelny and NrPelnyOryg; nothing
        /// declared here derives one from the others.
        /// </summary>
        int Nr { get; set; }

        string NrRoz { get; set; }

        string NrPelny { get; set; }

        string NrPelnyOryg { get; set; }

        IDokumentERP[] PodDokumenty { get; set; }

        /// <summary>
        /// DoDokNrPelny and DoDokDataWyst are plain values, kept apart from the DoDokument object.
        /// </summary>
        string DoDokNrPelny { get; set; }

        DateTime? DoDokDataWyst { get; set; }

        string MscWyst { get; set; }

        /// <summary>
        /// Every date on this interface is nullable except DataCzasUtworzenia, which is read-only
        /// and, as a DateTime, can never be null.
        /// </summary>
        DateTime? DataWyst { get; set; }

        DateTime? DataMag { get; set; }

        DateTime? DataOtrzm { get; set; }

        /// <summary>
        /// This is a settable object; nothing here links it to the read-only MagazynDocelowyID
        /// below.
        /// </summary>
        IMagazynERP MagazynDocelowyMM { get; set; }

        /// <summary>
        /// Wystawil and Odebral are plain strings, unlike Personel, which is an IUzytkownikERP.
        /// </summary>
        string Wystawil { get; set; }
        string Odebral { get; set; }

        /// <summary>
        /// When the document was entered, date and time; SferaNX.WystawWZ takes orders oldest first by it.
        /// </summary>
        DateTime DataCzasUtworzenia { get; }

        /// <summary>
        /// Production line of an order and its source and target warehouses; SferaNX.WystawWZ puts a pallet's
        /// order line on an order's WZ only where the line's operation and warehouses match these.
        /// </summary>
        string LinieProdukcyjneNazwa { get; }
        int MagazynZrodlowyID { get; }
        int MagazynDocelowyID { get; }

        /// <summary>
        /// The lines and the VAT rows are arrays of IPozycjaDokumentuERP and IVatDokumentuERP.
        /// </summary>
        IPozycjaDokumentuERP[] PozycjeDokumentu { get; set; }

        IVatDokumentuERP[] VatyDokumentu { get; set; }

        decimal WartTwNetto { get; set; }

        decimal WartTwBrutto { get; set; }

        decimal WartNetto { get; set; }

        decimal WartVat { get; set; }

        decimal WartBrutto { get; set; }

        string Uwagi { get; set; }

        string Tytul { get; set; }

        string Podtytul { get; set; }

        /// <summary>
        /// There are three status enums here; StatusKsiegowyGT and StatusFiskalnyGT come further
        /// down.
        /// </summary>
        StatusDokumentuGT StatusDokumentuGT { get; set; }

        StatusExDokumentuGT StatusExDokumentuGT { get; set; }

        StatusDokumentuNX StatusDokumentuNX { get; set; }


        DateTime? TerminRealizacji { get; set; }
        DateTime? DataZakonczenia { get; set; }

        IFlagaWlasnaERP FlagiWlasne { get; set; }

        string RodzajKh { get; set; }

        string Wplata { get; set; }

        /// <summary>
        /// Returns an array of documents for a given TypDokumentuGT. It is separate from the
        /// PodDokumenty array.
        /// </summary>
        IDokumentERP[] PodDokumentyRekurencja(TypDokumentuGT typu);

        int FormaPlatnosci_Id { get; set; }

        DateTime? TerminPlatnosci { get; set; }

        int TypCeny { get; set; }

        decimal KursCeny { get; set; }

        decimal WartoscMagazynowa { get; set; }

        /// <summary>
        /// KwotaGotowka, KwotaKarta, KwotaDoZaplaty and KwotaKredyt are separate decimals, and no
        /// member here sums them.
        /// </summary>
        decimal KwotaGotowka { get; set; }

        decimal KwotaKarta { get; set; }

        decimal KwotaDoZaplaty { get; set; }

        decimal KwotaKredyt { get; set; }

        string Waluta { get; set; }

        decimal WalutaKurs { get; set; }

        StatusKsiegowyGT StatusKsiegowyGT { get; set; }

        StatusFiskalnyGT StatusFiskalnyGT { get; set; }

        bool BlokadaOkresu { get; set; }

        bool TylkoDoOdczytu { get; set; }

        /// <summary>
        /// Karta_Id and Kredyt_Id are settable ids with no object property.
        /// </summary>
        int Karta_Id { get; set; }

        int Kredyt_Id { get; set; }

        RodzajOperacjiVatGT RodzajOperacjiVatGT { get; set; }

        int KodRodzajuTransakcji { get; set; }

        decimal KwotaPrzelewu { get; set; }

        int Zlecenie_Id { get; set; }

        int Vendero_Id { get; set; }

        string VenderoSymbol { get; set; }

        DateTime? VenderoData { get; set; }

        string UwagiExt { get; set; }

        int Definiowalny_Id { get; set; }

        #endregion Dokument
        #region Metody
        /// <summary>
        /// Returns a single value as object; WartoscKolumn takes any number of names and returns a
        /// Dictionary keyed by string.
        /// </summary>
        object WartoscKolumny(string kolumna);
        Dictionary<string, object> WartoscKolumn(params string[] kolumny);
        #endregion Metody

        /// <summary>
        /// Declared after the Metody region, away from Vendero_Id, VenderoSymbol and VenderoData.
        /// </summary>
        VenderoStatusGT VenderoStatusGT { get; set; }
    }
}
