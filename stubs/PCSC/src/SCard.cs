// Stand-in for the pcsc-sharp library's context, reader and enumerations (namespace PCSC), working against
// the stand-in reader of CzytnikZastepczy.cs instead of the PC/SC service.
using System;
using System.Linq;

namespace PCSC
{
    public enum SCardScope { User, System }

    public enum SCardShareMode { Shared }

    [Flags]
    public enum SCardProtocol { T0 = 1, T1 = 2 }

    public enum SCardReaderDisposition { Leave, Reset }

    public enum SCardError { Success, InvalidHandle, InvalidParameter, UnknownReader, NoSmartcard, RemovedCard, InsufficientBuffer }

    public class SCardContext : IDisposable
    {
        private bool ustanowiony;

        public void Establish(SCardScope scope)
        {
            ustanowiony = true;
        }

        public string[] GetReaders()
        {
            if (!ustanowiony)
                throw new InvalidOperationException("Context not established");
            return CzytnikZastepczy.Czytniki();
        }

        public void Dispose()
        {
            ustanowiony = false;
        }
    }

    public class ContextFactory
    {
        public static ContextFactory Instance { get; } = new ContextFactory();

        public SCardContext Establish(SCardScope scope)
        {
            SCardContext context = new SCardContext();
            context.Establish(scope);
            return context;
        }
    }

    /// <summary>Protocol control information; the stand-in reader needs none, so it is only a token.</summary>
    public class SCardPCI
    {
        public static IntPtr GetPci(SCardProtocol protocol)
        {
            return new IntPtr((int)protocol);
        }
    }

    public class SCardReader : IDisposable
    {
        private readonly SCardContext context;
        private string czytnik;

        public SCardReader(SCardContext context)
        {
            this.context = context;
        }

        public SCardProtocol ActiveProtocol { get; private set; }

        public SCardError Connect(string readerName, SCardShareMode mode, SCardProtocol preferredProtocol)
        {
            if (!context.GetReaders().Contains(readerName))
                return SCardError.UnknownReader;
            if (CzytnikZastepczy.IdKarty() == null)
                return SCardError.NoSmartcard;
            czytnik = readerName;
            ActiveProtocol = (preferredProtocol & SCardProtocol.T1) != 0 ? SCardProtocol.T1 : SCardProtocol.T0;
            return SCardError.Success;
        }

        public SCardError BeginTransaction()
        {
            return czytnik == null ? SCardError.InvalidHandle : SCardError.Success;
        }

        public SCardError EndTransaction(SCardReaderDisposition disposition)
        {
            return czytnik == null ? SCardError.InvalidHandle : SCardError.Success;
        }

        /// <summary>
        /// The reader answers its own GET DATA command (class FF, instruction CA, P1 = 00: the card's
        /// identifier) with the identifier and status 90 00; any other command gets 6D 00 (instruction not
        /// supported). The receive buffer is cut to the length of the answer.
        /// </summary>
        public SCardError Transmit(IntPtr sendPci, byte[] sendBuffer, SCardPCI receivePci, ref byte[] receiveBuffer)
        {
            if (czytnik == null)
                return SCardError.InvalidHandle;
            if (sendBuffer == null || sendBuffer.Length < 4)
                return SCardError.InvalidParameter;
            byte[] id = CzytnikZastepczy.IdKarty();
            if (id == null)
                return SCardError.RemovedCard;

            // GET DATA of the card's identifier is a case 2 command: without its Le byte the answer is 67 00 (wrong length).
            byte[] odpowiedz = sendBuffer[0] != 0xFF || sendBuffer[1] != 0xCA || sendBuffer[2] != 0x00
                ? new byte[] { 0x6D, 0x00 }
                : sendBuffer.Length != 5 ? new byte[] { 0x67, 0x00 }
                : id.Concat(new byte[] { 0x90, 0x00 }).ToArray();
            if (receiveBuffer == null || receiveBuffer.Length < odpowiedz.Length)
                return SCardError.InsufficientBuffer;
            Array.Copy(odpowiedz, receiveBuffer, odpowiedz.Length);
            Array.Resize(ref receiveBuffer, odpowiedz.Length);
            return SCardError.Success;
        }

        public SCardError Disconnect(SCardReaderDisposition disposition)
        {
            if (czytnik == null)
                return SCardError.InvalidHandle;
            czytnik = null;
            return SCardError.Success;
        }

        public void Dispose()
        {
            czytnik = null;
        }
    }
}
