/*
 * Tax rule resolved for one product: CST and method Ids for ICMS, PIS, COFINS and IPI, plus rates
 * for regular and substitution ICMS, FCP, PIS, COFINS and IPI. CstIcmsId, CstPisId and CstCofinsId
 * are non-nullable, while the IPI CST and the determination, exemption and operation-nature Ids
 * may be null. Every rate is a plain double, so an absent rate reads as 0 rather than null.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeProductFiscalRuleResponse
    {
        public Guid CstIcmsId { get; set; }
        public Guid? IcmsDeterminationMethodId { get; set; }
        public Guid? IcmsExemptionReasonId { get; set; }
        public Guid? PisOperationNatureId { get; set; }
        public Guid? CofinsOperationNatureId { get; set; }
        public Guid CstPisId { get; set; }
        public Guid CstCofinsId { get; set; }
        public Guid? CstIpiId { get; set; }
        public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }
        public double IcmsAliquot { get; set; }
        public double IcmsReduction { get; set; }
        public double IcmsFcp { get; set; }
        public double IcmsExemptionPercentage { get; set; }
        public double SubstitutionIcmsAliquot { get; set; }
        public double SubstitutionIcmsReduction { get; set; }
        public double SubstitutionIcmsMargin { get; set; }
        public double SubstitutionIcmsFcp { get; set; }
        public double PisAliquot { get; set; }
        public double CofinsAliquot { get; set; }
        public double IpiAliquot { get; set; }
    }
}
