/*
 * Shows a modal message or question dialog on the designer layout. PopUp fills in the window and
 * group captions, the title and body labels, the tile captions, the picture and the colours for
 * the chosen MsgIkona, starts the timer and blocks in ShowDialog. Both tiles start disabled and
 * the timer turns them on after 750 ms, so a tap made right after opening cannot close the dialog.
 * trybSr picks whether the tiles react on ItemClick (true) or ItemPress (false). OK and Anuluj
 * turn the dialog kind into the DialogResult that PopUp returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace adKontrolki
{
    public partial class adMsgBox : Form
    {
        public adMsgBox()
        {
            // Every control field that PopUp sets up is created here, so nothing may touch them
            // before this call.
            InitializeComponent();
        }


        /// <summary>
        /// Single green confirmation with a tick picture. Its one tile returns DialogResult.OK. The
        /// window caption is also used as the group caption, and "-" fills the cancel caption
        /// because that tile is hidden.
        /// </summary>
        public static DialogResult PopUpOkej(string oknoGrupa, string tytul, string tekst, string podpisOK = "OK", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.Okej, podpisOK, "-", _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Single-button information dialog with a blue caption and an info picture. It returns OK
        /// from its one tile.
        /// </summary>
        public static DialogResult PopUpInfo(string oknoGrupa, string tytul, string tekst, string podpisOK = "OK", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.Info, podpisOK, "-", _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Single-button warning with an orange caption and a warning picture. It returns OK.
        /// </summary>
        public static DialogResult PopUpUwaga(string oknoGrupa, string tytul, string tekst, string podpisOK = "OK", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.Uwaga, podpisOK, "-", _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Single-button error message with a red caption and an error picture. It returns OK.
        /// </summary>
        public static DialogResult PopUpError(string oknoGrupa, string tytul, string tekst, string podpisOK = "OK", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.Error, podpisOK, "-", _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Single-button refusal message with a red caption and a banned picture. It returns OK.
        /// </summary>
        public static DialogResult PopUpZakaz(string oknoGrupa, string tytul, string tekst, string podpisOK = "OK", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.Zakaz, podpisOK, "-", _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Two-tile question. The first tile returns Yes and the second returns No.
        /// </summary>
        public static DialogResult PopUpPytTN(string oknoGrupa, string tytul, string tekst, string podpisTak = "Tak", string podpisNie = "Nie", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.PytanieTakNie, podpisTak, podpisNie, _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Two-tile question. The first tile returns Yes and the second returns Cancel. The cancel
        /// tile keeps its designer colours and image.
        /// </summary>
        public static DialogResult PopUpPytTC(string oknoGrupa, string tytul, string tekst, string podpisTak = "Tak", string podpisAnuluj = "Anuluj", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.PytanieTakCancel, podpisTak, podpisAnuluj, _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Gives the same results as PopUpPytTC (Yes or Cancel), but shows an orange caption and a
        /// warning picture.
        /// </summary>
        public static DialogResult PopUpPytTCostre(string oknoGrupa, string tytul, string tekst, string podpisTak = "Tak", string podpisAnuluj = "Anuluj", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.PytanieTakCancelOstre, podpisTak, podpisAnuluj, _trybSR, fontSize, fontColor);
        }

        /// <summary>
        /// Two-tile choice. "Dalej" returns OK, because OK does not list this kind, and "Ponów"
        /// returns Retry.
        /// </summary>
        public static DialogResult PopUpPytDP(string oknoGrupa, string tytul, string tekst, string podpisTak = "Dalej", string podpisAnuluj = "Ponów", bool _trybSR = true, float fontSize = 9.75f, Color? fontColor = null)
        {
            return PopUp(oknoGrupa, oknoGrupa, tytul, tekst, MsgIkona.PytanieDalejPonow, podpisTak, podpisAnuluj, _trybSR, fontSize, fontColor);
        }

        public static DialogResult PopUp(string okno, string grupa, string tytul, string tekst, MsgIkona ikona, string podpisOK, string podpisAnuluj, bool _trybSR, float fontSize = 9.75f, Color? fontColor = null)
        {
            // The using block disposes the form after ShowDialog has returned its result.
            using (adMsgBox dlg = new adMsgBox())
            {
                dlg.Text = okno;
                dlg.adGrupa1.Text = grupa;

                dlg.label1.Text = tytul;
                dlg.label2.Text = tekst;

                dlg.f_ok.Text = podpisOK;
                dlg.f_anuluj.Text = podpisAnuluj;
                dlg.rodzaj = ikona;
                dlg.trybSr = _trybSR;
                // Only a size other than the 9.75 default replaces the body font. The new font
                // keeps the family but is always Regular style, so passing 9.75 keeps the designer
                // font unchanged.
                if (fontSize != 9.75f) dlg.label2.Font = new Font(dlg.label2.Font.FontFamily, fontSize, FontStyle.Regular);
                // A null colour keeps the designer colour of the body text.
                if (fontColor!= null) dlg.label2.ForeColor = (Color)fontColor;

                // A value not listed below leaves the designer picture, colours and both tiles as
                // they are.
                switch (ikona)
                {
                    case MsgIkona.Okej:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Zielony_Brygadzista;

                        dlg.pictureBox1.Image = Properties.Resources.good_or_tick;
                        // The OK tile copies the group caption colours as they stand after
                        // CaptionKolor has been assigned, which is why that assignment comes
                        // first.
                        dlg.f_ok.AppearanceItem.Normal.BackColor = dlg.adGrupa1.AppearanceCaption.BackColor;
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = dlg.adGrupa1.AppearanceCaption.BackColor2;
                        dlg.f_ok.Image = Properties.Resources.ok_48;

                        // Hiding the cancel tile leaves its left column empty, and OK stays in the
                        // right column.
                        dlg.f_anuluj.Visible = false;
                        break;
                    case MsgIkona.Info:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Niebieski;

                        // Unlike Okej, this case assigns no f_ok.Image.
                        dlg.pictureBox1.Image = Properties.Resources.info1;
                        dlg.f_ok.AppearanceItem.Normal.BackColor = dlg.adGrupa1.AppearanceCaption.BackColor;
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = dlg.adGrupa1.AppearanceCaption.BackColor2;
                        dlg.f_anuluj.Visible = false;
                        break;
                    case MsgIkona.Uwaga:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Pomaranczowy_Analityka;

                        dlg.pictureBox1.Image = Properties.Resources.warning;
                        dlg.f_ok.AppearanceItem.Normal.BackColor = dlg.adGrupa1.AppearanceCaption.BackColor;
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = dlg.adGrupa1.AppearanceCaption.BackColor2;
                        dlg.f_anuluj.Visible = false;
                        break;

                    case MsgIkona.Error:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;

                        dlg.pictureBox1.Image = Properties.Resources.error;
                        dlg.f_ok.AppearanceItem.Normal.BackColor = dlg.adGrupa1.AppearanceCaption.BackColor;
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = dlg.adGrupa1.AppearanceCaption.BackColor2;
                        dlg.f_anuluj.Visible = false;
                        break;

                    case MsgIkona.Zakaz:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;

                        dlg.pictureBox1.Image = Properties.Resources.banned;
                        dlg.f_ok.AppearanceItem.Normal.BackColor = dlg.adGrupa1.AppearanceCaption.BackColor;
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = dlg.adGrupa1.AppearanceCaption.BackColor2;
                        dlg.f_anuluj.Visible = false;
                        break;

                    case MsgIkona.PytanieTakNie:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Niebieski;

                        dlg.pictureBox1.Image = Properties.Resources.help_and_support;
                        // Question kinds give OK a fixed green gradient instead of copying the
                        // caption colours.
                        dlg.f_ok.AppearanceItem.Normal.BackColor = Color.FromArgb(0, 64, 0);
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = Color.FromArgb(0, 192, 0);
                        dlg.f_ok.Image = Properties.Resources.ok_48;
                        // No gets a fixed orange gradient and a cancel image. Kinds that do not
                        // set these keep the designer's blue tile.
                        dlg.f_anuluj.AppearanceItem.Normal.BackColor = Color.FromArgb(192, 64, 0);
                        dlg.f_anuluj.AppearanceItem.Normal.BackColor2 = Color.FromArgb(255, 192, 128);
                        dlg.f_anuluj.Image = Properties.Resources.cancel_48;
                        break;

                    case MsgIkona.PytanieTakCancel:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Niebieski;

                        dlg.pictureBox1.Image = Properties.Resources.help_and_support;
                        // The cancel tile is left visible and keeps its designer colours and
                        // image.
                        dlg.f_ok.AppearanceItem.Normal.BackColor = Color.FromArgb(0, 64, 0);
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = Color.FromArgb(0, 192, 0);
                        dlg.f_ok.Image = Properties.Resources.ok_48;
                        break;

                    case MsgIkona.PytanieTakCancelOstre:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Pomaranczowy_Analityka;

                        dlg.pictureBox1.Image = Properties.Resources.warning;
                        dlg.f_ok.AppearanceItem.Normal.BackColor = Color.FromArgb(0, 64, 0);
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = Color.FromArgb(0, 192, 0);
                        dlg.f_ok.Image = Properties.Resources.ok_48;
                        break;

                    case MsgIkona.PytanieDalejPonow:
                        dlg.adGrupa1.CaptionKolor = ZestawKolorow.Pomaranczowy_Analityka;

                        dlg.pictureBox1.Image = Properties.Resources.warning;
                        dlg.f_ok.AppearanceItem.Normal.BackColor = Color.FromArgb(0, 64, 0);
                        dlg.f_ok.AppearanceItem.Normal.BackColor2 = Color.FromArgb(0, 192, 0);
                        // Both tiles get arrow and restart images that match the continue and
                        // retry meanings.
                        dlg.f_ok.Image = Properties.Resources.Arrows_Right_round_icon;
                        dlg.f_anuluj.AppearanceItem.Normal.BackColor = Color.FromArgb(192, 64, 0);
                        dlg.f_anuluj.AppearanceItem.Normal.BackColor2 = Color.FromArgb(255, 192, 128);
                        dlg.f_anuluj.Image = Properties.Resources.restart48;
                        break;

                }

                // The timer starts just before the modal loop. Its tick enables the tiles once
                // ShowDialog is running.
                dlg.timer1.Enabled=true;

                // Blocks until OK or Anuluj sets DialogResult, which closes a modal form. Closing
                // the window by other means yields the usual ShowDialog result.
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The press path, used when trybSr is false. The explicit Enabled check keeps it inert
        /// until the timer has run.
        /// </summary>
        private void f_ok_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_ok.Enabled) return;
            if (!trybSr) OK();
        }

        /// <summary>
        /// The click path, used when trybSr is true. At most one of the two handlers acts for a
        /// given trybSr.
        /// </summary>
        private void f_ok_ItemClick(object sender, TileItemEventArgs e)
        {
            if (trybSr) OK();
        }
        /// <summary>
        /// Maps the kind to a result. For example, PytanieTakCancel gives Yes, while Okej or
        /// PytanieDalejPonow gives OK.
        /// </summary>
        private void OK()
        {

            if (rodzaj == MsgIkona.PytanieTakNie ||
                rodzaj == MsgIkona.PytanieTakCancel ||
                rodzaj == MsgIkona.PytanieTakCancelOstre) DialogResult = DialogResult.Yes;
            else DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Mirrors f_ok_ItemPress for the cancel tile, including the Enabled guard.
        /// </summary>
        private void f_anuluj_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_anuluj.Enabled) return;
            if (!trybSr) Anuluj();
        }

        /// <summary>
        /// Mirrors f_ok_ItemClick. It acts only in trybSr mode.
        /// </summary>
        private void f_anuluj_ItemClick(object sender, TileItemEventArgs e)
        {
            if (trybSr) Anuluj();
        }

        /// <summary>
        /// PytanieTakNie gives No and PytanieDalejPonow gives Retry. Every other kind, including
        /// both TakCancel kinds, gives Cancel.
        /// </summary>
        private void Anuluj()
        {
            if (rodzaj == MsgIkona.PytanieTakNie) DialogResult = DialogResult.No;
            else if (rodzaj == MsgIkona.PytanieDalejPonow) DialogResult = DialogResult.Retry;
            else DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The timer runs only once: it enables both tiles on its first tick after 750 ms and then
        /// switches itself off.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            f_anuluj.Enabled = true;
            f_ok.Enabled = true;
            timer1.Enabled = false;
        }

   
    }
}
