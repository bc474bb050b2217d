/*
 * Payload for updating an existing fiscal rule, identified by Id. Apart from Id, its fields match
 * CreateProductFiscalRuleRequest: the scenario, CFOP and CST ids are marked Required, and
 * aliquots, reductions and the other optional ids are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateProductFiscalRuleRequest
    {
        /// <summary>
        /// A non-nullable Guid, so an omitted Id binds as Guid.Empty and is not rejected by
        /// Required.
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid FiscalScenarioId { get; set; }

        [Required]
        public Guid CfopId { get; set; }

        [Required]
        public Guid CstIcmsId { get; set; }

        /// <summary>
        /// A null aliquot means no value was given, which is separate from an explicit 0.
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
        /// Arrives as false when omitted.
        /// </summary>
        [Required]
        public bool IsMain { get; set; }
    }
}
