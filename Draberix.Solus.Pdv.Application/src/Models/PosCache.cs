/*
 * Holds the ERP API responses the point of sale works with: the company, plus lists of operators,
 * products, combos, classifications, promotions, payment forms, groups, terms, printers and
 * movement types. Every list starts empty rather than null, so it can be queried before loading.
 */
using System.Collections.Generic;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.Models
{
    /// <summary>
    /// What the point of sale works with, loaded from the ERP API once the point of sale is bound.
    /// </summary>
    public class PosCache
    {
        /// <summary>
        /// Company has no default and stays null until set, so readers such as the receipt
        /// null-check it.
        /// </summary>
        public PosCompanyDetailResponse Company { get; set; }
        public List<PosCollaboratorResponse> Operators { get; set; } = new List<PosCollaboratorResponse>();
        public List<PosProductResponse> Products { get; set; } = new List<PosProductResponse>();
        public List<PosProductComboResponse> ProductCombos { get; set; } = new List<PosProductComboResponse>();
        public List<PosMarketingClassificationResponse> MarketingClassifications { get; set; } = new List<PosMarketingClassificationResponse>();
        public List<PosPromotionResponse> Promotions { get; set; } = new List<PosPromotionResponse>();
        public List<PosPaymentFormResponse> PaymentForms { get; set; } = new List<PosPaymentFormResponse>();
        public List<PosPaymentFormGroupResponse> PaymentFormGroups { get; set; } = new List<PosPaymentFormGroupResponse>();
        public List<PosPaymentTermResponse> PaymentTerms { get; set; } = new List<PosPaymentTermResponse>();
        /// <summary>
        /// The receipt looks up the point of sale's PrinterId here; when nothing matches, it has no
        /// printer.
        /// </summary>
        public List<PosPrinterResponse> Printers { get; set; } = new List<PosPrinterResponse>();
        public List<PosMovementTypeResponse> MovementTypes { get; set; } = new List<PosMovementTypeResponse>();
    }
}
