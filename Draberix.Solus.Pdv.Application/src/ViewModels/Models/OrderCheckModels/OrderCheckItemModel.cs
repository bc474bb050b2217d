using System;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels
{
    /// <summary>
    /// An item of an order check.
    /// </summary>
    public class OrderCheckItemModel
    {
        public Guid Id { get; set; }
        public string ProductShortName { get; set; }
        public double TotalValue { get; set; }
        public bool IsCombo { get; set; }
    }
}
