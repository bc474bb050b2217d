/*
 * Holds a scale's name and its port settings: port number, parity, baud rate and data bits.
 */
namespace Draberix.Balance.Application.Models
{
    public class BalanceModel
    {
        public string Name { get; set; }
        public int Port { get; set; }
        public int Parity { get; set; }
        public int BaudRate { get; set; }
        public int DataBit { get; set; }
    }
}
