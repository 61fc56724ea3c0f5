using System;

namespace NexoSfera
{
    /// <summary>
    /// Klasa reprezentuje dane zdarzenia zakończenia inicjalizacji.
    /// </summary>
    public class InitializeCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public InitializeCompletedEventArgs() {
        }
    }
}
