/*
 * Lists a company's Products, each with an optional ProductId, a name, barcodes, a total value and
 * a quantity. Quantity is a double, so fractional amounts fit, and Products and Barcodes stay null
 * until assigned.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class TopSalesQueryModel
    {
        public Guid Id { get; set; }
        public IEnumerable<ProductInfo> Products { get; set; }
        public int CompanyId { get; set; }

        public class ProductInfo
        {
            public Guid? ProductId { get; set; }
            public string Name { get; set; }
            public IEnumerable<string> Barcodes { get; set; }
            public double TotalValue { get; set; }
            public double Quantity { get; set; }
        }
    }
}
