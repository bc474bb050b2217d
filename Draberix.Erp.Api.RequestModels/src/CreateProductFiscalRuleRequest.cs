/*
 * Payload for adding one fiscal rule to a product for a company. It carries the same tax fields as
 * CreateCompleteProductRequest's nested CreateProductFiscalRule, plus CompanyId and IsMain. The
 * scenario, CFOP and CST ids are marked Required, while aliquots, reductions and other optional
 * ids are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateProductFiscalRuleRequest
    {
        [Required]
        public int CompanyId { get; set; }

        /// <summary>
        /// Required cannot reject a non-nullable Guid, so an omitted id binds as Guid.Empty and
        /// still passes.
        /// </summary>
        [Required]
        public Guid FiscalScenarioId { get; set; }

        [Required]
        public Guid CfopId { get; set; }

        [Required]
        public Guid CstIcmsId { get; set; }

        /// <summary>
        /// Nullable doubles keep "not given" (null) separate from an explicit zero.
        /// </summary>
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

        /// <summary>
        /// IsMain is a non-nullable bool, so it arrives as false when omitted.
        /// </summary>
        [Required]
        public bool IsMain { get; set; }
    }
}
