/*
 * Holds the byte frames used to talk to scales: fixed templates framed by start and end control
 * bytes, single-byte request commands and an empty buffer.
 */
namespace Draberix.Balance.Application.Models
{
    public class BalanceCommunicationProtocols
    {
        /// <summary>
        /// Each template is a start byte, five zero bytes, then an end byte. The control values are
        /// copied in when an instance is built, so later changes to the static bytes do not reach
        /// an existing instance's arrays.
        /// </summary>
        public byte[] P05A =
        {
            Stx,
            0,
            0,
            0,
            0,
            0,
            Etx
        };

        public byte[] P05B =
        {
            Stx,
            0,
            0,
            0,
            0,
            0,
            Cr
        };

        public byte[] P05C =
        {
            Stx,
            0,
            0,
            0,
            0,
            0,
            Cr
        };

        public byte[] P05G =
        {
            Stx,
            0,
            0,
            0,
            0,
            0,
            Etx
        };

        /// <summary>
        /// Fifteen bytes, all zero until something fills them.
        /// </summary>
        public byte[] LPCR = new byte[15];

        public byte[] RequestData =
        {
            Enq
        };

        /// <summary>
        /// Static fields are set before any instance exists, so the instance templates above
        /// already hold these values.
        /// </summary>
        public static byte Stx = 0x02;

        public static byte Etx = 0x03;

        public static byte Enq = 0x05;

        public static byte Cr = 0x0D;

        public byte[] MagnaRequestWeight =
        {
            0x50
        };


        public byte[] ToledoRequestWeight =
        {
            0x05
        };
    }
}
