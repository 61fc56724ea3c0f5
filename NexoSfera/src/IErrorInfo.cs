using System.Diagnostics.Tracing;

namespace NexoSfera
{
    /// <summary>Opis błędu walidacji obiektu biznesowego i jego poziom.</summary>
    public interface IErrorInfo
    {
        string Content { get; }
        EventLevel Level { get; }
    }
}
