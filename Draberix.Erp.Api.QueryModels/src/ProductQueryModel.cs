/*
 * Holds the full read shape of a product as one MongoDB-mapped document. It has scalar fields,
 * Id-and-name pairs for referenced entities, and nested collections for barcodes, prices, tax
 * groups, fiscal rules, printers, composition members, solicitations, suppliers, groups, images
 * and stock. Three of the nested classes (fiscal rule, printer and stock) have standalone
 * counterparts in this namespace that add ProductId and company fields to the same properties.
 * Every collection is an IEnumerable with no initializer, so a document that omits one
 * deserializes to null, not empty, and readers must check for null. Extra stored fields are
 * skipped through BsonIgnoreExtraElements.
 */
using System;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class ProductQueryModel : IQueryModel
    {
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        /// <summary>
        /// MultiIntegration is a collection of MultiIntegrationQueryModel kept beside the single
        /// IntegrationId string. Like the other collections, it is null when absent.
        /// </summary>
        public IEnumerable<MultiIntegrationQueryModel> MultiIntegration { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string MicroName { get; set; }
        /// <summary>
        /// Goal and price family names and IntegrationIds sit here, while ProductGoalId and
        /// PriceFamilyId come further down. PriceFamilyId is Guid?, so a product may have no price
        /// family, while ProductGoalId is a plain Guid.
        /// </summary>
        public string ProductGoalName { get; set; }
        public string ProductGoalIntegrationId { get; set; }
        public string PriceFamilyName { get; set; }
        public string PriceFamilyIntegrationId { get; set; }
        public bool AllowComposition { get; set; }
        public bool ProductGoalAllowSell { get; set; }
        public string AdditionalInfo { get; set; }
        public string ProductTypeName { get; set; }
        /// <summary>
        /// ProductTypeId, ProductUnitId, ProductGoalId and MarketingClassificationId are
        /// non-nullable, so a missing reference reads as Guid.Empty rather than null.
        /// </summary>
        public Guid ProductGoalId { get; set; }
        public string ProductUnitName { get; set; }
        public string ProductUnitAcronym { get; set; }
        public bool CanBeFractioned { get; set; }
        public Guid? PriceFamilyId { get; set; }
        public Guid ProductTypeId { get; set; }
        public Guid ProductUnitId { get; set; }
        public int? DaysUntilExpiration { get; set; }
        public string BuyUnitName { get; set; }
        public string MarketingClassificationName { get; set; }
        /// <summary>
        /// Ncm and Cest each come as Code, Name and a third CodeName string. The type does not
        /// build CodeName from the other two, so it holds whatever was stored.
        /// </summary>
        public string NcmCode { get; set; }
        public string NcmName { get; set; }
        public string NcmCodeName { get; set; }
        public string CestName { get; set; }
        public string CestCode { get; set; }
        public string CestCodeName { get; set; }
        public Guid? NcmId { get; set; }
        /// <summary>
        /// TipiExceptionCode is an int?, so null means no code is set and 0 stays a distinct value.
        /// </summary>
        public int? TipiExceptionCode { get; set; }
        public Guid? CestId { get; set; }
        public bool IsSplitOnSale { get; set; }
        public Guid MarketingClassificationId { get; set; }
        public bool ApplyServiceCharge { get; set; }
        public bool EnabledForDelivery { get; set; }
        public bool EnableChildrenCompanyEditPricePermission { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// BuyUnitId is Guid? and can be null, unlike ProductUnitId, and BuyUnitName is the
        /// matching name.
        /// </summary>
        public Guid? BuyUnitId { get; set; }
        public string ManufactorCode { get; set; }
        public int? QuantityInManufactorBox { get; set; }
        /// <summary>
        /// MainBarcode is a string separate from the Barcodes collection, whose entries carry their
        /// own IsMain flag. Nothing in this type keeps the two consistent.
        /// </summary>
        public string MainBarcode { get; set; }
        /// <summary>
        /// Money and rate fields are double?, so null (not set) differs from 0. Values keep
        /// double's binary rounding: for example, 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double? MaxDiscount { get; set; }
        public double? ComissionRate { get; set; }
        public double? ServiceRate { get; set; }
        public string ReferenceCode { get; set; }
        /// <summary>
        /// SellsByTheTotal is a bool? with three states: true, false, or null when not set.
        /// </summary>
        public bool? SellsByTheTotal { get; set; }
        public string Observation { get; set; }

        public IEnumerable<ProductGroupItem> GroupList { get; set; }
        public IEnumerable<ProductBarcode> Barcodes { get; set; }
        public IEnumerable<ProductPrice> Prices { get; set; }
        public IEnumerable<ProductTaxGroup> TaxGroups { get; set; }
        public IEnumerable<ProductFiscalRule> FiscalRules { get; set; }
        public IEnumerable<ProductPrinter> Printers { get; set; }
        public IEnumerable<ProductCompositionMember> CompositionMembers { get; set; }
        public IEnumerable<ProductSolicitation> Solicitations { get; set; }
        public IEnumerable<ProductSupplier> Suppliers { get; set; }
        /// <summary>
        /// Groups holds bare group Ids, while GroupList holds Id and Name pairs. They are
        /// independent properties, and no link between them is enforced here.
        /// </summary>
        public IEnumerable<Guid> Groups { get; set; }
        public IEnumerable<ProductImage> Images { get; set; }
        public IEnumerable<ProductStock> Stock { get; set; }
        /// <summary>
        /// Company restrictions are lists of int company ids, the same type as CompanyId. A null
        /// list and an empty list are distinct states.
        /// </summary>
        public IEnumerable<int> DisallowedCompanies { get; set; }
        public IEnumerable<int> DeactivatedCompanies { get; set; }
        public double? CostPrice { get; set; }
        public double? SellPrice { get; set; }

        public class ProductGroupItem
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// A barcode entry. A product may have several, and IsMain marks one of them, though this
        /// class does not enforce that only one is marked.
        /// </summary>
        public class ProductBarcode
        {
            public Guid Id { get; set; }
            public string BarCode { get; set; }
            public bool IsMain { get; set; }
        }

        /// <summary>
        /// The product's price in one price table, with nullable CompanyGroupId and CompanyId.
        /// CompanyId here is a Guid?, unlike the int CompanyId elsewhere in this file.
        /// </summary>
        public class ProductPrice
        {
            public Guid Id { get; set; }
            public Guid PriceTableId { get; set; }
            public string PriceTableName { get; set; }
            public Guid? CompanyGroupId { get; set; }
            public Guid? CompanyId { get; set; }
            /// <summary>
            /// Entry, ParameterMargin, Cost, GrossMargin and Sell are independent nullable doubles.
            /// This class computes none of them from the others.
            /// </summary>
            public double? Entry { get; set; }
            public double? ParameterMargin { get; set; }
            public double? Cost { get; set; }
            public double? GrossMargin { get; set; }
            public double? Sell { get; set; }
            public bool IsMain { get; set; }
        }

        public class ProductTaxGroup
        {
            public Guid Id { get; set; }
            public int CompanyId { get; set; }
            public Guid TaxGroupId { get; set; }
            public bool IsMain { get; set; }
            public bool IsEntry { get; set; }
        }

        /// <summary>
        /// Same properties as ProductFiscalRuleChildrenQueryModel, minus the audit, company and
        /// ProductId fields, which the enclosing product supplies.
        /// </summary>
        public class ProductFiscalRule
        {
            public Guid Id { get; set; }
            public bool IsEntry { get; set; }
            public Guid FiscalScenarioId { get; set; }
            public string FiscalScenarioName { get; set; }
            public Guid FiscalScenarioCstOriginId { get; set; }
            public string FiscalScenarioCstOriginCode { get; set; }
            public string FiscalScenarioCstOriginName { get; set; }
            public Guid CfopId { get; set; }
            public string CfopCode { get; set; }
            public string CfopName { get; set; }
            public Guid CstIcmsId { get; set; }
            public string CstIcmsCode { get; set; }
            public string CstIcmsName { get; set; }
            public Guid? CstIcmsTaxTypeId { get; set; }
            public string CstIcmsTaxTypeName { get; set; }
            public Guid? IcmsFiscalAliquotId { get; set; }
            public string IcmsFiscalAliquotName { get; set; }
            public double? IcmsAliquot { get; set; }
            public double? IcmsReduction { get; set; }
            public Guid? IcmsDeterminationMethodId { get; set; }
            public int? IcmsDeterminationMethodCode { get; set; }
            public string IcmsDeterminationMethodName { get; set; }
            public double? IcmsFcp { get; set; }
            public Guid? IcmsExemptionReasonId { get; set; }
            public int? IcmsExemptionReasonCode { get; set; }
            public string IcmsExemptionReasonName { get; set; }
            public double? IcmsExemptionPercentage { get; set; }
            public Guid? SubstitutionIcmsFiscalAliquotId { get; set; }
            public string SubstitutionIcmsFiscalAliquotName { get; set; }
            public double? SubstitutionIcmsAliquot { get; set; }
            public double? SubstitutionIcmsReduction { get; set; }
            public double? SubstitutionIcmsMargin { get; set; }
            public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }
            public int? SubstitutionIcmsDeterminationMethodCode { get; set; }
            public string SubstitutionIcmsDeterminationMethodName { get; set; }
            public double? SubstitutionIcmsFcp { get; set; }
            public Guid CstPisId { get; set; }
            public string CstPisCode { get; set; }
            public string CstPisName { get; set; }
            public Guid? PisOperationNatureId { get; set; }
            public string PisOperationNatureCode { get; set; }
            public string PisOperationNatureName { get; set; }
            public Guid? PisFiscalAliquotId { get; set; }
            public string PisFiscalAliquotName { get; set; }
            public double? PisAliquot { get; set; }
            public Guid CstCofinsId { get; set; }
            public string CstCofinsCode { get; set; }
            public string CstCofinsName { get; set; }
            public Guid? CofinsOperationNatureId { get; set; }
            public string CofinsOperationNatureCode { get; set; }
            public string CofinsOperationNatureName { get; set; }
            public Guid? CofinsFiscalAliquotId { get; set; }
            public string CofinsFiscalAliquotName { get; set; }
            public double? CofinsAliquot { get; set; }
            public Guid? CstIpiId { get; set; }
            public string CstIpiCode { get; set; }
            public string CstIpiName { get; set; }
            public Guid? IpiFiscalAliquotId { get; set; }
            public string IpiFiscalAliquotName { get; set; }
            public double? IpiAliquot { get; set; }
            public bool IsMain { get; set; }
        }

        public class ProductSupplier
        {
            public Guid Id { get; set; }
            public Guid SupplierId { get; set; }
            public string Code { get; set; }
        }

        public class ProductSolicitation
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public Guid SolicitationTypeId { get; set; }
            public string SolicitationTypeName { get; set; }
        }

        /// <summary>
        /// A component of a composed product. ProductId points at the member product, and Quantity
        /// and TotalCost are plain doubles with no computation here. The parent's AllowComposition
        /// flag is not checked by this class.
        /// </summary>
        public class ProductCompositionMember
        {
            public Guid Id { get; set; }
            public Guid ProductId { get; set; }
            public string ProductName { get; set; }
            public double Quantity { get; set; }
            public double TotalCost { get; set; }
        }

        /// <summary>
        /// A printer assignment. OrderOriginId is Guid?, so an entry can have no order origin.
        /// </summary>
        public class ProductPrinter
        {
            public Guid Id { get; set; }
            public Guid PrinterId { get; set; }
            public string PrinterName { get; set; }
            public Guid? OrderOriginId { get; set; }
            public string OrderOriginName { get; set; }
        }

        /// <summary>
        /// An image entry with an int CompanyId and an IsMain flag. It holds no image data or path
        /// itself.
        /// </summary>
        public class ProductImage
        {
            public Guid Id { get; set; }
            public int CompanyId { get; set; }
            public bool IsMain { get; set; }
        }

        /// <summary>
        /// A stock quantity at one location, held as a double so fractional amounts are possible.
        /// Unlike ProductListStock, it carries no company fields.
        /// </summary>
        public class ProductStock
        {
            public Guid Id { get; set; }
            public Guid StockLocationId { get; set; }
            public string StockLocationName { get; set; }
            public double Quantity { get; set; }
        }
    }
}
