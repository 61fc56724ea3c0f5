/*
 * Maps a report definition row into an entity: its name, type, program flags, text, COM path,
 * ProgId, last-used date and icon, and a category that loads lazily from Baza by
 * KategoriaZestawien_Id. The category is cached only after a successful load, and id 0 skips the
 * query.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class ZestawienieGT : EncjaBazowy, IZestawienieERP
    {
        public override int Id { get; set; }

        #region Seria parametrow
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public TypZestawieniaERP TypZestawienia { get; set; }
        public FlagaProgramuERP FlagaProgramu { get; set; }
        public bool ZestawienieUzytkownika { get; set; }
        public string Tresc { get; set; }
        public string SciezkaCOM { get; set; }
        public string ProgId { get; set; }
        #endregion
        #region Lacznosc z KategoriaZestawien
        public int KategoriaZestawien_Id { get; private set; }
        private IKategoriaZestawienERP kategoriaZestawien;
        public IKategoriaZestawienERP KategoriaZestawien
        {
            get
            {
                // Category id 0 means uncategorised: no query runs. A failed load returns null
                // without caching, so the next get retries.
                if (kategoriaZestawien == null && KategoriaZestawien_Id != 0)
                {
                    string errorOpis;
                    IKategoriaZestawienERP _kategoriaZestawien;
                    if (Baza.KategorieZestawien.PobierzKategoriaZestawien(out _kategoriaZestawien, out errorOpis, KategoriaZestawien_Id))
                    {
                        kategoriaZestawien = _kategoriaZestawien;
                        return kategoriaZestawien;
                    }
                    else return null;
                }
                else return kategoriaZestawien;
            }
            // The setter also updates KategoriaZestawien_Id; assigning null clears the id.
            set
            {
                kategoriaZestawien = value;
                KategoriaZestawien_Id = value?.Id ?? 0;
            }
        }
        #endregion

        /// <summary>
        /// Nullable, because the last-use column can be empty.
        /// </summary>
        public DateTime? OstatnioUzyte { get; set; }
        public int IkonaIndywidualna { get; set; }
        /// <summary>
        /// EncjaZRow always leaves this null; no column is read for it.
        /// </summary>
        public byte[] TrescDefiniowalne { get; set; }

        public ZestawienieGT(IBazaERP erp, int _KategoriaZestawien_Id) : base(erp) { KategoriaZestawien_Id = _KategoriaZestawien_Id; }

        public static IZestawienieERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new ZestawienieGT(bazaSubiekta, r["zst_IdKategorii"].NaInt2()) {
                Id = r["zst_Id"].NaInt2(),
                Nazwa = r["zst_Nazwa"].NaString2(),
                Opis = r["zst_Opis"].NaString2(),
                TypZestawienia = (TypZestawieniaERP)r["zst_Typ"].NaInt2(),
                FlagaProgramu = (FlagaProgramuERP)r["zst_ProgFlagi"].NaInt2(),
                ZestawienieUzytkownika = r["zst_User"].NaBoolean2(),
                Tresc = r["zst_Tresc"].NaString2(),
                SciezkaCOM = r["zst_Dll"].NaString2(),
                ProgId = r["zst_ProgId"].NaString2(),
                OstatnioUzyte = r["zst_DataUzycia"].NaDateN2(),
                IkonaIndywidualna = r["zst_Ikona"].NaInt2(),
                TrescDefiniowalne = null
            };
        }
    }
}
