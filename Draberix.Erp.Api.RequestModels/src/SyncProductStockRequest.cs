/*
 * Carries one company's stock quantities, given as items that each pair a product barcode with a
 * quantity.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SyncProductStockRequest
    {
        [Required]
        public int CompanyId { get; set; }
        public IEnumerable<ProductStockItem> Items { get; set; }
        /// <summary>
        /// Items uses this nested type, not the empty ProductStockItem declared in the namespace.
        /// </summary>
        public class ProductStockItem 
        {
            public string ProductBarcode { get; set; }
            public double Quantity { get; set; }
        }
    }
}
