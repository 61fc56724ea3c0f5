/*
 * Watches PC/SC smart-card readers and keeps the hex text of the last data a card returned, for
 * callers to collect. Uruchom starts a background thread that attaches a status monitor to the
 * readers present. Each reader status change fires StatusChanged, which connects to every reader,
 * sends a GET DATA command and stores the reply with a timestamp under apduLock. GetAPDU hands
 * that text out once, and only while it is at most ten seconds old. Zamknij clears the flag that
 * keeps the thread alive.
 */
using PCSC;
using PCSC.Monitoring;
using System;
using System.Linq;
using System.Threading;

namespace bravaFen
{
    public class RFIDmonitor
    {
        /// <summary>
        /// Single shared instance, built on the first read of Handler.
        /// </summary>
        private static RFIDmonitor handler;
        public static RFIDmonitor Handler { get { if (handler == null) handler = new RFIDmonitor(); return handler; } }

        /// <summary>
        /// Hyphen-separated hex of the last card reply. It is emptied on each status change and
        /// after GetAPDU reads it, and is guarded together with data by apduLock.
        /// </summary>
        string apdu = "";
        private readonly object apduLock = new object();

        private ISCardMonitor monitor;
        private Thread watekMonitor;
        private Boolean watekMonitorDziala;

        /// <summary>
        /// Time apdu was last set or cleared; GetAPDU uses it to drop replies older than ten
        /// seconds.
        /// </summary>
        DateTime data;

        public RFIDmonitor()
        {
            
        }

        /// <summary>
        /// Returns true only when at least one reader exists and the thread was started. Returns
        /// false when no reader is found or the reader lookup throws.
        /// </summary>
        public Boolean Uruchom()
        {
            try { 
                lock (apduLock)
                {
                    apdu = "";
                    data = DateTime.Now;
                }

                string[] czytniki = GetReaderNames();
                if (czytniki.Count() > 0)
                {
                    watekMonitorDziala = true;
                    watekMonitor = new Thread(Watek);
                    watekMonitor.Start();

                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Lowering the flag lets Watek leave its wait loop, and leaving the loop disposes the
        /// monitor that Watek created.
        /// </summary>
        public void Zamknij()
        {
            try
            {
                watekMonitorDziala = false;
                if (monitor != null)
                {
                    monitor.Cancel();
                }
            }
            catch { }
        }

        /// <summary>
        /// Read-once: a reply stored 3 s ago is returned and cleared, so a second call returns
        /// empty. A reply stored 12 s ago yields empty and is left in place.
        /// </summary>
        public String GetAPDU()
        {
            try
            {
                String s = "";

                lock (apduLock)
                {
                    if ((DateTime.Now - data).TotalSeconds <= 10)
                    {
                        s = apdu;
                        apdu = "";
                    }
                    else
                        s = "";
                }

                return s;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Runs on the background thread. The monitor lives only inside the using block, so it
        /// stops once watekMonitorDziala turns false and the block ends.
        /// </summary>
        private void Watek()
        {
            try
            {
                string[] czytniki = GetReaderNames();
                if (czytniki.Count() > 0)
                {
                    using (var monitor = MonitorFactory.Instance.Create(SCardScope.System))
{
                        AttachToAllEvents(monitor);
                        monitor.Start(czytniki);
                        while (watekMonitorDziala) Thread.Sleep(10);
                        Zamknij();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens a short-lived system-scope context only to list reader names. Platform errors
        /// surface as exceptions, which the callers catch.
        /// </summary>
        private string[] GetReaderNames()
        {
            using (var context = ContextFactory.Instance.Establish(SCardScope.System))
            {
                return context.GetReaders();
            }
        }

        private void AttachToAllEvents(ISCardMonitor monitor)
        {
            monitor.StatusChanged += StatusChanged;
        }

        /// <summary>
        /// Called by the monitor on any reader state change, such as a card arriving or leaving.
        /// The old reply is cleared first, so a removal leaves apdu empty.
        /// </summary>
        private void StatusChanged(object sender, StatusChangeEventArgs args)
        {

            try
            {
                lock (apduLock)
                {
                    apdu = "";
                    data = DateTime.Now;
                }

                SCardContext hContext = new SCardContext();
                hContext.Establish(SCardScope.User);
                String[] szReaders = hContext.GetReaders();

                if (szReaders != null && szReaders.Length >= 0)
                    for (int i = 0; i < szReaders.Length; i++)
                    {
                        // Errors on one reader are swallowed so the remaining readers are still
                        // queried.
                        try
                        {
                            String szReader = szReaders[i];
                            if (szReader != null)
                                using (SCardReader reader = new SCardReader(hContext))
                                {
                                    // A reader that cannot be connected to, for example one with
                                    // no card present, is skipped.
                                    if (reader.Connect(szReader, SCardShareMode.Shared, SCardProtocol.T0 | SCardProtocol.T1) == SCardError.Success)
                                    {
                                        // Class byte 0xFF addresses the reader itself. GET DATA
                                        // with P1 0 and Le 0 is the PC/SC request for the card's
                                        // UID at full length.
                                        PCSC.Iso7816.CommandApdu capdu = new PCSC.Iso7816.CommandApdu(PCSC.Iso7816.IsoCase.Case2Short, reader.ActiveProtocol)
                                        {
                                            CLA = 0xFF,
                                            Instruction = PCSC.Iso7816.InstructionCode.GetData,
                                            P1 = 0x00,
                                            P2 = 0x00,
                                            Le = 0
                                        };

                                        // The transaction keeps other applications from using the
                                        // card between sending the command and reading the reply.
                                        if (reader.BeginTransaction() == SCardError.Success)
                                        {
                                            SCardPCI pioRecvPci = new SCardPCI(); ;
                                            IntPtr pioSendPci = SCardPCI.GetPci(reader.ActiveProtocol);

                                            // 256 bytes is the largest short response a Case 2
                                            // exchange can return; Transmit shrinks bRecv to the
                                            // actual length through ref.
                                            byte[] bRecv = new byte[256];

                                            byte[] bSend = capdu.ToArray();
                                            PCSC.SCardError sc = reader.Transmit(pioSendPci, bSend, pioRecvPci, ref bRecv);

                                            // ResponseApdu splits off the two trailing status
                                            // bytes, so GetData returns only the data part.
                                            PCSC.Iso7816.ResponseApdu rapdu = new PCSC.Iso7816.ResponseApdu(bRecv, PCSC.Iso7816.IsoCase.Case2Short, reader.ActiveProtocol);

                                            lock (apduLock)
                                            {
                                                // BitConverter.ToString turns bytes 04 A1 3B into
                                                // "04-A1-3B".
                                                apdu = BitConverter.ToString(rapdu.GetData());
                                                data = DateTime.Now;
                                            }

                                            reader.EndTransaction(SCardReaderDisposition.Leave);
                                            reader.Disconnect(SCardReaderDisposition.Reset);
                                        }
                                    }
                                }
                        }
                        catch { }
                    }
            }
            catch { }
        }

    }

}
