/*
 * Describes a flag attached to an object, keyed by group, object type, object id, flag id and user
 * id, all of which go through the constructor. EncjaZRow reads those keys from flw_ columns and
 * also reads flg_Numer and flg_Text, so the row it receives must carry the flag's own columns next
 * to the attachment's. The IUzytkownikERP is fetched through Baza on the first read of Uzytkownik
 * and then cached. ToString joins the flag text and the comment for display.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class FlagaWlasnaGT : EncjaBazowy, IFlagaWlasnaERP
    {
        #region IFlagaWlasnaERP Members

        private IUzytkownikERP uzytkownik;

        public override int Id { get; set; }

        public GrupaFW_ERP GrupyFlag { get; set; }        
        public TypObiektuFW_ERP TypObiektu { get; set; }
        public int IdObiektu { get; set; }
        public int IdFlagi { get; set; }        
        public string Komentarz { get; set; }
        
        /// <summary>
        /// Changed only by the constructor and the Uzytkownik setter. A value of 0 means no user,
        /// and the getter then returns null without a lookup.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }

        public IUzytkownikERP Uzytkownik
        {
            get
            {
                // A failed lookup returns null and leaves the cache empty, so a later read
                // retries. The error text in bd is discarded.
                if (uzytkownik == null && Uzytkownik_Id != 0)
                {
                    string bd; IUzytkownikERP uzytkownik2;
                    if (Baza.Uzytkownicy.PobierzUzytkownika(out uzytkownik2, out bd, Uzytkownik_Id))
                    {
                        uzytkownik = uzytkownik2;
                        return uzytkownik;
                    }
                    return null;
                }
                return uzytkownik;
            }
            set
            {
                uzytkownik = value;
                Uzytkownik_Id = (value == null ? 0 : value.Id);
            }
        }


        public DateTime CzasOstatniejZmiany { get; set; }

        public int Numer { get; set; }

        public string Text { get; set; }      

        public FlagaWlasnaGT(IBazaERP erp, GrupaFW_ERP _GrupyFlag, TypObiektuFW_ERP _TypObiektu, 
                             int _IdObiektu, int _IdFlagi, int _Uzytkownik_Id)
            : base(erp)
        {
            GrupyFlag = _GrupyFlag;
            TypObiektu = _TypObiektu;
            IdObiektu = _IdObiektu;
            IdFlagi = _IdFlagi;
            Uzytkownik_Id = _Uzytkownik_Id;
        }

        public static IFlagaWlasnaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // CzasOstatniejZmiany uses NaDate2, so it is a non-nullable DateTime.
            return new FlagaWlasnaGT(bazaSubiekta,
                                     (GrupaFW_ERP)r["flw_IdGrupyFlag"].NaInt2(), (TypObiektuFW_ERP)r["flw_TypObiektu"].NaInt2(),
                                     r["flw_IdObiektu"].NaInt2(), r["flw_IdFlagi"].NaInt2(), r["flw_IdUzytkownika"].NaInt2())
            {
                CzasOstatniejZmiany = r["flw_CzasOstatniejZmiany"].NaDate2()
                ,
                Komentarz = r["flw_Komentarz"].NaString2()
                ,
                Numer = r["flg_Numer"].NaInt2()
                ,
                Text = r["flg_Text"].NaString2()         
            };
        }

        public override string ToString()
        {
            // Both parts are trimmed. Text "A " with comment " b" gives "A: b", and an empty
            // comment gives just "A". An empty text gives just the trimmed comment, which may
            // itself be empty.
            if (Text.Trim().Length == 0)
                return Komentarz.Trim();
            else
            {
                if (Komentarz.Trim().Length == 0)
                    return Text.Trim();
                else
                    return Text.Trim() + ": " + Komentarz.Trim();
            }
        }

        #endregion
    }
}
