// Stand-in for the pcsc-sharp library's ISO 7816-4 APDU helpers (namespace PCSC.Iso7816): a command is
// encoded and a response split into data and status bytes as the standard lays down.
using System;
using System.Linq;

namespace PCSC.Iso7816
{
    /// <summary>Case 1: header only; case 2 short: header and a one-byte expected response length Le.</summary>
    public enum IsoCase { Case1, Case2Short }

    public enum InstructionCode : byte { GetData = 0xCA }

    public class CommandApdu
    {
        public CommandApdu(IsoCase isoCase, SCardProtocol protocol)
        {
            Case = isoCase;
            Protocol = protocol;
        }

        public IsoCase Case { get; }
        public SCardProtocol Protocol { get; }
        public byte CLA { get; set; }
        public InstructionCode Instruction { get; set; }
        public byte P1 { get; set; }
        public byte P2 { get; set; }
        public int Le { get; set; }

        /// <summary>A case 1 command is its four header bytes; case 2 short adds Le (0 asks for up to 256 bytes).</summary>
        public byte[] ToArray()
        {
            if (Case == IsoCase.Case2Short)
                return new byte[] { CLA, (byte)Instruction, P1, P2, (byte)Le };
            return new byte[] { CLA, (byte)Instruction, P1, P2 };
        }
    }

    public class ResponseApdu
    {
        private readonly byte[] odpowiedz;

        public ResponseApdu(byte[] response, IsoCase isoCase, SCardProtocol protocol)
        {
            odpowiedz = response ?? new byte[0];
        }

        /// <summary>The response without its two trailing status bytes SW1 SW2.</summary>
        public byte[] GetData()
        {
            return odpowiedz.Length < 2 ? new byte[0] : odpowiedz.Take(odpowiedz.Length - 2).ToArray();
        }
    }
}
