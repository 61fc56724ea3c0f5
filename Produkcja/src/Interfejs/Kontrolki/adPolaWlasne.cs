// The custom-field editor of the manager screens (the pallet, the
// production preview, the working-time entry, the employee and dictionary-entry forms). It is the
// workstation's editor C_PolaWlasne with what those forms also use: every edited value is reported through
// ZmianaWartosciPol, the fields stand in one column or, with JednaKolumna false, in two, and the entered
// values can be shown again after the object was changed elsewhere (PrzeladujPolaWpisywane).
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe;

namespace Produkcja.Interfejs.Kontrolki
{
    public class adPolaWlasne : C_PolaWlasne
    {
        private PolaWlasne pola;
        private object obiekt;
        private PolaWlasneObiektu dane;
        private NormaProdukcji norma;
        private bool tylkoPodglad;

        public bool JednaKolumna { get; set; } = true;

        public new event EventHandler ZmianaWartosciPol;

        public new void ZaladujPolaWalsne(PolaWlasne _pola, object _obiekt, PolaWlasneObiektu _dane, NormaProdukcji _norma = null, bool _tylkoPodglad = false)
        {
            pola = _pola;
            obiekt = _obiekt;
            dane = _dane;
            norma = _norma;
            tylkoPodglad = _tylkoPodglad;
            base.ZaladujPolaWalsne(_pola, _obiekt, _dane, _norma, _tylkoPodglad);

            TableLayoutPanel tabela = Controls.OfType<TableLayoutPanel>().First();
            Control[] kratki = tabela.Controls.Cast<Control>().ToArray();
            foreach (Control k in kratki)
            {
                if (k is C_PoleText) ((C_PoleText)k).ZmianaWartosci += Po_ZmianaWartosci;
                else if (k is C_PoleLiczba) ((C_PoleLiczba)k).ZmianaWartosci += Po_ZmianaWartosci;
                else if (k is C_PoleData) ((C_PoleData)k).ZmianaWartosci += Po_ZmianaWartosci;
                else if (k is C_PoleHaczyk) ((C_PoleHaczyk)k).ZmianaWartosci += Po_ZmianaWartosci;
            }

            if (!JednaKolumna && kratki.Length > 1)
            {
                int wiersze = (kratki.Length + 1) / 2;
                tabela.ColumnCount = 2;
                tabela.ColumnStyles.Clear();
                tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                tabela.RowCount = wiersze;
                for (int i = 0; i < kratki.Length; i++)
                    tabela.SetCellPosition(kratki[i], new TableLayoutPanelCellPosition(i % 2, i / 2));
                Height = wiersze * 57 + wiersze;
            }
        }

        /// <summary>
        /// Shows again the values held in the object's fields, as after ZaladujPolaWalsne.
        /// </summary>
        public void PrzeladujPolaWpisywane()
        {
            if (pola == null) return;
            TableLayoutPanel tabela = Controls.OfType<TableLayoutPanel>().First();
            tabela.SuspendLayout();
            foreach (Control k in tabela.Controls.Cast<Control>().ToArray())
                k.Dispose();
            tabela.Controls.Clear();
            tabela.RowStyles.Clear();
            tabela.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tabela.ColumnCount = 1;
            tabela.ColumnStyles.Clear();
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            ZaladujPolaWalsne(pola, obiekt, dane, norma, tylkoPodglad);
            tabela.ResumeLayout();
        }

        private void Po_ZmianaWartosci(object sender, EventArgs e)
        {
            ZmianaWartosciPol?.Invoke(this, e);
        }
    }
}
