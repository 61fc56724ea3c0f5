using System;
using System.ComponentModel;

namespace NexoSfera
{
    /// <summary>
    /// Klasa reprezentuje dane zdarzenia postępu inicjalizacji.
    /// </summary>
    public class InitializeChangedEventArgs : ProgressChangedEventArgs
    {
        /// <summary>
        /// Zwraca aktualny stan inicjalizacji.
        /// </summary>
        public int? Current { get; private set; }

        /// <summary>
        /// Zwraca maksymalny stan inicjalizacji.
        /// </summary>
        public int? Total { get; private set; }

        /// <summary>
        /// Zwraca opis raportowanego zdarzenia.
        /// </summary>
        public string Caption { get; private set; }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="newCaption">Opis raportowanego zdarzenia.</param>
        /// <param name="newCurrent">Aktualny stan inicjalizacji.</param>
        /// <param name="newTotal">Maksymalny stan inicjalizacji.</param>
        public InitializeChangedEventArgs(string newCaption, int? newCurrent, int? newTotal) :
            base((newCurrent.HasValue && newTotal.HasValue)
                ? CalculatePercentage(newCurrent.Value, newTotal.Value) : 0, null) {
            Caption = newCaption;
            Current = newCurrent;
            Total = newTotal;
        }

        /// <summary>
        /// Przelicza postęp inicjalizacji na procenty.
        /// </summary>
        /// <param name="cuurent">Bieżący stan inicjalizacji.</param>
        /// <param name="total">Maksymalny stan inicjalizacji.</param>
        /// <returns>Procentowy postęp inicjalizacji.</returns>
        private static int CalculatePercentage(int cuurent, int total) {
            // A total of zero gives 0 instead of a division by zero.
            if (total != 0) {
                // The percentage is rounded to 4 decimal places, and Convert.ToInt32 then rounds
                // to even. For example, 1 of 3 gives 33.3333, which becomes 33.
                decimal wynik = Math.Round(Convert.ToDecimal(cuurent) * 100.0m / Convert.ToDecimal(total), 4) * 1000.0m;
                return Convert.ToInt32(wynik / 1000.0m);
            }
            return 0;
        }
    }
}
