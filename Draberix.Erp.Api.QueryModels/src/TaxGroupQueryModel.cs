/*
 * Read-side document for a tax group that combines, in one flat record, a fiscal scenario, a Cfop,
 * and the Cst, aliquot and related settings for Icms, substitution Icms, Pis, Cofins and Ipi. Ids
 * come first, followed by stored copies of each referenced code, name and aliquot value, so a
 * reader needs no lookups. Nothing here keeps those copies in step with their ids. Extra stored
 * elements are skipped on read.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class TaxGroupQueryModel : IQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string Name { get; set; }

        public Guid FiscalScenarioId { get; set; }

        public Guid CfopId { get; set; }

        public Guid CstIcmsId { get; set; }

        /// <summary>
        /// Nullable ids mark optional references. Their name and value copies are separate
        /// properties, and a double copy such as IcmsFiscalAliquotValue reads back as 0 when
        /// absent, which cannot be told apart from a real zero.
        /// </summary>
        public Guid? IcmsFiscalAliquotId { get; set; }

        /// <summary>
        /// These are plain doubles, so a missing reduction, Fcp, margin or exemption figure reads
        /// as 0. This class does not fix what unit the figures use.
        /// </summary>
        public double IcmsReduction { get; set; }

        public Guid? IcmsDeterminationMethodId { get; set; }

        public double IcmsFcp { get; set; }

        public Guid? IcmsExemptionReasonId { get; set; }

        public double IcmsExemptionPercentage { get; set; }

        public Guid? SubstitutionIcmsFiscalAliquotId { get; set; }

        public double SubstitutionIcmsReduction { get; set; }

        public double SubstitutionIcmsMargin { get; set; }

        public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }

        public double SubstitutionIcmsFcp { get; set; }

        public Guid CstPisId { get; set; }

        public Guid? PisOperationNatureId { get; set; }

        public Guid? PisFiscalAliquotId { get; set; }

        public Guid CstCofinsId { get; set; }

        public Guid? CofinsOperationNatureId { get; set; }

        public Guid? CofinsFiscalAliquotId { get; set; }

        /// <summary>
        /// Unlike CstPisId and CstCofinsId, the Ipi Cst id is nullable, as is IpiFiscalAliquotId,
        /// so the Ipi pair can be left unset.
        /// </summary>
        public Guid? CstIpiId { get; set; }

        public Guid? IpiFiscalAliquotId { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// A flag stored beside IsActive; this class only holds it.
        /// </summary>
        public bool IsEntry { get; set; }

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

        public double IcmsFiscalAliquotValue { get; set; }

        /// <summary>
        /// Codes of optional references are int?, so a missing method or reason reads as null
        /// rather than 0. Their aliquot Value doubles do not share this behavior.
        /// </summary>
        public int? IcmsDeterminationMethodCode { get; set; }

        public string IcmsDeterminationMethodName { get; set; }

        public int? IcmsExemptionReasonCode { get; set; }

        public string IcmsExemptionReasonName { get; set; }

        public string SubstitutionIcmsFiscalAliquotName { get; set; }

        public double SubstitutionIcmsFiscalAliquotValue { get; set; }

        public int? SubstitutionIcmsDeterminationMethodCode { get; set; }

        public string SubstitutionIcmsDeterminationMethodName { get; set; }

        public string CstPisCode { get; set; }

        public string CstPisName { get; set; }

        public string PisOperationNatureCode { get; set; }

        public string PisOperationNatureName { get; set; }

        public string PisFiscalAliquotName { get; set; }

        public double PisFiscalAliquotValue { get; set; }

        public string CstCofinsCode { get; set; }

        public string CstCofinsName { get; set; }

        public string CofinsOperationNatureCode { get; set; }

        public string CofinsOperationNatureName { get; set; }

        public string CofinsFiscalAliquotName { get; set; }

        public double CofinsFiscalAliquotValue { get; set; }

        public string CstIpiCode { get; set; }

        public string CstIpiName { get; set; }

        public string IpiFiscalAliquotName { get; set; }

        public double IpiFiscalAliquotValue { get; set; }
    }
}
