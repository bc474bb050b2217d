// Stand-in for the ERP back end: the data it serves, read from seed.json beside it, and what the app posts.
using System.Collections.Generic;
using Draberix.Erp.Api.RequestModels;

namespace ErpApi
{
    public partial class Seed
    {
        public Account Account { get; set; }
        public List<SeedCompany> Companies { get; set; } = new List<SeedCompany>();
    }

    public class Account
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// A company with everything its points of sale load.
    /// </summary>
    public partial class SeedCompany : PosCompanyDetailResponse
    {
        public bool IsActive { get; set; }
        public List<PosPointOfSaleResponse> PointsOfSale { get; set; } = new List<PosPointOfSaleResponse>();
        public List<PosCollaboratorResponse> Collaborators { get; set; } = new List<PosCollaboratorResponse>();
        public List<PosProductResponse> Products { get; set; } = new List<PosProductResponse>();
        public List<PosProductComboResponse> ProductCombos { get; set; } = new List<PosProductComboResponse>();
        public List<PosMarketingClassificationResponse> MarketingClassifications { get; set; } = new List<PosMarketingClassificationResponse>();
        public List<PosPromotionResponse> Promotions { get; set; } = new List<PosPromotionResponse>();
        public List<PosPaymentFormResponse> PaymentForms { get; set; } = new List<PosPaymentFormResponse>();
        public List<PosPaymentFormGroupResponse> PaymentFormGroups { get; set; } = new List<PosPaymentFormGroupResponse>();
        public List<PosPaymentTermResponse> PaymentTerms { get; set; } = new List<PosPaymentTermResponse>();
        public List<PosPrinterResponse> Printers { get; set; } = new List<PosPrinterResponse>();
        public List<PosMovementTypeResponse> MovementTypes { get; set; } = new List<PosMovementTypeResponse>();
    }
}
