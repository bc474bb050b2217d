/*
 * Carries everything needed to create a product in one request: the product's own fields plus an
 * optional first price (CreateProductPrice) and an optional first fiscal rule
 * (CreateProductFiscalRule), both nested inside it. The limits are DataAnnotations attributes, so
 * they only apply when a caller validates the object. Nullable properties and the two nested
 * objects may be left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCompleteProductRequest
    {
        /// <summary>
        /// Required rejects a null, empty or whitespace-only string, and MaxLength rejects anything
        /// longer than 255 characters.
        /// </summary>
        [Required, MaxLength(255)]
        public string MainBarcode { get; set; }

        [Required, MaxLength(255)]
        public string Name { get; set; }

        [Required, MaxLength(100)]
        public string ShortName { get; set; }

        /// <summary>
        /// Optional: a null value passes MaxLength, so the 50-character limit only applies when a
        /// value is given.
        /// </summary>
        [MaxLength(50)]
        public string MicroName { get; set; }

        [MaxLength(800)]
        public string AdditionalInfo { get; set; }

        [Required]
        public Guid ProductGoalId { get; set; }

        /// <summary>
        /// Nullable, so an omitted id stays null instead of becoming Guid.Empty.
        /// </summary>
        public Guid? PriceFamilyId { get; set; }

        [Required]
        public Guid ProductUnitId { get; set; }

        public Guid? NcmId { get; set; }

        public Guid? CestId { get; set; }

        public double? SellPrice { get; set; }

        public Guid? MainTaxGroupId { get; set; }

        public Guid? MainImageId { get; set; }

        public bool IsSplitOnSale { get; set; }

        [Required]
        public Guid MarketingClassificationId { get; set; }

        /// <summary>
        /// Required never fails on a non-nullable bool, so an omitted flag simply arrives as false.
        /// </summary>
        [Required]
        public bool EnableChildrenCompanyEditPricePermission { get; set; }

        [Required]
        public bool ApplyServiceCharge { get; set; }

        [Required]
        public bool EnabledForDelivery { get; set; }

        [Required]
        public bool IsActive { get; set; }

        /// <summary>
        /// No attribute applies here, so null and an empty sequence are both accepted.
        /// </summary>
        public IEnumerable<int> DisallowedCompanies { get; set; }

        /// <summary>
        /// Neither nested object is marked Required, so either may be null.
        /// </summary>
        public CreateProductPrice MainProductPrice { get; set; }

        public CreateProductFiscalRule MainFiscalRule { get; set; }

        [Required]
        public int CompanyId { get; set; }
    }

    /// <summary>
    /// Holds the same price fields as UpdateProductCustomPriceRequest, but without its company and
    /// product ids.
    /// </summary>
    public class CreateProductPrice
    {
        [Required]
        public Guid PriceTableId { get; set; }

        public double? Entry { get; set; }

        public double? ParameterMargin { get; set; }

        public double? Cost { get; set; }

        public double? GrossMargin { get; set; }

        /// <summary>
        /// Sell is the only price value that is not nullable; Entry, ParameterMargin, Cost and
        /// GrossMargin may each stay null.
        /// </summary>
        [Required]
        public double Sell { get; set; }
    }

    /// <summary>
    /// Holds the same fiscal fields as CreateProductFiscalRuleRequest, but without CompanyId and
    /// IsMain.
    /// </summary>
    public class CreateProductFiscalRule
    {
        [Required]
        public Guid FiscalScenarioId { get; set; }

        [Required]
        public Guid CfopId { get; set; }

        [Required]
        public Guid CstIcmsId { get; set; }

        public double? IcmsAliquot { get; set; }

        public double? IcmsReduction { get; set; }

        public Guid? IcmsDeterminationMethodId { get; set; }

        public double? IcmsFcp { get; set; }

        public Guid? IcmsExemptionReasonId { get; set; }

        public double? IcmsExemptionPercentage { get; set; }

        public double? SubstitutionIcmsAliquot { get; set; }

        public double? SubstitutionIcmsReduction { get; set; }

        public double? SubstitutionIcmsMargin { get; set; }

        public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }

        public double? SubstitutionIcmsFcp { get; set; }

        [Required]
        public Guid CstPisId { get; set; }

        public Guid? PisOperationNatureId { get; set; }

        public double? PisAliquot { get; set; }

        [Required]
        public Guid CstCofinsId { get; set; }

        public Guid? CofinsOperationNatureId { get; set; }

        public double? CofinsAliquot { get; set; }

        public Guid? CstIpiId { get; set; }

        public double? IpiAliquot { get; set; }
    }
}
