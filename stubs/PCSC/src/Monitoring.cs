// Stand-in for the pcsc-sharp library's reader monitor (namespace PCSC.Monitoring): a background thread
// looks at the stand-in reader (CzytnikZastepczy.cs) every 100 ms and raises StatusChanged when a card is
// put on it, taken off or replaced. A card already lying on the reader when monitoring starts counts as
// put on.
using System;
using System.Threading;

namespace PCSC.Monitoring
{
    public class StatusChangeEventArgs : EventArgs
    {
    }

    public interface ISCardMonitor : IDisposable
    {
        event EventHandler<StatusChangeEventArgs> StatusChanged;
        void Start(string[] readerNames);
        void Cancel();
    }

    public class MonitorFactory
    {
        public static MonitorFactory Instance { get; } = new MonitorFactory();

        public ISCardMonitor Create(SCardScope scope)
        {
            return new SCardMonitor();
        }
    }

    internal class SCardMonitor : ISCardMonitor
    {
        private volatile bool dziala;
        private Thread watek;

        public event EventHandler<StatusChangeEventArgs> StatusChanged;

        public void Start(string[] readerNames)
        {
            Cancel();
            dziala = true;
            watek = new Thread(() =>
            {
                string ostatni = "";
                while (dziala)
                {
                    string stan = CzytnikZastepczy.StanKarty();
                    if (stan != ostatni)
                    {
                        ostatni = stan;
                        StatusChanged?.Invoke(this, new StatusChangeEventArgs());
                    }
                    Thread.Sleep(100);
                }
            });
            watek.IsBackground = true;
            watek.Start();
        }

        public void Cancel()
        {
            dziala = false;
            if (watek != null && watek != Thread.CurrentThread)
                watek.Join();
            watek = null;
        }

        public void Dispose()
        {
            Cancel();
        }
    }
}
