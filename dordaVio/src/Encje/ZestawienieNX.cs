/*
 * Describes a report definition read from a database row: name, description, type and program
 * flags, content, a COM path with ProgId, last-use date and icon. KategoriaZestawien loads its
 * category from Baza on first read when KategoriaZestawien_Id is not 0 and caches it, returning
 * null if the load fails.
 */
using tordeTo;
using adWspolne;
using System;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class ZestawienieNX : NEW.EncjaBazowy, NEW.IZestawienieERP
    {
        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public string Opis { get; set; }


        public NEW.TypZestawieniaERP TypZestawienia { get; set; }
        public NEW.FlagaProgramuERP FlagaProgramu { get; set; }
        public bool ZestawienieUzytkownika { get; set; }
        public string Tresc { get; set; }

        public string SciezkaCOM { get; set; }
        public string ProgId { get; set; }


        /// <summary>
        /// Set by the constructor from zst_IdKategorii or by the KategoriaZestawien setter. A value
        /// of 0 means no category, and the getter then runs no query.
        /// </summary>
        public int KategoriaZestawien_Id { get; private set; }

        private NEW.IKategoriaZestawienERP kategoriaZestawien;
        public NEW.IKategoriaZestawienERP KategoriaZestawien
        {
            get
            {
                if (kategoriaZestawien == null && KategoriaZestawien_Id != 0)
                    if (this.Baza.KategorieZestawien.PobierzKategoriaZestawien(out kategoriaZestawien, out string blad, KategoriaZestawien_Id))
                        return kategoriaZestawien;
                    else
                        return null;
                else
                    return kategoriaZestawien;
            }
            // The setter also updates KategoriaZestawien_Id; assigning null clears the id.
            set
            {
                kategoriaZestawien = value;
                KategoriaZestawien_Id = value?.Id ?? 0;
            }
        }


        public DateTime? OstatnioUzyte { get; set; }



        public int IkonaIndywidualna { get; set; }
        public byte[] TrescDefiniowalne { get; set; }

        public ZestawienieNX(IBazaERP erp, int _KategoriaZestawien_Id)
            : base(erp)
        {
            KategoriaZestawien_Id = _KategoriaZestawien_Id;
        }

        public static NEW.IZestawienieERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // zst_Typ and zst_ProgFlagi are cast straight to enums, so a number with no named
            // member passes through unchanged. zst_DataUzycia goes through NaDateN into the
            // nullable OstatnioUzyte. TrescDefiniowalne is not read from the row and stays null.
            return new ZestawienieNX(
                bazaSubiekta, r["zst_IdKategorii"].NaInt())
            {
                Id = r["zst_Id"].NaInt(),
                Nazwa = r["zst_Nazwa"].NaString(),
                Opis = r["zst_Opis"].NaString(),
                TypZestawienia = (NEW.TypZestawieniaERP)r["zst_Typ"].NaInt(),
                FlagaProgramu = (NEW.FlagaProgramuERP)r["zst_ProgFlagi"].NaInt(),
                ZestawienieUzytkownika = r["zst_User"].NaBoolean(),
                Tresc = r["zst_Tresc"].NaString(),
                SciezkaCOM = r["zst_Dll"].NaString(),
                ProgId = r["zst_ProgId"].NaString(),
                OstatnioUzyte = r["zst_DataUzycia"].NaDateN(),
                IkonaIndywidualna = r["zst_Ikona"].NaInt(),
                TrescDefiniowalne = null

            };
        }
    }
}
