/*
 * Extends ProductQueryModel for migration input, adding genre, group, subgroup and CST origin
 * codes as strings, plus the main tax group as a full TaxGroupQueryModel.
 */
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class ProductMigrationRequest : ProductQueryModel
    {
        public string GenreCode { get; set; }
        public string GroupCode { get; set; }
        public string SubgroupCode { get; set; }

        public string CstOriginCode { get; set; }
        public TaxGroupQueryModel MainTaxGroup { get; set; }
    }
}
