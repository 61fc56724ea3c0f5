/*
 * Holds one validation message as an IErrorInfo whose EventLevel comes from a DataErrorSeverity.
 */
using InsERT.Mox.Validation;
using System;
using System.Diagnostics.Tracing;

namespace NexoSfera
{
    internal class InternalErrorInfo : MarshalByRefObject, IErrorInfo
    {
        public string Content { get; }
        public EventLevel Level { get; }

        public InternalErrorInfo(string content, DataErrorSeverity severity)
        {
            Content = content;
            // Critical maps to Error, and the other three map to the level of the same name. Any
            // other severity leaves Level at its default, EventLevel.LogAlways.
            switch (severity)
            {
                case DataErrorSeverity.Informational:
                    Level = EventLevel.Informational;
                    break;
                case DataErrorSeverity.Critical:
                    Level = EventLevel.Error;
                    break;
                case DataErrorSeverity.Verbose:
                    Level = EventLevel.Verbose;
                    break;
                case DataErrorSeverity.Warning:
                    Level = EventLevel.Warning;
                    break;
            }
        }
    }
}
