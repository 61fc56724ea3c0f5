using tordeTo.Encje;

namespace tordeTo
{
    /// <summary>
    /// Cache of ERP records keyed by Id, made by IBazaERP.NowyBuffor: the Get methods read one
    /// record (from the cache when it holds it), the Zaladuj methods fill the cache in bulk, and
    /// WyczyscBufory empties it. Liczniktrafien counts the answers given from the cache.
    /// </summary>
    public interface IBufforERP
    {
        int Liczniktrafien { get; set; }
        void WyczyscBufory();
        IDokumentERP GetDokument(int id);
        IMagazynERP GetMagazyn(int id);
        IPracownikERP GetPracownik(int id);
        IPracownikERP GetPracownik(string pesel);
        ITowarERP GetTowar(int id);
        IGrupaTowaruERP GetGrupaTowaru(int id);
        IUzytkownikERP GetUzytkownik(int id);
        IKontrahentERP GetKontrahent(int id);
        IAdresHistoriaERP GetAdresHistoria(int id);
        IKategoriaDokumentuERP GetKategoriaDokumentu(int id);
        IKategoriaERP GetKategoria(int id);
        IKalendarzERP GetKalendarz(int id);
        void GetListaUmowPracownika(IPracownikERP pracownik);
        void GetListaKalendarzyUmowy(IUmowaERP umowa);
        void ZaladujTowary(int[] ids);
        void ZaladujTowaryGTplus(int[] ids);
        void ZaladujKontrahent(int[] ids);
        void ZaladujUmowyPracownikaWgPracownikow(int[] idsPracownikow);
        void ZaladujUmowyKalendarzyWgUmow(int[] idsUmow = null);
        void ZaladujKalendarze();
        void ZaladujUzytkownik();
    }
}
