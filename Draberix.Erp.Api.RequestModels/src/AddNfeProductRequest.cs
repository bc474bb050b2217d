/*
 * Holds one product line to add to an Nfe. It starts with identifying Guids, product text,
 * quantity and money values, then has optional tax detail grouped under ICMS, Pis and Cofins, and
 * ends with aliquot and tax-value pairs for federal, municipal, state and import. Only the
 * identity, text and core amounts are [Required]. Every tax field is a nullable double or Guid, so
 * null keeps "not sent" apart from a real 0. The class only carries values: it computes nothing,
 * so nothing here checks that the amounts agree with each other.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddNfeProductRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid NfeProductId { get; set; }

        [Required]
        public Guid ProductId { get; set; }

        /// <summary>
        /// The three product strings are [Required], which rejects null or blank text; the Guids
        /// and numbers around them are value types that always hold a value, so [Required] cannot
        /// fail on them.
        /// </summary>
        [Required]
        public string ProductBarcode { get; set; }

        [Required]
        public string ProductName { get; set; }

        [Required]
        public string ProductUnitAcronym { get; set; }

        /// <summary>
        /// Nullable Guids, so null means no Ncm or Cest reference was sent, and the line passes
        /// validation without them.
        /// </summary>
        public Guid? NcmId { get; set; }
        public Guid? CestId { get; set; }

        /// <summary>
        /// Quantity and the money values below are plain doubles, so amounts such as 0.1 are held
        /// as binary approximations; no range or sign rule applies to them here.
        /// </summary>
        [Required]
        public double Quantity { get; set; }

        [Required]
        public double DiscountValue { get; set; }

        [Required]
        public double FreightValue { get; set; }

        [Required]
        public double InsuranceValue { get; set; }

        [Required]
        public double Value { get; set; }

        /// <summary>
        /// TotalValue and NetTotalValue are both taken as sent; no property derives either one from
        /// Quantity, Value, DiscountValue or the other amounts.
        /// </summary>
        [Required]
        public double TotalValue { get; set; }

        [Required]
        public double NetTotalValue { get; set; }

        [Required]
        public double AncillaryExpenseValue { get; set; }

        /// <summary>
        /// A plain bool, so an omitted field reads as false.
        /// </summary>
        [Required]
        public bool IsRelevantScale { get; set; }

        /// <summary>
        /// From here on nothing is [Required]; these strings may be null, and no length or format
        /// rule applies to them.
        /// </summary>
        public string ManufacturerCnpj { get; set; }
        public string RecipientCode { get; set; }
        public string Nve { get; set; }
        public string ExTipi { get; set; }
        public Guid? CfopId { get; set; }
        public string FiscalBenefitCode { get; set; }

        // ICMS
        public Guid? CstIcmsId { get; set; }
        /// <summary>
        /// CstIcmsId above and the rest of this block are nullable, so a line can carry none, some
        /// or all of the ICMS fields, and each null stays distinct from a sent 0.
        /// </summary>
        public Guid? CstOriginId { get; set; }
        public Guid? IcmsDeterminationMethodId { get; set; }
        public double? IcmsCalculationBasis { get; set; }
        public double? IcmsReduction { get; set; }
        public double? IcmsAliquot { get; set; }
        public double? IcmsValue { get; set; }
        public double? IcmsOperationValue { get; set; }
        public double? IcmsDeferral { get; set; }
        public double? IcmsDeferredValue { get; set; }
        public double? IcmsFcpCalculationBasis { get; set; }
        public double? IcmsFcpAliquot { get; set; }
        public double? IcmsFcpValue { get; set; }
        public Guid? IcmsExemptionReasonId { get; set; }
        public double? IcmsExemptionValue { get; set; }
        /// <summary>
        /// The Substitution, Withheld, Effective and destination-state groups below each repeat a
        /// basis, aliquot and value pattern, and no code ties one group's numbers to another's.
        /// </summary>
        public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }
        public double? SubstitutionIcmsCalculationBasis { get; set; }
        public double? SubstitutionIcmsReduction { get; set; }
        public double? SubstitutionIcmsMargin { get; set; }
        public double? SubstitutionIcmsAliquot { get; set; }
        public double? SubstitutionIcmsValue { get; set; }
        public double? SubstitutionIcmsFcpCalculationBasis { get; set; }
        public double? SubstitutionIcmsFcpAliquot { get; set; }
        public double? SubstitutionIcmsFcpValue { get; set; }
        public double? SubstitutionIcmsWithheldCalculationBasis { get; set; }
        public double? SubstitutionIcmsWithheldAliquot { get; set; }
        public double? SubstitutionIcmsWithheldSubValue { get; set; }
        public double? SubstitutionIcmsWithheldValue { get; set; }
        public double? SubstitutionIcmsFcpWithheldCalculationBasis { get; set; }
        public double? SubstitutionIcmsFcpWithheldAliquot { get; set; }
        public double? SubstitutionIcmsFcpWithheldValue { get; set; }
        public double? EffectiveIcmsCalculationBasis { get; set; }
        public double? EffectiveIcmsReduction { get; set; }
        public double? EffectiveIcmsAliquot { get; set; }
        public double? EffectiveIcmsValue { get; set; }
        public double? IcmsCreditAliquot { get; set; }
        public double? IcmsCreditValue { get; set; }
        public double? IcmsCalculationBasisDestinationState { get; set; }
        public double? IcmsInternalAliquotDestinationState { get; set; }
        public double? IcmsInterstateAliquot { get; set; }
        public double? IcmsFcpCalculationBasisDestinationState { get; set; }
        public double? IcmsFcpDestinationState { get; set; }
        public double? IcmsInterstateTotalDifferentialAliquot { get; set; }
        public double? IcmsInterstatePartOfOriginState { get; set; }
        public double? IcmsInterstateChosenDifalOriginState { get; set; }
        public double? IcmsInterstatePartOfDestinationState { get; set; }
        public double? IcmsInterstateChosenDifalDestinationState { get; set; }
        public double? IcmsInterstateFcpDestinationState { get; set; }

        // Pis
        public bool IsCalculationByPisValue { get; set; }
        /// <summary>
        /// Unlike the nullable values, IsCalculationByPisValue above and this flag are plain bools
        /// that default to false when omitted; the fields below keep a percent aliquot and a value
        /// aliquot side by side, and nothing here picks between them.
        /// </summary>
        public bool IsCalculationBySubstitutionPisValue { get; set; }
        public Guid? CstPisId { get; set; }
        public double? PisCalculationBasis { get; set; }
        public double? SubstitutionPisCalculationBasis { get; set; }
        public double? PisAliquotPercent { get; set; }
        public double? SubstitutionPisAliquotPercent { get; set; }
        public double? PisAliquotValue { get; set; }
        public double? SubstitutionPisAliquotValue { get; set; }
        public double? PisQuantity { get; set; }
        public double? SubstitutionPisQuantity { get; set; }
        public double? PisValue { get; set; }
        public double? SubstitutionPisValue { get; set; }

        // Cofins
        public bool IsCalculationByCofinsValue { get; set; }
        /// <summary>
        /// Same shape as the Pis block: two non-nullable bools, then nullable basis, aliquot, value
        /// and quantity pairs for the plain and Substitution cases.
        /// </summary>
        public bool IsCalculationBySubstitutionCofinsValue { get; set; }
        public Guid? CstCofinsId { get; set; }
        public double? CofinsCalculationBasis { get; set; }
        public double? SubstitutionCofinsCalculationBasis { get; set; }
        public double? CofinsAliquotPercent { get; set; }
        public double? SubstitutionCofinsAliquotPercent { get; set; }
        public double? CofinsAliquotValue { get; set; }
        public double? SubstitutionCofinsAliquotValue { get; set; }
        public double? CofinsValue { get; set; }
        public double? SubstitutionCofinsValue { get; set; }
        public double? CofinsQuantity { get; set; }
        public double? SubstitutionCofinsQuantity { get; set; }

        /// <summary>
        /// Each aliquot below sits beside a matching tax value, and TaxValue is sent on its own
        /// rather than summed from the four tax values.
        /// </summary>
        public double? FederalAliquot { get; set; }
        public double? MunicipalAliquot { get; set; }
        public double? StateAliquot { get; set; }
        public double? ImportAliquot { get; set; }
        public double? FederalTaxValue { get; set; }
        public double? MunicipalTaxValue { get; set; }
        public double? StateTaxValue { get; set; }
        public double? ImportTaxValue { get; set; }
        public double? TaxValue { get; set; }
    }
}
