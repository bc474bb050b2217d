/*
 * Bundles lists of reference data for a sync, each typed by a query model: printers, order
 * origins, product goals, units, price families, marketing classifications, payment terms and
 * forms, products and promotions. None of the lists is initialized here, so any of them may be
 * null.
 */
using System.Collections.Generic;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class SyncDataSyncResponse
    {
        public List<PrinterQueryModel> Printers { get; set; }
        public List<OrderOriginQueryModel> OrderOrigins { get; set; }
        public List<ProductGoalQueryModel> ProductGoals { get; set; }
        public List<ProductUnitQueryModel> ProductUnits { get; set; }
        public List<PriceFamilyQueryModel> PriceFamilies { get; set; }
        public List<MarketingClassificationQueryModel> MarketingClassifications { get; set; }
        public List<PaymentTermQueryModel> PaymentTerms { get; set; }
        public List<PaymentFormQueryModel> PaymentForms { get; set; }
        public List<ProductQueryModel> Products { get; set; }
        public List<PromotionQueryModel> Promotions { get; set; }
    }
}
