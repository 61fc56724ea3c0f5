/*
 * Static metadata for this report control, kept apart from its UI code: an image, a Polish heading
 * and description, and a help key.
 */
using System.Windows.Forms;
using tordeTo;
using tordeTo.Encje;
using Produkcja;
using Produkcja.IndywidualneRozwiazania.W2;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
	public partial class R_ZestawienieCPP : UserControl
	{
		public static System.Drawing.Image Obrazek = Produkcja.Properties.Resources.combo1;

		public static string Naglowek = "Zestawienie czasów pracy pracownika";
		public static string Opis = "Szczegółowe zestawienie czasów pracy normowanej i nienormowanej pracownika z uwzględnieniem postojów w produkcji.";
		/// <summary>
		/// The help key repeats the heading with underscores in place of spaces.
		/// </summary>
		public static string HasloPomocy = "Zestawienie_czasów_pracy_pracownika";
	}
}
