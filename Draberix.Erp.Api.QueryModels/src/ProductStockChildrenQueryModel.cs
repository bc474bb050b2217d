/*
 * Holds one product's stock quantity at a location, with its company, adding ProductId to
 * ProductListStock's fields and carrying no Bson attribute or IQueryModel.
 */
using System;

namespace Draberix.Erp.Api.QueryModels
{
    public class ProductStockChildrenQueryModel
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid StockLocationId { get; set; }
        public Guid ProductId { get; set; }
        public string StockLocationName { get; set; }
        public double Quantity { get; set; }
    }
}
