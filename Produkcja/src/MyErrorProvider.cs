// The forms' error provider (F_Pracownik, F_Serwisant and F_Uzytkownik use it): besides
// the usual error icon it paints a text box that has an error in ErrorColor and gives it back its colour
// once the error is cleared.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja
{
    public class MyErrorProvider : ErrorProvider
    {
        private readonly Dictionary<Control, Color> kolory = new Dictionary<Control, Color>();

        public MyErrorProvider() { }

        public MyErrorProvider(IContainer container) : base(container) { }

        public Color ErrorColor { get; set; } = Color.MistyRose;

        public new void SetError(Control control, string value)
        {
            base.SetError(control, value);
            if (!string.IsNullOrEmpty(value))
            {
                if (!kolory.ContainsKey(control)) kolory.Add(control, control.BackColor);
                control.BackColor = ErrorColor;
            }
            else if (kolory.ContainsKey(control))
            {
                control.BackColor = kolory[control];
                kolory.Remove(control);
            }
        }
    }
}
