/*
 * Holds one fiscal rule of a product as a standalone MongoDB-mapped document. It has exactly the
 * properties of ProductQueryModel.ProductFiscalRule, with the same names and types, plus the audit
 * fields, CompanyId, CompanyName and ProductId. For each tax (Icms, substitution Icms, Pis, Cofins
 * and Ipi) it stores the referenced Ids with their codes and names beside them. If a property
 * changes here without the same change in the nested class, the two shapes no longer match. Extra
 * stored fields are skipped by BsonIgnoreExtraElements.
 */
using System;
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class ProductFiscalRuleChildrenQueryModel : IQueryModel
    {
        /// <summary>
        /// The name and code strings in this block describe the entities whose Ids appear further
        /// down. Nothing in the type ties a name to its Id, so they agree only if whatever writes
        /// the document keeps them in step.
        /// </summary>
        public string FiscalScenarioName { get; set; }
        public Guid FiscalScenarioCstOriginId { get; set; }
        public string FiscalScenarioCstOriginCode { get; set; }
        public string FiscalScenarioCstOriginName { get; set; }
        public string CfopCode { get; set; }
        public string CfopName { get; set; }
        public string CstIcmsCode { get; set; }
        public string CstIcmsName { get; set; }
        public Guid? CstIcmsTaxTypeId { get; set; }
        public string CstIcmsTaxTypeName { get; set; }
        public string IcmsFiscalAliquotName { get; set; }
        public int? IcmsDeterminationMethodCode { get; set; }
        public string IcmsDeterminationMethodName { get; set; }
        public int? IcmsExemptionReasonCode { get; set; }
        public string IcmsExemptionReasonName { get; set; }
        public int? SubstitutionIcmsDeterminationMethodCode { get; set; }
        public string SubstitutionIcmsDeterminationMethodName { get; set; }
        public string SubstitutionIcmsFiscalAliquotName { get; set; }
        public string CstPisCode { get; set; }
        public string CstPisName { get; set; }
        public string PisOperationNatureCode { get; set; }
        public string PisOperationNatureName { get; set; }
        public string PisFiscalAliquotName { get; set; }
        public string CstCofinsCode { get; set; }
        public string CstCofinsName { get; set; }
        public string CofinsOperationNatureCode { get; set; }
        public string CofinsOperationNatureName { get; set; }
        public string CofinsFiscalAliquotName { get; set; }
        public string CstIpiCode { get; set; }
        public string CstIpiName { get; set; }
        public string IpiFiscalAliquotName { get; set; }
        public bool IsEntry { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// ProductId links this rule back to its product. The nested ProductFiscalRule has no such
        /// field because there the rule sits inside its product's document.
        /// </summary>
        public Guid ProductId { get; set; }
        /// <summary>
        /// The required references (scenario, Cfop, CstIcms, CstPis and CstCofins) are non-nullable
        /// Guids and read as Guid.Empty when missing. The other references are Guid? and stay null.
        /// </summary>
        public Guid FiscalScenarioId { get; set; }
        public Guid CfopId { get; set; }
        public Guid CstIcmsId { get; set; }
        public Guid? IcmsFiscalAliquotId { get; set; }
        /// <summary>
        /// Rates and percentages are double?, so a missing value (null) stays distinct from an
        /// explicit 0.
        /// </summary>
        public double? IcmsAliquot { get; set; }
        public double? IcmsReduction { get; set; }
        public Guid? IcmsDeterminationMethodId { get; set; }
        public double? IcmsFcp { get; set; }
        public Guid? IcmsExemptionReasonId { get; set; }
        public double? IcmsExemptionPercentage { get; set; }
        public Guid? SubstitutionIcmsFiscalAliquotId { get; set; }
        public double? SubstitutionIcmsAliquot { get; set; }
        public double? SubstitutionIcmsReduction { get; set; }
        public double? SubstitutionIcmsMargin { get; set; }
        public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }
        public double? SubstitutionIcmsFcp { get; set; }
        public Guid CstPisId { get; set; }
        public Guid? PisOperationNatureId { get; set; }
        public Guid? PisFiscalAliquotId { get; set; }
        public double? PisAliquot { get; set; }
        public Guid CstCofinsId { get; set; }
        public Guid? CofinsOperationNatureId { get; set; }
        public Guid? CofinsFiscalAliquotId { get; set; }
        public double? CofinsAliquot { get; set; }
        /// <summary>
        /// Unlike the Pis and Cofins situations, CstIpiId is nullable, so a rule can carry no Ipi
        /// situation at all.
        /// </summary>
        public Guid? CstIpiId { get; set; }
        public Guid? IpiFiscalAliquotId { get; set; }
        public double? IpiAliquot { get; set; }
        public bool IsMain { get; set; }
    }
}
