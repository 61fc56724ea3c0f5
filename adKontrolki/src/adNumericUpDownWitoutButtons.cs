using System;
using System.Windows.Forms;

namespace adKontrolki
{
    /// <summary>
    /// Pole liczbowe bez przycisków góra/dół; Sufix jest dopisywany za liczbą (np. jednostka).
    /// </summary>
    public class adNumericUpDownWitoutButtons : NumericUpDown
    {
        private string sufix = "";

        public string Sufix
        {
            get { return sufix; }
            set
            {
                sufix = value ?? "";
                UpdateEditText();
            }
        }

        public adNumericUpDownWitoutButtons()
        {
            // Every child except the text box is the up/down button pair.
            foreach (Control c in Controls)
                if (!(c is TextBox)) c.Visible = false;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // The text box takes the width the hidden buttons leave.
            foreach (Control c in Controls)
                if (c is TextBox) c.Width = ClientSize.Width - c.Left * 2;
        }

        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            if (sufix.Length > 0 && !Text.EndsWith(sufix))
                Text += sufix;
        }

        protected override void ValidateEditText()
        {
            if (sufix.Length > 0 && Text.EndsWith(sufix))
                Text = Text.Substring(0, Text.Length - sufix.Length).Trim();
            base.ValidateEditText();
        }
    }
}
