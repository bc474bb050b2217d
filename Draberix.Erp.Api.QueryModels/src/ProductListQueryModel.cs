/*
 * Holds a reduced product row with its type, main barcode, per-company lists and a nested stock
 * list. Unlike most models here, it neither implements IQueryModel nor carries
 * BsonIgnoreExtraElements.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels
{
    public class ProductListQueryModel
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public string MainBarcode { get; set; }
        public Guid ProductTypeId { get; set; }
        public string ProductTypeName { get; set; }
        public bool AllowComposition { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// AllowedCompanies sits where ProductQueryModel has DisallowedCompanies, and both lists
        /// hold int ids like CompanyId. Neither list has an initializer, so both are null unless
        /// assigned.
        /// </summary>
        public IEnumerable<int> AllowedCompanies { get; set; }
        public IEnumerable<int> DeactivatedCompanies { get; set; }
        public IEnumerable<ProductListStock> Stock { get; set; }

        public class ProductListStock
        {
            public Guid Id { get; set; }
            public int CompanyId { get; set; }
            public string CompanyName { get; set; }
            public Guid StockLocationId { get; set; }
            public string StockLocationName { get; set; }
            public double Quantity { get; set; }
        }
    }
}
