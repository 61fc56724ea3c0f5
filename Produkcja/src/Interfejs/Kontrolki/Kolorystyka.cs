/*
 * Maps menu colour schemes, user roles and module kinds to colour pairs, offers per-channel colour
 * arithmetic, and renders tinted flag icons. ZwrocBitmapeFlagi takes a flag or loads one by id,
 * clones one of three template bitmaps from the resources, recolours each pixel toward the flag's
 * colour and draws its sign on top. The result is kept in a static dictionary keyed by flag id.
 * ZapomnijFlage drops a cached entry, and it has to be called after a flag changes or the old
 * image keeps being returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using adBazaProdukcja.Encje;
using Produkcja.Properties;

namespace Produkcja.Interfejs.Kontrolki
{
    public static class Kolorystyka
    {
        #region Kolory

        /// <summary>
        /// Fully transparent black, since alpha is 0.
        /// </summary>
        public static Color Kolor = Color.FromArgb(0, 0, 0, 0);

        /// <summary>
        /// Returns the darker colour of a scheme. Technolodzy, Magazynierzy, Handlowcy and
        /// Logistycy share the same dark blue (0,0,192) and differ only in their KolorJasny colour.
        /// Any scheme not listed gives black.
        /// </summary>
        public static Color KolorCiemny(KolorystykaMenu kolorystyka)
        {
            if (kolorystyka == KolorystykaMenu.Szefostwo)
                return Color.Teal;
            if (kolorystyka == KolorystykaMenu.Kierownictwo)
                return Color.FromArgb(64, 0, 0);
            if (kolorystyka == KolorystykaMenu.Analityka)
                return Color.FromArgb(192, 64, 0);
            if (kolorystyka == KolorystykaMenu.Brygadzisci)
                return Color.FromArgb(0, 64, 0);
            if (kolorystyka == KolorystykaMenu.Technolodzy)
                return Color.FromArgb(0, 0, 192);
            if (kolorystyka == KolorystykaMenu.Magazynierzy)
                return Color.FromArgb(0, 0, 192);
            if (kolorystyka == KolorystykaMenu.Handlowcy)
                return Color.FromArgb(0, 0, 192);
            if (kolorystyka == KolorystykaMenu.Logistycy)
                return Color.FromArgb(0, 0, 192);
            if (kolorystyka == KolorystykaMenu.Serwiasnci)
                return Color.FromArgb(0, 102, 204);
            if (kolorystyka == KolorystykaMenu.Wyszarzony)
                return Color.Gray;
            return Color.Black;
        }

        /// <summary>
        /// Light counterpart of KolorCiemny for the same scheme. Unlisted schemes also give black.
        /// </summary>
        public static Color KolorJasny(KolorystykaMenu kolorystyka)
        {
            if (kolorystyka == KolorystykaMenu.Szefostwo)
                return Color.FromArgb(0, 192, 192);
            if (kolorystyka == KolorystykaMenu.Kierownictwo)
                return Color.FromArgb(192, 0, 0);
            if (kolorystyka == KolorystykaMenu.Analityka)
                return Color.FromArgb(255, 192, 128);
            if (kolorystyka == KolorystykaMenu.Brygadzisci)
                return Color.FromArgb(0, 192, 0);
            if (kolorystyka == KolorystykaMenu.Technolodzy)
                return Color.FromArgb(128, 128, 255);
            if (kolorystyka == KolorystykaMenu.Magazynierzy)
                return Color.FromArgb(255, 192, 128);
            if (kolorystyka == KolorystykaMenu.Handlowcy)
                return Color.FromArgb(255, 255, 128);
            if (kolorystyka == KolorystykaMenu.Logistycy)
                return Color.FromArgb(128, 255, 128);
            if (kolorystyka == KolorystykaMenu.Serwiasnci)
                return Color.FromArgb(51, 153, 255);
            if (kolorystyka == KolorystykaMenu.Wyszarzony)
                return Color.Wheat;
            return Color.Black;
        }

        /// <summary>
        /// Translates a user role into the menu scheme that both colour methods above take.
        /// </summary>
        public static KolorystykaMenu RolaNaKolorystyke(Rola rola)
        {
            if (rola == Rola.Brygadzista)
                return KolorystykaMenu.Brygadzisci;
            if (rola == Rola.Kierownik)
                return KolorystykaMenu.Kierownictwo;
            if (rola == Rola.Szef)
                return KolorystykaMenu.Szefostwo;
            if (rola == Rola.Analityk)
                return KolorystykaMenu.Analityka;
            // Rola.BezRoli gets the same scheme as Technolog. Every role not listed here falls back
            // to Kierownictwo.
            if (rola == Rola.Technolog_OLD_OLD || rola == Rola.BezRoli)
                return KolorystykaMenu.Technolodzy;
            if (rola == Rola.Serwisant)
                return KolorystykaMenu.Serwiasnci;

            return KolorystykaMenu.Kierownictwo;
        }

        /// <summary>
        /// Technolog, and any module not listed, gives Technolodzy.
        /// </summary>
        public static KolorystykaMenu ModulNaKolorystyke(RodzajModulu modul)
        {
            if (modul == RodzajModulu.Technolog)
                return KolorystykaMenu.Technolodzy;
            if (modul == RodzajModulu.Magazynier)
                return KolorystykaMenu.Magazynierzy;
            if (modul == RodzajModulu.Logistyk)
                return KolorystykaMenu.Logistycy;
            if (modul == RodzajModulu.Handlowiec)
                return KolorystykaMenu.Handlowcy;

            return KolorystykaMenu.Technolodzy;
        }

        /// <summary>
        /// Adds roz to alpha and to each RGB channel, capping at 255. For example (255,200,100,10)
        /// with roz 60 gives (255,255,160,70). roz must not be negative: a channel pushed below 0
        /// makes FromArgb throw.
        /// </summary>
        public static Color RozjasnijKolor(Color k, int roz)
        {
            return Color.FromArgb(Math.Min(k.A + roz, 255), Math.Min(k.R + roz, 255), Math.Min(k.G + roz, 255), Math.Min(k.B + roz, 255));
        }
        /// <summary>
        /// Mirror of RozjasnijKolor, flooring each channel at 0. Alpha is lowered too, so a large
        /// roz also makes the colour more transparent.
        /// </summary>
        public static Color PrzyciemnijKolor(Color k, int roz)
        {
            return Color.FromArgb(Math.Max(k.A - roz, 0), Math.Max(k.R - roz, 0), Math.Max(k.G - roz, 0), Math.Max(k.B - roz, 0));
        }
        public static Color WyszarzTrocheKolor(Color k)
        {
            // Mixes the colour halfway toward the grey of its own RGB average. For example
            // (255,200,100,0) has average 100 and becomes (255,150,100,50).
            int a = (k.R + k.G + k.B) / 3;
            return ZmieszajKolory(k, Color.FromArgb(255, a, a, a));
        }
        public static Color ZmieszajKolory(Color k1, Color k2)
        {
            // Integer average of each channel, alpha included, rounded down. Two channels of 255
            // and 0 give 127.
            return Color.FromArgb((k1.A + k2.A) / 2, (k1.R + k2.R) / 2, (k1.G + k2.G) / 2, (k1.B + k2.B) / 2);
        }
        public static Color DodajKolory(Color k1, Color k2)
        {
            // Channel-wise sum clamped at 255, so adding a colour to itself brightens it without
            // overflow.
            return Color.FromArgb(Math.Min(k1.A + k2.A, 255), Math.Min(k1.R + k2.R, 255), Math.Min(k1.G + k2.G, 255), Math.Min(k1.B + k2.B, 255));
        }

        #endregion




        #region Flagi

        /// <summary>
        /// Rendered flag bitmaps keyed by flag id, created on the first call that is neither a
        /// preview nor dark. Callers receive the cached instance itself, so every caller of the
        /// same flag shares one Bitmap.
        /// </summary>
        private static Dictionary<int, Bitmap> flagi;

        /// <summary>
        /// Plain shape colour of a flag. White and black come back as (254,254,254) and (1,1,1)
        /// rather than the pure values. Any other colour falls back to green.
        /// </summary>
        public static Color FlagaNaKolor(FlagaWlasna flaga)
        {
            if (flaga.KolorKsztaltu == KolorFlagi.Czerwony)
                return Color.Red;
            if (flaga.KolorKsztaltu == KolorFlagi.Zielony)
                return Color.Green;
            if (flaga.KolorKsztaltu == KolorFlagi.Niebieski)
                return Color.Blue;
            if (flaga.KolorKsztaltu == KolorFlagi.Zolty)
                return Color.Yellow;
            if (flaga.KolorKsztaltu == KolorFlagi.Rozowy)
                return Color.Magenta;
            if (flaga.KolorKsztaltu == KolorFlagi.Blekit)
                return Color.Cyan;
            if (flaga.KolorKsztaltu == KolorFlagi.Bialy)
                return Color.FromArgb(255, 254, 254, 254);
            if (flaga.KolorKsztaltu == KolorFlagi.Czarny)
                return Color.FromArgb(255, 1, 1, 1);

            return Color.Green;
        }

        /// <summary>
        /// Templates read once from the resources. Rendering works on a clone, so these stay
        /// unchanged between calls.
        /// </summary>
        static Bitmap fwFlaga = Resources.fwFlaga;
        static Bitmap fwBox = Resources.fwBox;
        static Bitmap fwCircle = Resources.fwCircle;

        public static Bitmap ZwrocBitmapeFlagi(FlagaWlasna _flaga, bool podglad = false, int flaga_id = 0, bool isDark = false)
        {
            // A nonzero flaga_id overrides _flaga: the flag is then loaded from the two databases
            // by that id.
            FlagaWlasna flaga = new FlagaWlasna(); if(flaga_id == 0 ) flaga = _flaga; else FlagaWlasna.Wczytaj(out flaga, Program.BazaProdukcji, Program.BazaMagazyn, flaga_id);
            // Preview calls never read or fill the cache, so an edited flag can be shown before
            // its cached image is dropped. Nor do the ones for a dark background (isDark).
            if (!podglad && !isDark)
            {
                if (flagi == null)
                    flagi = new Dictionary<int, Bitmap>();
                if (flagi.ContainsKey(flaga.Id))
                    return flagi[flaga.Id];
            }

            Bitmap bmp = null;
            // Only these three shapes produce a bitmap to draw on.
            if (flaga.Ksztalt == KsztaltFlagi.Flaga)
                bmp = (Bitmap)fwFlaga.Clone(new Rectangle(0, 0, fwFlaga.Width, fwFlaga.Height), fwFlaga.PixelFormat);
            if (flaga.Ksztalt == KsztaltFlagi.Box)
                bmp = (Bitmap)fwBox.Clone(new Rectangle(0, 0, fwBox.Width, fwBox.Height), fwBox.PixelFormat);
            if (flaga.Ksztalt == KsztaltFlagi.Circle)
                bmp = (Bitmap)fwCircle.Clone(new Rectangle(0, 0, fwCircle.Width, fwCircle.Height), fwCircle.PixelFormat);

            // Drawing through g writes into the clone, and GetPixel below reads the same bitmap.
            Graphics g = Graphics.FromImage(bmp);

            for (int j = 0; j < bmp.Height; j++)
            {
                for (int i = 0; i < bmp.Width; i++)
                {
                    Color oryg = bmp.GetPixel(i, j);
                    // m is the darkest channel scaled to 75%, and mm is the brightest channel
                    // unchanged. A template pixel (200,180,160) gives m=120 and mm=200, so a red
                    // flag turns it into (200,120,120), keeping the template's alpha and shading.
                    // Czarny and unlisted colours stay grey (m,m,m).
                    byte m = (byte)(Math.Min(Math.Min(oryg.R, oryg.G), oryg.B) * .75);
                    byte mm = (byte)(Math.Max(Math.Max(oryg.R, oryg.G), oryg.B) * 1.0);
                    Color k = Color.FromArgb(oryg.A, m, m, m);
                    if (flaga.KolorKsztaltu == KolorFlagi.Czerwony) k = Color.FromArgb(oryg.A, mm, m, m);
                    if (flaga.KolorKsztaltu == KolorFlagi.Zielony) k = Color.FromArgb(oryg.A, m, mm, m);
                    if (flaga.KolorKsztaltu == KolorFlagi.Niebieski) k = Color.FromArgb(oryg.A, m, m, mm);
                    if (flaga.KolorKsztaltu == KolorFlagi.Zolty) k = Color.FromArgb(oryg.A, mm, mm, m);
                    if (flaga.KolorKsztaltu == KolorFlagi.Rozowy) k = Color.FromArgb(oryg.A, mm, m, mm);
                    if (flaga.KolorKsztaltu == KolorFlagi.Blekit) k = Color.FromArgb(oryg.A, m, mm, mm);
                    if (flaga.KolorKsztaltu == KolorFlagi.Bialy) k = Color.FromArgb(oryg.A, mm, mm, mm);
                    SolidBrush szczoteczka = new SolidBrush(k);
                    // Each pixel is repainted as a 1x1 rectangle with the computed colour.
                    g.FillRectangle(szczoteczka, i, j, 1, 1);


                    // An empty Znak draws no sign.
                    if (flaga.Znak != "")
                    {
                        string onic = flaga.Znak;
                        // On a dark background (isDark) the default sign colour is white instead of black.
                        Brush szczo = isDark ? Brushes.White : Brushes.Black;
                        // Czarny and any unlisted sign colour keep the default brush chosen above.
                        if (flaga.KolorZnaku == KolorFlagi.Czerwony) szczo = Brushes.Red;
                        if (flaga.KolorZnaku == KolorFlagi.Zielony) szczo = Brushes.Green;
                        if (flaga.KolorZnaku == KolorFlagi.Niebieski) szczo = Brushes.Blue;
                        if (flaga.KolorZnaku == KolorFlagi.Zolty) szczo = Brushes.Yellow;
                        if (flaga.KolorZnaku == KolorFlagi.Rozowy) szczo = Brushes.Magenta;
                        if (flaga.KolorZnaku == KolorFlagi.Blekit) szczo = Brushes.Cyan;
                        if (flaga.KolorZnaku == KolorFlagi.Bialy) szczo = Brushes.White;
                        // The sign is set in 12 pt Arial and centred across a 15-pixel width by
                        // measuring it. A measured width of 9 gives x = (15-9)/2-1 = 2, inside a
                        // 14x14 layout box at the top.
                        g.DrawString(onic, new Font("Arial", 12, FontStyle.Regular), szczo, new RectangleF((15f - g.MeasureString(onic, new Font("Arial", 12, FontStyle.Regular)).Width) / 2 - 1, 0, 14, 14));
                    }
                }
            }

            // Flags with id 0 are never stored, so each call renders them again. Previews and dark
            // renders are also kept out, as with the lookup above.
            if (flaga.Id != 0 && !podglad && !isDark)
            {
                flagi.Add(flaga.Id, bmp);
            }
            return bmp;
        }

        /// <summary>
        /// Removes the cached bitmap so the next call renders the flag afresh. An unknown id or a
        /// cache not yet created does nothing.
        /// </summary>
        public static void ZapomnijFlage(int flaga_id)
        {
            if (flagi != null && flagi.ContainsKey(flaga_id))
                flagi.Remove(flaga_id);
        }

        #endregion


    }
}
