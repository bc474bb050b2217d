/*
 * Carries changed settings for one tax group, matching the create request with an added Id. Name
 * must be non-blank and at most 255 characters. The required Guid ids always satisfy Required
 * because Guid is a value type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateTaxGroupRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid FiscalScenarioId { get; set; }

        [Required]
        public Guid CfopId { get; set; }

        [Required]
        public Guid CstIcmsId { get; set; }

        /// <summary>
        /// The nullable Guid references from here on are optional and stay null when omitted.
        /// </summary>
        public Guid? IcmsFiscalAliquotId { get; set; }

        /// <summary>
        /// The double fields have no range rule, so any value passes, and an omitted value binds to
        /// 0.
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

        [Required]
        public Guid CstPisId { get; set; }

        public Guid? PisOperationNatureId { get; set; }

        public Guid? PisFiscalAliquotId { get; set; }

        [Required]
        public Guid CstCofinsId { get; set; }

        public Guid? CofinsOperationNatureId { get; set; }

        public Guid? CofinsFiscalAliquotId { get; set; }

        public Guid? CstIpiId { get; set; }

        public Guid? IpiFiscalAliquotId { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
