/*
 * Event handlers for the general-parameters settings control, each writing one edited control
 * value straight into the shared settings object Ustawienia.Handler.ParametryOgolne. Checkbox and
 * numeric handlers assign unconditionally. Combo-box handlers, the account combo box and the
 * shift-time text boxes first check Enabled, so changes made while such a control is disabled
 * leave the settings untouched. The four shift end-time boxes parse H:m text, chain each shift's
 * end to the next shift's start, and save through ZapiszZmiany. The flag combo boxes pick an icon
 * from the flag's Numer and store the flag's Id, with the first entry standing for no flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Produkcja.UstawieniaProdukcja;
using tordeTo.Encje;
using Produkcja.Properties;
using System.Globalization;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class P_Ogolne : UserControl
    {

        /// <summary>
        /// The end of shift 1 is also the start of shift 2, so one parsed time is written to
        /// Zmiany[0].GodzDo and Zmiany[1].GodzOd. Writing both keeps the two shifts adjacent with
        /// no gap or overlap between them.
        /// </summary>
        private void f_zmiana1Do_TextChanged(object sender, EventArgs e)
        {
            // The Enabled check means text set while the box is disabled is neither parsed nor
            // saved. It is also not reset when it fails to parse.
            if (f_zmiana1Do.Enabled)
            {
                DateTime g;
                // With "H:m" and the invariant culture, hour and minute may each have one or two
                // digits: "6:5" gives 06:05 and "14:30" gives 14:30. "14.30", "14:30:00" and "14:"
                // all fail, and DateTimeStyles.None also rejects surrounding spaces. TextChanged
                // fires on every keystroke, so any intermediate text that does not parse is at
                // once replaced by the stored GodzDo formatted with HHmm. Setting Text that way
                // fires this handler again.
                if(DateTime.TryParseExact(f_zmiana1Do.Text, "H:m", CultureInfo.InvariantCulture, DateTimeStyles.None, out g))
                {
                    // Only TimeOfDay is kept. The date part TryParseExact fills in for a time-only
                    // string plays no role.
                    Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzDo = g.TimeOfDay;
                    Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzOd = g.TimeOfDay;
                    // Shift times are persisted by this explicit call, made only after both linked
                    // fields have been updated, so the saved state never holds just one of the
                    // pair.
                    Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
                }
                else f_zmiana1Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzDo.HHmm();
            }
        }

        /// <summary>
        /// Same pattern as the shift 1 handler, one index later: the end of shift 2 (Zmiany[1])
        /// becomes the start of shift 3 (Zmiany[2]).
        /// </summary>
        private void f_zmiana2Do_TextChanged(object sender, EventArgs e)
        {
            if (f_zmiana2Do.Enabled)
            {
                DateTime g;
                // Same parsing rules as for shift 1; on failure the box is reset to
                // Zmiany[1].GodzDo.
                if (DateTime.TryParseExact(f_zmiana2Do.Text, "H:m", CultureInfo.InvariantCulture, DateTimeStyles.None, out g))
                {
                    Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzDo = g.TimeOfDay;
                    Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzOd = g.TimeOfDay;
                    Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
                }
                else f_zmiana2Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzDo.HHmm();
            }
        }

        /// <summary>
        /// The end of shift 3 (Zmiany[2]) becomes the start of shift 4 (Zmiany[3]).
        /// </summary>
        private void f_zmiana3Do_TextChanged(object sender, EventArgs e)
        {
            if (f_zmiana3Do.Enabled)
            {
                DateTime g;
                // Same H:m parsing; on failure the box falls back to Zmiany[2].GodzDo.
                if (DateTime.TryParseExact(f_zmiana3Do.Text, "H:m", CultureInfo.InvariantCulture, DateTimeStyles.None, out g))
                {
                    Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzDo = g.TimeOfDay;
                    Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzOd = g.TimeOfDay;
                    Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
                }
                else f_zmiana3Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzDo.HHmm();
            }
        }

        /// <summary>
        /// Shift 4 is the last one chained here: only its own GodzDo is set and no following start
        /// is written. Across the four handlers, indices 0 to 3 are used, so Zmiany must hold at
        /// least four entries.
        /// </summary>
        private void f_zmiana4Do_TextChanged(object sender, EventArgs e)
        {
            if (f_zmiana4Do.Enabled)
            {
                DateTime g;
                // Same H:m parsing; on failure the box is reset to Zmiany[3].GodzDo.
                if (DateTime.TryParseExact(f_zmiana4Do.Text, "H:m", CultureInfo.InvariantCulture, DateTimeStyles.None, out g))
                {
                    Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzDo = g.TimeOfDay;
                    // Saved without touching any other shift, because nothing after Zmiany[3] is
                    // linked to it.
                    Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
                }
                else f_zmiana4Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzDo.HHmm();
            }
        }

        /// <summary>
        /// Written on every value change with no Enabled check, unlike the combo-box handlers.
        /// </summary>
        private void f_iloscKoszykowa_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowWKoszyku = (int)f_iloscKoszykowa.Value;
        }

        /// <summary>
        /// SelectedIndex is cast straight to FiltrPracownikow, so the combo box items must be
        /// listed in the same order as the enum's underlying values. A SelectedIndex of -1 casts
        /// without error to the enum value -1.
        /// </summary>
        private void f_odfiltrujPracownikow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(f_odfiltrujPracownikow.Enabled) Ustawienia.Handler.ParametryOgolne.FiltrPracownikowNaSR = (FiltrPracownikow)f_odfiltrujPracownikow.SelectedIndex;
        }

        /// <summary>
        /// Checkbox handlers such as this one copy Checked into settings on every change, with no
        /// Enabled check.
        /// </summary>
        private void f_ignorujUprawnienia_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia = f_ignorujUprawnienia.Checked;
        }

        private void f_blokadaPar_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.BlokadaPar = f_blokadaPar.Checked;
        }

        private void f_tabletowy_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.TrybTabletuSR = f_tabletowy.Checked;
        }

        /// <summary>
        /// The cast relies on the combo box item order matching the RodzajeKafelkowPracownikow
        /// values. It is skipped while the box is disabled.
        /// </summary>
        private void f_rodzajKafelkow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(f_rodzajKafelkow.Enabled)
            {
                Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow = (RodzajeKafelkowPracownikow)f_rodzajKafelkow.SelectedIndex;
            }
        }

        /// <summary>
        /// The control value is turned into an int by adWspolne.Extensions.NaInt before being
        /// stored as the number of seconds.
        /// </summary>
        private void f_czasWylogowania_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.IloscSekundPrzelogowaniaPracownika = adWspolne.Extensions.NaInt(f_czasWylogowania.Value);
        }

        private void f_stopBezStartu_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.PrzyciskStopNaAkordach = f_stopBezStartu.Checked;
        }

        /// <summary>
        /// Index-to-enum cast for tile sorting: item order must match the
        /// SortowanieKafelkowPracownikow values.
        /// </summary>
        private void f_sortowanieKafelkow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_sortowanieKafelkow.Enabled)
            {
                Ustawienia.Handler.ParametryOgolne.SortowanieKafelkowPracownikow = (SortowanieKafelkowPracownikow)f_sortowanieKafelkow.SelectedIndex;
            }
        }

        private void f_przyczynyZniszczen_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.WymusUwageZniszczen = f_przyczynyZniszczen.Checked;
        }

        private void f_kontrolaSparowania_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.KontrolaZadanPar = f_kontrolaSparowania.Checked;
        }

        private void f_symbolHamonogram_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.PokazSymbolNaHarmonogramie = f_symbolHamonogram.Checked;
        }

        private void f_masaHarmonogram_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.PokazMaseNaHarmonogramie = f_masaHarmonogram.Checked;
        }

        private void f_autoryzacjaCzesciowa_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.AutoryzacjaZakanczania = f_autoryzacjaCzesciowa.Checked;
        }

        private void f_zmianaBrygady_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.ZmianaBrygady = f_zmianaBrygady.Checked;
        }

        /// <summary>
        /// The ZP mode is stored as the selected position, cast to DostepneTrybyZP, only while the
        /// box is enabled.
        /// </summary>
        private void f_trybyZP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(f_trybyZP.Enabled) Ustawienia.Handler.ParametryOgolne.TrybyZP = (DostepneTrybyZP)f_trybyZP.SelectedIndex;
        }

        /// <summary>
        /// The control's Value is assigned as is, without any cast.
        /// </summary>
        private void f_skokWP_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.SkokNaWP = f_skokWP.Value;
        }

        /// <summary>
        /// Position-to-enum cast to KorygowanieWP; the item order defines which enum value each
        /// entry stands for.
        /// </summary>
        private void f_korygowanieWP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_korygowanieWP.Enabled) Ustawienia.Handler.ParametryOgolne.KorygowanieWP = (KorygowanieWP)f_korygowanieWP.SelectedIndex;
        }

        /// <summary>
        /// Index 0 is the no-flag entry: it shows brakFlagi and stores 0. Every other item is cast
        /// to IFlagaERP, so each must implement that interface or the cast throws
        /// InvalidCastException. The icon is updated even while the box is disabled; only the
        /// stored setting depends on Enabled.
        /// </summary>
        private void f_flagaTZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_flagaTZ.SelectedIndex == 0)
            {
                f_flagaTZikona.Image = Resources.brakFlagi;
                if (f_flagaTZ.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKtylkoZapisane = 0;
            }
            else
            {
                // Numer % 10 chooses one of ten icons, with remainder 0 mapped to FW10. For
                // example, Numer 13 gives FW3 and Numer 20 gives FW10. A negative Numer yields a
                // negative remainder in C# (-3 % 10 is -3), so no branch matches and the previous
                // icon stays.
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 1) f_flagaTZikona.Image = Resources.FW1;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 2) f_flagaTZikona.Image = Resources.FW2;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 3) f_flagaTZikona.Image = Resources.FW3;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 4) f_flagaTZikona.Image = Resources.FW4;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 5) f_flagaTZikona.Image = Resources.FW5;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 6) f_flagaTZikona.Image = Resources.FW6;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 7) f_flagaTZikona.Image = Resources.FW7;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 8) f_flagaTZikona.Image = Resources.FW8;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 9) f_flagaTZikona.Image = Resources.FW9;
                if (((IFlagaERP)f_flagaTZ.SelectedItem).Numer % 10 == 0) f_flagaTZikona.Image = Resources.FW10;
                // The stored value is the flag's Id, not the Numer used for the icon, so two flags
                // with the same last digit share an icon but remain distinct in settings.
                if (f_flagaTZ.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKtylkoZapisane = ((IFlagaERP)f_flagaTZ.SelectedItem).Id;
            }
        }

        /// <summary>
        /// Same flag pattern as the previous handler, writing FlagaZKwToku and driving the
        /// f_flagaWTikona picture.
        /// </summary>
        private void f_flagaWT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_flagaWT.SelectedIndex == 0)
            {
                f_flagaWTikona.Image = Resources.brakFlagi;
                if (f_flagaWT.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKwToku = 0;
            }
            else
            {
                // Remainders 1 to 9 select FW1 to FW9 and remainder 0 selects FW10, for example
                // Numer 7 gives FW7.
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 1) f_flagaWTikona.Image = Resources.FW1;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 2) f_flagaWTikona.Image = Resources.FW2;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 3) f_flagaWTikona.Image = Resources.FW3;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 4) f_flagaWTikona.Image = Resources.FW4;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 5) f_flagaWTikona.Image = Resources.FW5;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 6) f_flagaWTikona.Image = Resources.FW6;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 7) f_flagaWTikona.Image = Resources.FW7;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 8) f_flagaWTikona.Image = Resources.FW8;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 9) f_flagaWTikona.Image = Resources.FW9;
                if (((IFlagaERP)f_flagaWT.SelectedItem).Numer % 10 == 0) f_flagaWTikona.Image = Resources.FW10;
                // The Id is stored only while the box is enabled; the icon above has already
                // changed either way.
                if (f_flagaWT.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKwToku = ((IFlagaERP)f_flagaWT.SelectedItem).Id;
            }
        }

        /// <summary>
        /// Same flag pattern for FlagaZKwycofywane and the f_flagaWYikona picture.
        /// </summary>
        private void f_flagaWY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_flagaWY.SelectedIndex == 0)
            {
                f_flagaWYikona.Image = Resources.brakFlagi;
                if (f_flagaWY.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKwycofywane = 0;
            }
            else
            {
                // Icon chosen by the last decimal digit of Numer, for example Numer 40 gives FW10.
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 1) f_flagaWYikona.Image = Resources.FW1;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 2) f_flagaWYikona.Image = Resources.FW2;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 3) f_flagaWYikona.Image = Resources.FW3;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 4) f_flagaWYikona.Image = Resources.FW4;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 5) f_flagaWYikona.Image = Resources.FW5;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 6) f_flagaWYikona.Image = Resources.FW6;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 7) f_flagaWYikona.Image = Resources.FW7;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 8) f_flagaWYikona.Image = Resources.FW8;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 9) f_flagaWYikona.Image = Resources.FW9;
                if (((IFlagaERP)f_flagaWY.SelectedItem).Numer % 10 == 0) f_flagaWYikona.Image = Resources.FW10;
                if (f_flagaWY.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKwycofywane = ((IFlagaERP)f_flagaWY.SelectedItem).Id;
            }
        }

        /// <summary>
        /// Same flag pattern for FlagaZKzakonczone and the f_flagaZAikona picture.
        /// </summary>
        private void f_flagaZA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_flagaZA.SelectedIndex == 0)
            {
                f_flagaZAikona.Image = Resources.brakFlagi;
                if (f_flagaZA.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKzakonczone = 0;
            }
            else
            {
                // Icon chosen by Numer % 10, for example Numer 21 gives FW1.
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 1) f_flagaZAikona.Image = Resources.FW1;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 2) f_flagaZAikona.Image = Resources.FW2;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 3) f_flagaZAikona.Image = Resources.FW3;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 4) f_flagaZAikona.Image = Resources.FW4;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 5) f_flagaZAikona.Image = Resources.FW5;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 6) f_flagaZAikona.Image = Resources.FW6;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 7) f_flagaZAikona.Image = Resources.FW7;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 8) f_flagaZAikona.Image = Resources.FW8;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 9) f_flagaZAikona.Image = Resources.FW9;
                if (((IFlagaERP)f_flagaZA.SelectedItem).Numer % 10 == 0) f_flagaZAikona.Image = Resources.FW10;
                if (f_flagaZA.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKzakonczone = ((IFlagaERP)f_flagaZA.SelectedItem).Id;
            }
        }

        /// <summary>
        /// Same flag pattern for FlagaZKanulowane and the f_flagaANikona picture.
        /// </summary>
        private void f_flagaAN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_flagaAN.SelectedIndex == 0)
            {
                f_flagaANikona.Image = Resources.brakFlagi;
                if (f_flagaAN.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKanulowane = 0;
            }
            else
            {
                // Icon chosen by Numer % 10, for example Numer 5 gives FW5.
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 1) f_flagaANikona.Image = Resources.FW1;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 2) f_flagaANikona.Image = Resources.FW2;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 3) f_flagaANikona.Image = Resources.FW3;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 4) f_flagaANikona.Image = Resources.FW4;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 5) f_flagaANikona.Image = Resources.FW5;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 6) f_flagaANikona.Image = Resources.FW6;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 7) f_flagaANikona.Image = Resources.FW7;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 8) f_flagaANikona.Image = Resources.FW8;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 9) f_flagaANikona.Image = Resources.FW9;
                if (((IFlagaERP)f_flagaAN.SelectedItem).Numer % 10 == 0) f_flagaANikona.Image = Resources.FW10;
                if (f_flagaAN.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKanulowane = ((IFlagaERP)f_flagaAN.SelectedItem).Id;
            }
        }

        /// <summary>
        /// Same flag pattern for FlagaZKdopuszczone and the f_flagaDOikona picture.
        /// </summary>
        private void f_flagaDO_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_flagaDO.SelectedIndex == 0)
            {
                f_flagaDOikona.Image = Resources.brakFlagi;
                if (f_flagaDO.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKdopuszczone = 0;
            }
            else
            {
                // Icon chosen by Numer % 10, for example Numer 18 gives FW8.
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 1) f_flagaDOikona.Image = Resources.FW1;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 2) f_flagaDOikona.Image = Resources.FW2;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 3) f_flagaDOikona.Image = Resources.FW3;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 4) f_flagaDOikona.Image = Resources.FW4;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 5) f_flagaDOikona.Image = Resources.FW5;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 6) f_flagaDOikona.Image = Resources.FW6;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 7) f_flagaDOikona.Image = Resources.FW7;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 8) f_flagaDOikona.Image = Resources.FW8;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 9) f_flagaDOikona.Image = Resources.FW9;
                if (((IFlagaERP)f_flagaDO.SelectedItem).Numer % 10 == 0) f_flagaDOikona.Image = Resources.FW10;
                // Stores the selected flag's Id, gated by Enabled in the same way as the other
                // five flag boxes.
                if (f_flagaDO.Enabled) Ustawienia.Handler.ParametryOgolne.FlagaZKdopuszczone = ((IFlagaERP)f_flagaDO.SelectedItem).Id;
            }
        }

        /// <summary>
        /// The whole handler is gated by Enabled. Index 0 stores 0 as the KontoFlag account, and
        /// any other entry is cast to IUzytkownikERP so that its Id is stored. Items after the
        /// first must therefore implement that interface.
        /// </summary>
        private void f_flagiKonto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(f_flagiKonto.Enabled)
            {
                if (f_flagiKonto.SelectedIndex != 0) Ustawienia.Handler.ParametryOgolne.KontoFlag = ((IUzytkownikERP)f_flagiKonto.SelectedItem).Id;
                else Ustawienia.Handler.ParametryOgolne.KontoFlag = 0;
            }
        }

        /// <summary>
        /// Checked is copied into FlagiZKroznicowych on every change.
        /// </summary>
        private void f_flagiRoznicowe_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.FlagiZKroznicowych = f_flagiRoznicowe.Checked;
        }

        private void f_flagiNienadpisuj_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.FlagiZKnienadpisuj = f_flagiNienadpisuj.Checked;
        }

        /// <summary>
        /// The position is cast to WstawianiePrzydzialuKoszykowego; combo box order and enum values
        /// must stay aligned.
        /// </summary>
        private void f_koszykiGdzie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_koszykiGdzie.Enabled)
            {
                Ustawienia.Handler.ParametryOgolne.MiejscePrzydzialuKoszykowego = (WstawianiePrzydzialuKoszykowego)f_koszykiGdzie.SelectedIndex;
            }
        }

        private void f_koszykiUwolnione_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UwolnioneZadaniaKoszykowe = f_koszykiUwolnione.Checked;
        }

        private void f_bezBrakow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.BezInfoOBrakach = f_bezBrakow.Checked;
        }

        private void f_zmianaIlosci_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.ZmianaIlosciPozZP = f_zmianaIlosci.Checked;
        }

        private void f_iloscGotowaHarmonogramu_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu = f_iloscGotowaHarmonogramu.Checked;
        }

        private void f_resztkowe_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.ElementyResztkowe = f_resztkowe.Checked;
        }

        /// <summary>
        /// The position is cast to KontrolaWykonywaniaZadanKh while the box is enabled; item order
        /// defines the stored value.
        /// </summary>
        private void f_kontrolaZadanKh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_kontrolaZadanKh.Enabled)
            {
                Ustawienia.Handler.ParametryOgolne.KontrolaWykonywaniaZadanDlaKh = (KontrolaWykonywaniaZadanKh)f_kontrolaZadanKh.SelectedIndex;
            }
        }

        private void f_IloscZadanNaKafelkach_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.PokazIloscZadanNaKafelkach = f_IloscZadanNaKafelkach.Checked;
        }

        /// <summary>
        /// The checkbox value is stored directly as WylaczKlawiatureEkranowa, so a ticked box sets
        /// that setting to true.
        /// </summary>
        private void f_klawiaturaEkranowa_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa = f_klawiaturaEkranowa.Checked;
        }

        private void f_pokazujMontaz_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.PokazujMontaze = f_pokazujMontaz.Checked;
        }

        private void f_zadaniaNaBrygadzie_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.ZadaniaBrygadyNaKolejce = f_zadaniaNaBrygadzie.Checked;
        }

        private void f_przeladujHarmonogram_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.WymusPrzeladowanieHarmonogramu = f_przeladujHarmonogram.Checked;
        }

        /// <summary>
        /// The position is cast to PowiadomieniaAnulowanychZadan; it is written only while the box
        /// is enabled.
        /// </summary>
        private void f_powiadomienia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_powiadomienia.Enabled)
            {
                Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP = (PowiadomieniaAnulowanychZadan)f_powiadomienia.SelectedIndex;
            }
        }

        private void f_bezSfery_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.FlagiBezSfery = f_bezSfery.Checked;
        }

        private void f_uwagiTowarow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UwagiZtowarow = f_uwagiTowarow.Checked;
        }

        private void f_rfid_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.ObslugaRFID = f_rfid.Checked;
        }

        /// <summary>
        /// The Value is cast to int and stored as CzasAutoWylogowaniaUzytkownika.
        /// </summary>
        private void f_autoWyloguj_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.CzasAutoWylogowaniaUzytkownika = (int)f_autoWyloguj.Value;
        }

        /// <summary>
        /// This checkbox controls UkryjCzasyNaSR.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjCzasyNaSR = checkBox1.Checked;
        }

        /// <summary>
        /// The Value is cast to int and stored as SkalaPrzydzialow on every change.
        /// </summary>
        private void f_skalowanieHarmonogramu_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.SkalaPrzydzialow = (int)f_skalowanieHarmonogramu.Value;
        }

        /// <summary>
        /// The position is cast to PoziomZarzadzanieTerminami; keep combo box entries in enum order
        /// when adding levels.
        /// </summary>
        private void f_zarzadzanieTerminami_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_zarzadzanieTerminami.Enabled)
            {
                Ustawienia.Handler.ParametryOgolne.ZarzadzanieTerminami = (PoziomZarzadzanieTerminami)f_zarzadzanieTerminami.SelectedIndex;
            }
        }

        private void f_terminPozycji_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji = f_terminPozycji.Checked;
        }

        /// <summary>
        /// Checked is copied into UkryjPrzewijakiNaSR with no Enabled check, like the other
        /// checkbox handlers.
        /// </summary>
        private void f_przewijaki_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjPrzewijakiNaSR = f_przewijaki.Checked;
        }
    }
}
