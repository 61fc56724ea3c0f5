using System;

namespace NexoSfera
{
    /// <summary>
    /// Klasa reprezentuje dane zdarzenia wyjątku inicjalizacji.
    /// </summary>
    public class InitializeExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Zwraca szczegóły generowanego wyjątku.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="newException">Obiekt wyjątku inicjalizatora.</param>
        public InitializeExceptionEventArgs(Exception newException) {
            // The exception is stored as given, including null.
            Exception = newException;
        }
    }
}
