using System.Collections.Generic;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels
{
    /// <summary>
    /// An order check: its code, its total and the codes of the checks linked to it.
    /// </summary>
    public class OrderCheckModel
    {
        public int OrderCheckCode { get; set; }
        public double TotalValue { get; set; }
        public List<int> OrderCheckCodesLinked { get; set; } = new List<int>();
    }
}
