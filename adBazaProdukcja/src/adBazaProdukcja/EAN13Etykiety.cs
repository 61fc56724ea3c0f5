using System;
using System.Drawing;
using System.Linq;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo.Encje;

namespace adBazaProdukcja
{
    /// <summary>
    /// The program's own EAN-13 labels. A code of the program starts with 2 (the EAN range for
    /// in-house numbers), then two digits of the kind (the value of RodzajEtykiety), then the
    /// record's id in nine digits, then the EAN-13 check digit; a goods label (Towar) holds
    /// five digits of the goods id and four of the quantity instead. Any other code is looked up
    /// as a goods barcode in the ERP (Towar, quantity 1).
    /// </summary>
    public class EAN13Etykiety
    {
        private readonly BazaProdukcji bazaProdukcji;
        private string idRekordu = "";

        #region Konstruktory

        /// <summary>
        /// Reads a scanned code. A code that is not 13 digits with a valid check digit, and is no
        /// goods barcode either, gives Nieznany.
        /// </summary>
        public EAN13Etykiety(string kod, BazaProdukcji _bazaProdukcji)
        {
            bazaProdukcji = _bazaProdukcji;
            Kod = (kod ?? "").Trim();
            Rodzaj = RodzajEtykiety.NONE;

            if (Kod.Length == 13 && Kod.All(char.IsDigit) && Kod[12] - '0' == CyfraKontrolna(Kod.Substring(0, 12)) && Kod[0] == '2'
                && Enum.IsDefined(typeof(RodzajEtykiety), Kod.Substring(1, 2).NaInt()) && Kod.Substring(1, 2).NaInt() != (int)RodzajEtykiety.NONE)
            {
                Rodzaj = (RodzajEtykiety)Kod.Substring(1, 2).NaInt();
                if (Rodzaj == RodzajEtykiety.Towar)
                {
                    idRekordu = Kod.Substring(3, 5).TrimStart('0');
                    IloscNaEtykiecie = Kod.Substring(8, 4).NaInt();
                }
                else
                {
                    idRekordu = Kod.Substring(3, 9).TrimStart('0');
                    IloscNaEtykiecie = 1;
                }
                return;
            }

            // Any other code may be a barcode of goods in the ERP.
            ITowarERP towar;
            string err;
            if (Kod.Length > 0 && bazaProdukcji != null && bazaProdukcji.BazaMagazyn != null
                && bazaProdukcji.BazaMagazyn.Towary.PobierzTowarWgKodu(out towar, out err, Kod) && towar != null)
            {
                Rodzaj = RodzajEtykiety.Towar;
                idRekordu = towar.Id.ToString();
                Towar = towar;
                IloscNaEtykiecie = 1;
            }
        }

        private EAN13Etykiety(RodzajEtykiety rodzaj, int id)
        {
            Rodzaj = rodzaj;
            idRekordu = id.ToString();
            Kod = Zloz("2" + ((int)rodzaj).ToString().PadLeft(2, '0') + id.ToString().PadLeft(9, '0'));
            IloscNaEtykiecie = 1;
        }

        public EAN13Etykiety(Paleta paleta) : this(RodzajEtykiety.Paleta, paleta.Id)
        {
            Towar = paleta.TowarGT;
            LokalizacjaWMS = paleta.WMS_LokalizacjaWMS;
        }

        public EAN13Etykiety(EtykietaPozycjiZlecenia etykieta, int ilosc) : this(RodzajEtykiety.Zawieszka, etykieta.Id)
        {
            EtykietaPozycjiZlecenia = etykieta;
            Towar = etykieta.TowarGT;
            IloscNaEtykiecie = ilosc;
        }

        public EAN13Etykiety(Encje.Produkcja wynikProdukcji) : this(RodzajEtykiety.NaklejkaWP, wynikProdukcji.Id)
        {
            WynikProdukcji = wynikProdukcji;
            Towar = wynikProdukcji.TowarGT;
        }

        public EAN13Etykiety(Naklejka naklejka) : this(RodzajEtykiety.NaklejkaProsta, naklejka.Id)
        {
            Naklejka = naklejka;
            Towar = naklejka.TowarGT;
        }

        public EAN13Etykiety(LokalizacjaWMS lokalizacja) : this(RodzajEtykiety.LokalizacjaWMS, lokalizacja.Id)
        {
            LokalizacjaWMS = lokalizacja;
        }

        /// <summary>
        /// A goods label with a quantity (whole pieces, at most 9999).
        /// </summary>
        public EAN13Etykiety(ITowarERP towar, decimal ilosc, BazaProdukcji _bazaProdukcji)
        {
            bazaProdukcji = _bazaProdukcji;
            Rodzaj = RodzajEtykiety.Towar;
            Towar = towar;
            idRekordu = towar.Id.ToString();
            IloscNaEtykiecie = (int)Math.Min(9999m, Math.Max(0m, Math.Round(ilosc)));
            Kod = Zloz("2" + ((int)RodzajEtykiety.Towar).ToString().PadLeft(2, '0') + towar.Id.ToString().PadLeft(5, '0') + IloscNaEtykiecie.ToString().PadLeft(4, '0'));
        }

        /// <summary>
        /// The label of the object a WMS record stands for.
        /// </summary>
        public static EAN13Etykiety EAN13EtykietyWMS(WMS wms)
        {
            switch (wms.WMS_RodzajObiektu)
            {
                case RodzajObiektuWMS.Paleta: return new EAN13Etykiety(RodzajEtykiety.Paleta, wms.WMS_IdObiektu);
                case RodzajObiektuWMS.EtykietaPozycji: return new EAN13Etykiety(RodzajEtykiety.Zawieszka, wms.WMS_IdObiektu);
                case RodzajObiektuWMS.WynikProdukcji: return new EAN13Etykiety(RodzajEtykiety.NaklejkaWP, wms.WMS_IdObiektu);
                case RodzajObiektuWMS.NaklejkaProsta: return new EAN13Etykiety(RodzajEtykiety.NaklejkaProsta, wms.WMS_IdObiektu);
            }
            return new EAN13Etykiety("", wms.bazaProdukcji);
        }

        /// <summary>
        /// The code printed on a pallet's label.
        /// </summary>
        public static string Etykieta(Paleta paleta)
        {
            return new EAN13Etykiety(RodzajEtykiety.Paleta, paleta.Id).Kod;
        }

        #endregion

        #region Pola

        public string Kod { get; private set; }
        public RodzajEtykiety Rodzaj { get; private set; }
        public int IloscNaEtykiecie { get; private set; }
        public bool CzyMasowy { get; set; }

        public string Paleta_IdPalety { get { return Rodzaj == RodzajEtykiety.Paleta ? idRekordu : ""; } }
        public string Zawieszka_IdEtykiety { get { return Rodzaj == RodzajEtykiety.Zawieszka ? idRekordu : ""; } }
        public string Naklejka_IdWynikuProdukcji { get { return Rodzaj == RodzajEtykiety.NaklejkaWP ? idRekordu : ""; } }
        public string NaklejkaProsta_IdNaklejki { get { return Rodzaj == RodzajEtykiety.NaklejkaProsta ? idRekordu : ""; } }
        public string LokalizacjaWMS_IdLokalizacji { get { return Rodzaj == RodzajEtykiety.LokalizacjaWMS ? idRekordu : ""; } }
        public string Towar_IdTowaru { get { return Rodzaj == RodzajEtykiety.Towar ? idRekordu : Towar == null ? "" : Towar.Id.ToString(); } }

        public EtykietaPozycjiZlecenia EtykietaPozycjiZlecenia { get; set; }
        public Naklejka Naklejka { get; set; }
        public Encje.Produkcja WynikProdukcji { get; set; }

        private bool wmsWczytany;
        private ILokalizowany wms;
        /// <summary>
        /// The labelled object's WMS data (pallet, tag label, production result or simple sticker),
        /// read once on first use; null for other kinds or when the record is missing.
        /// </summary>
        public ILokalizowany WMS
        {
            get
            {
                if (!wmsWczytany && bazaProdukcji != null)
                {
                    wmsWczytany = true;
                    int id = idRekordu.NaInt();
                    switch (Rodzaj)
                    {
                        case RodzajEtykiety.Paleta:
                            Paleta paleta;
                            if (Paleta.Wczytaj(out paleta, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, id, false)) wms = paleta;
                            break;
                        case RodzajEtykiety.Zawieszka:
                            if (EtykietaPozycjiZlecenia == null)
                            {
                                EtykietaPozycjiZlecenia etykieta;
                                if (EtykietaPozycjiZlecenia.Wczytaj(out etykieta, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, id, false)) EtykietaPozycjiZlecenia = etykieta;
                            }
                            wms = EtykietaPozycjiZlecenia;
                            break;
                        case RodzajEtykiety.NaklejkaWP:
                            if (WynikProdukcji == null)
                            {
                                Encje.Produkcja wynik;
                                if (Encje.Produkcja.Wczytaj(out wynik, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, id, false)) WynikProdukcji = wynik;
                            }
                            wms = WynikProdukcji;
                            break;
                        case RodzajEtykiety.NaklejkaProsta:
                            if (Naklejka == null)
                            {
                                Naklejka naklejka;
                                if (Naklejka.Wczytaj(out naklejka, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, id, false)) Naklejka = naklejka;
                            }
                            wms = Naklejka;
                            break;
                    }
                }
                return wms;
            }
        }

        private ITowarERP towar;
        /// <summary>
        /// The labelled goods: of a goods label read from the ERP, otherwise those of the labelled
        /// object.
        /// </summary>
        public ITowarERP Towar
        {
            get
            {
                if (towar == null && bazaProdukcji != null)
                {
                    if (Rodzaj == RodzajEtykiety.Towar)
                    {
                        string err;
                        bazaProdukcji.BazaMagazyn.Towary.PobierzTowar(out towar, out err, idRekordu.NaInt());
                    }
                    else if (WMS != null)
                        towar = WMS.WMS_Towar;
                }
                return towar;
            }
            set { towar = value; }
        }

        private LokalizacjaWMS lokalizacjaWMS;
        /// <summary>
        /// The location of a location label, otherwise the labelled object's location.
        /// </summary>
        public LokalizacjaWMS LokalizacjaWMS
        {
            get
            {
                if (lokalizacjaWMS == null && bazaProdukcji != null)
                {
                    if (Rodzaj == RodzajEtykiety.LokalizacjaWMS)
                        LokalizacjaWMS.Wczytaj(out lokalizacjaWMS, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, idRekordu.NaInt(), false);
                    else if (WMS != null)
                        lokalizacjaWMS = WMS.WMS_LokalizacjaWMS;
                }
                return lokalizacjaWMS;
            }
            set { lokalizacjaWMS = value; }
        }

        #endregion

        #region Kod

        /// <summary>
        /// EAN-13 check digit of the first twelve digits: weights 1 and 3 from the left.
        /// </summary>
        private static int CyfraKontrolna(string dwanascie)
        {
            int suma = 0;
            for (int i = 0; i < 12; i++)
                suma += (dwanascie[i] - '0') * (i % 2 == 0 ? 1 : 3);
            return (10 - suma % 10) % 10;
        }

        private static string Zloz(string dwanascie)
        {
            return dwanascie + CyfraKontrolna(dwanascie).ToString();
        }

        /// <summary>
        /// The code drawn as an EAN-13 barcode with its digits.
        /// </summary>
        public Bitmap CreateBitmap()
        {
            var pisarz = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.EAN_13,
                Options = new ZXing.Common.EncodingOptions { Width = 300, Height = 120, Margin = 10 }
            };
            return pisarz.Write(Kod);
        }

        #endregion

        public override string ToString()
        {
            return Kod;
        }
    }
}
