using System;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The row holder F_PodgladProdukcji uses to merge work blocks and breaks
    // into one list ordered by their start time.
    public class DataObject
    {
        public DateTime Data { get; set; }
        public object Objekt { get; set; }
    }
}
