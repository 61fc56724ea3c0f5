/*
 * Creates documents in a session opened with UruchomSfere. Zenroro_WystawZKzPZ builds a ZK from
 * the positions of an existing IDokumentERP, and Zenroro_WystawWZ builds a WZ from pallets,
 * summing quantities per product and per packaging. Both methods trim the note to 499 characters,
 * open the session for the given warehouse and user, create the document through
 * SuDokumentyManager and release each position wrapper at once. They then save or display the
 * document, read back its identifier and close it. Any exception inside the try is shown in a
 * message box and the out id is -1; the finally blocks release positions, document, manager, sfera
 * and gt in that order, and neither method retries.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Validation;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.DXErrorProviderHelpers;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;



using InsERT;

using adKontrolki;

using tordeTo;
using tordeTo.Encje;

using soldeRio.Encje;

using adBazaProdukcja;
using adBazaProdukcja.Encje;


using zenmeLor;

using adLicencja;
using ProdukcjaNX;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Zenroro: wystawia ZK z dokumentu PZ
        /// </summary>
        /// <param name="pz">dokument PZ</param>
        static public bool Zenroro_WystawZKzPZ(out int idZK, IDokumentERP pz, String opis, bool wyswietl, int id_magazynu, IUzytkownikERP innyUser = null)
        {
            // This uses the same 499-character cap as WystawMM; a null opis throws here, outside
            // the try, so it gets no message box.
            string _opis = opis;
            if (_opis.Length >= 500)
                _opis = _opis.Substring(0, 499);

            ///////////////

            bool ok = true;

            InsERT.Subiekt sfera = null;
            InsERT.GT gt = null;
            InsERT.SuDokumentyManager dm = null;
            InsERT.SuDokument dok = null;
            InsERT.SuPozycje poz = null;

            try
            {
                #region UruchomSfere
                string err = "";

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // On a failed start the text in err is dropped: the caller sees only false and
                    // idZK = -1, with no message box.
                    if (!UruchomSfere(out err, out gt, out sfera, id_magazynu, innyUser, true))
                    {
                        ZamknijSfere(gt, sfera);

                        idZK = -1;

                        return false;
                    }

                    dm = sfera.SuDokumentyManager;
                }
                #endregion

                // The session's warehouse is set to id_magazynu before the document is created.
                if (sfera != null)
                {
                    dm = sfera.SuDokumentyManager;

                    sfera.MagazynId = id_magazynu;
                }

                dok = dm.DodajZK();

                // The contractor comes from the source document's Odbiorca_Id, and its full number
                // is later copied to NumerOryginalny.
                dok.KontrahentId = pz.Odbiorca_Id;

                poz = dok.Pozycje;
                // Only positions with a product and a positive IloscMagazynowa are copied. A
                // source with three positions, one without a product and one with quantity 0,
                // yields a ZK with one position.
                foreach (PozycjaDokumentuGT p in pz.PozycjeDokumentu.Where(p => p.Towar != null && p.IloscMagazynowa > 0))
                {
                    SuPozycja _poz = null;
                    try
                    {
                        _poz = (SuPozycja)poz.Dodaj(p.Towar_Id);
                        // The stock quantity is written to IloscJm as it is, with no unit
                        // conversion, and the net price before discount is copied from the source
                        // position.
                        _poz.IloscJm = p.IloscMagazynowa;
                        _poz.Opis = p.Opis;
                        _poz.CenaNettoPrzedRabatem = p.CenaNetto;
                    }
                    finally
                    {
                        if (_poz != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(_poz);
                            _poz = null;
                        }
                    }
                }

                dok.Uwagi = _opis;
                dok.NumerOryginalny = pz.NrPelny;

                // With wyswietl the document is shown through PokazOkno and Wyswietl; otherwise it
                // is saved with Zapisz. In both cases the identifier is read afterwards.
                if (wyswietl)
                {
                    PokazOkno(null, sfera, "Zamówienie od klienta", dok.Tytul.ToString(), false);

                    dok.Wyswietl(false);
                }
                else
                {
                    dok.Zapisz();
                }

                idZK = -1;

                if (ok)
                {
                    int id_dokumentu_sfery = 0;

                    try
                    {
                        // idZK is set only for a positive identifier; a failed read or a value of
                        // 0 or less returns false with idZK still -1.
                        id_dokumentu_sfery = (int)dok.Identyfikator;
                    }
                    catch
                    {
                        ok = false;
                    }

                    if (id_dokumentu_sfery > 0) idZK = id_dokumentu_sfery;
                    else ok = false;
                }

                dok.Zamknij();

                return ok;
            }
            catch (System.Exception ex)
            {
                #region wyjątki COM NEXO
                string err = TranslateCOMException(ex);


                if (err.Length == 0)
                    err = ex.Message;

                // The error is always shown here and never passed back, since this method has no
                // error out parameter.
                MessageBox.Show(err);
                #endregion

                idZK = -1;
                return false;

            }
            finally
            {
                // Children are released before the manager and the session, so no wrapper outlives
                // the objects it came from.
                if (poz != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(poz);
                    poz = null;
                }

                //////////////////////////////
                if (dok != null)
                {
                    try
                    {
                        dok.Zamknij();
                    }
                    catch { }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok);
                    dok = null;
                }
                //////////////////////////////

                if (dm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dm);
                    dm = null;
                }

                /////////////////
                //  ZamknijSUBIEKT
                /////////////////

                if (sfera != null)
                {
                    // sfera and gt are released with ZwolnijObiektCOM here, not closed through
                    // ZamknijSfere as in WystawMM.
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(sfera);
                    sfera = null;
                }

                if (gt != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(gt);
                    gt = null;
                }
            }
        }


        /// <summary>
        /// Builds a WZ from pallets for contractor kh_id in warehouse id_magazynu. A kh_id of 0
        /// leaves the recipient unset, and an id_magazynu of 0 keeps the session's current
        /// warehouse.
        /// </summary>
        static public bool Zenroro_WystawWZ(out int idWZ, Paleta[] palety, String opis, bool wyswietl, int id_magazynu, int kh_id, IUzytkownikERP innyUser = null)
        {
            string _opis = opis;
            if (_opis.Length >= 500)
                _opis = _opis.Substring(0, 499);

            ///////////////



            bool ok = true;

            InsERT.Subiekt sfera = null;
            InsERT.GT gt = null;
            InsERT.SuDokumentyManager dm = null;
            InsERT.SuDokument dok = null;
            InsERT.SuPozycje poz = null;

            try
            {
                #region UruchomSfere
                string err = "";

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (!UruchomSfere(out err, out gt, out sfera, id_magazynu, innyUser, true))
                    {
                        ZamknijSfere(gt, sfera);

                        idWZ = -1;

                        return false;
                    }

                    dm = sfera.SuDokumentyManager;
                }



                #endregion

                if (sfera != null)
                {
                    dm = sfera.SuDokumentyManager;

                    if (id_magazynu != 0)
                        sfera.MagazynId = id_magazynu;
                }

                dok = dm.DodajWZ();

                dok.StatusDokumentu = 3;
                if (kh_id != 0)
                    dok.OdbiorcaId = kh_id;

                poz = dok.Pozycje;

                // Two totals are kept per id: product quantities from Ilosc, and packaging
                // quantities from IloscOpakowania, which only pallets with an OpakowanieGT add to.
                // Pallets (product 7, 10), (product 7, 5, packaging 20, 2) and (product 9, 3) give
                // products {7: 15, 9: 3} and packaging {20: 2}.
                Dictionary<int, decimal> idOpakowan = new Dictionary<int, decimal>();
                Dictionary<int, decimal> idTowarow = new Dictionary<int, decimal>();

                // An empty palety array leaves both dictionaries empty, so the document gets no
                // positions before it is saved or shown.
                foreach (var paleta in palety)
                {
                    if (!idTowarow.ContainsKey(paleta.TowarGT.Id))
                        idTowarow.Add(paleta.TowarGT.Id, paleta.Ilosc);
                    else
                        idTowarow[paleta.TowarGT.Id] += paleta.Ilosc;

                    //Produkcja opakowanie to pozycja tylko na WZ

                    if (paleta.OpakowanieGT != null)
                    {
                        if (!idOpakowan.ContainsKey(paleta.OpakowanieGT.Id))
                            idOpakowan.Add(paleta.OpakowanieGT.Id, paleta.IloscOpakowania);
                        else
                            idOpakowan[paleta.OpakowanieGT.Id] += paleta.IloscOpakowania;
                    }

                }
                // There is one position per product id and then one per packaging id, each with an
                // empty description and a net price of 0 before discount. An id found in both
                // dictionaries becomes two separate positions.
                foreach (var idTowaru in idTowarow)
                {
                    SuPozycja _poz = null;
                    try
                    {
                        _poz = (SuPozycja)poz.Dodaj(idTowaru.Key);
                        _poz.IloscJm = idTowaru.Value;
                        _poz.Opis = "";
                        _poz.CenaNettoPrzedRabatem = 0;
                    }
                    finally
                    {
                        if (_poz != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(_poz);
                            _poz = null;
                        }
                    }
                }

                foreach (var idOpakowania in idOpakowan)
                {
                    SuPozycja _poz = null;
                    try
                    {
                        _poz = (SuPozycja)poz.Dodaj(idOpakowania.Key);
                        _poz.IloscJm = idOpakowania.Value;
                        _poz.Opis = "";
                        _poz.CenaNettoPrzedRabatem = 0;
                    }
                    finally
                    {
                        if (_poz != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(_poz);
                            _poz = null;
                        }
                    }
                }



                dok.Uwagi = _opis;


                // Reservations are skipped here in the same way as for the MM transfer, and the
                // SuBraki wrapper is released at once.
                SuBraki pozBr = null;
                try
                {
                    pozBr = dok.PozycjeBrakujace;
                    pozBr.PomijanieRezerwacji = true; //nie rezerwuj zasobów przy wystawieniu 
                }
                finally
                {
                    if (pozBr != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozBr);
                        pozBr = null;
                    }
                }

                if (wyswietl)
                {
                    PokazOkno(null, sfera, "Wydanie zewnętrzne", dok.Tytul.ToString(), false);

                    dok.Wyswietl(false);
                }
                else
                {
                    dok.Zapisz();
                }

                idWZ = -1;

                if (ok)
                {
                    int id_dokumentu_sfery = 0;

                    try
                    {
                        // As in the ZK method, only a positive identifier is copied to idWZ;
                        // otherwise the result is false with idWZ still -1.
                        id_dokumentu_sfery = (int)dok.Identyfikator;
                    }
                    catch
                    {
                        ok = false;
                    }

                    if (id_dokumentu_sfery > 0) idWZ = id_dokumentu_sfery;
                    else ok = false;
                }

                dok.Zamknij();

                return ok;
            }
            catch (System.Exception ex)
            {
                #region wyjątki COM NEXO
                string err = TranslateCOMException(ex);


                if (err.Length == 0)
                    err = ex.Message;

                // Errors reach the user only through this message box; the caller sees false and
                // -1.
                MessageBox.Show(err);
                #endregion

                idWZ = -1;
                return false;

            }
            finally
            {
                // Release order is the same as in the ZK method, with sfera and gt released
                // directly at the end.
                if (poz != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(poz);
                    poz = null;
                }

                //////////////////////////////
                if (dok != null)
                {
                    try
                    {
                        dok.Zamknij();
                    }
                    catch { }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok);
                    dok = null;
                }
                //////////////////////////////

                if (dm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dm);
                    dm = null;
                }

                /////////////////
                //  ZamknijSUBIEKT
                /////////////////

                if (sfera != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(sfera);
                    sfera = null;
                }

                if (gt != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(gt);
                    gt = null;
                }
            }
        }
    }
}
