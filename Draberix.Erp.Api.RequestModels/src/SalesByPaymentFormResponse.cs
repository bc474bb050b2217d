/*
 * Holds one row of sales totals for a payment form: gross, discount, additions, net and a
 * participation share, with ParentId linking the row to another one.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class SalesByPaymentFormResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid? ParentId { get; set; }
        public double SalesTotalGross { get; set; }
        public double SalesTotalDiscount { get; set; }
        public double SalesTotalAdditions { get; set; }
        public double SalesTotalLiquid { get; set; }
        public double Participation { get; set; }
    }
}
