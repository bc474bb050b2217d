/*
 * One NF-e item line: product identity and unit, quantity and money amounts, classification codes,
 * and the tax breakdown for ICMS, substitution ICMS, FCP, PIS, COFINS, federal, state, municipal
 * and import tax, and interstate destination-state ICMS. Only the identity, quantity and money
 * fields carry [Required]; for the three strings this means non-whitespace text, while the doubles
 * and the bool pass even at 0 or false. Almost all tax fields are nullable doubles or Guids, so an
 * omitted value stays null instead of becoming 0, which keeps a value that was not sent distinct
 * from zero.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class ProductRequest
    {
        /// <summary>
        /// Id has no [Required], unlike ProductId; an unset Id holds Guid.Empty.
        /// </summary>
        public Guid Id { get; set; }

        [Required]
        public Guid ProductId { get; set; }

        /// <summary>
        /// [Required] neither rejects 0 nor checks that item numbers differ across the Products
        /// list.
        /// </summary>
        [Required]
        public int ItemNumber { get; set; }

        [Required]
        public string ProductBarcode { get; set; }

        [Required]
        public string ProductName { get; set; }

        [Required]
        public string ProductUnitAcronym { get; set; }
        public Guid? NcmId { get; set; }
        public Guid? CestId { get; set; }

        /// <summary>
        /// Quantity, the money amounts and IsRelevantScale are value types, so [Required] on them
        /// passes 0 and false; no code here relates Value, Quantity, NetTotalValue and TotalValue.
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

        [Required]
        public double NetTotalValue { get; set; }

        [Required]
        public double TotalValue { get; set; }

        [Required]
        public double AncillaryExpenseValue { get; set; }

        [Required]
        public bool IsRelevantScale { get; set; }
        /// <summary>
        /// From here down no field carries [Required]; strings and nullable types stay null when
        /// omitted.
        /// </summary>
        public string ManufacturerCnpj { get; set; }
        public string RecipientCode { get; set; }
        public string Nve { get; set; }
        public string ExTipi { get; set; }
        public Guid? CfopId { get; set; }
        public string FiscalBenefitCode { get; set; }
        /// <summary>
        /// ICMS group: CST, origin and determination method Ids, then basis, reduction, aliquot and
        /// value, followed by deferral, FCP and exemption fields.
        /// </summary>
        public Guid? CstIcmsId { get; set; }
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
        /// Substitution ICMS group, with its own FCP, withheld and FCP withheld sub-groups, each
        /// holding a calculation basis, an aliquot and a value.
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
        /// <summary>
        /// Effective ICMS and ICMS credit figures, kept apart from the regular ICMS fields above.
        /// </summary>
        public double? EffectiveIcmsCalculationBasis { get; set; }
        public double? EffectiveIcmsReduction { get; set; }
        public double? EffectiveIcmsAliquot { get; set; }
        public double? EffectiveIcmsValue { get; set; }
        public double? IcmsCreditAliquot { get; set; }
        public double? IcmsCreditValue { get; set; }
        /// <summary>
        /// Four non-nullable flags, false when omitted, one each for regular and substitution PIS
        /// and COFINS.
        /// </summary>
        public bool IsCalculationByPisValue { get; set; }
        public bool IsCalculationBySubstitutionPisValue { get; set; }
        public bool IsCalculationByCofinsValue { get; set; }
        public bool IsCalculationBySubstitutionCofinsValue { get; set; }
        public Guid? CstPisId { get; set; }
        public double? PisValue { get; set; }
        public double? SubstitutionPisValue { get; set; }
        public double? PisCalculationBasis { get; set; }
        public double? SubstitutionPisCalculationBasis { get; set; }
        /// <summary>
        /// Each PIS and COFINS side carries both a percent aliquot and a value aliquot together
        /// with a quantity; all are nullable, so either form can be left unset.
        /// </summary>
        public double? PisAliquotPercent { get; set; }
        public double? SubstitutionPisAliquotPercent { get; set; }
        public double? PisAliquotValue { get; set; }
        public double? SubstitutionPisAliquotValue { get; set; }
        public double? PisQuantity { get; set; }
        public double? SubstitutionPisQuantity { get; set; }
        public Guid? CstCofinsId { get; set; }
        public double? CofinsValue { get; set; }
        public double? SubstitutionCofinsValue { get; set; }
        public double? CofinsCalculationBasis { get; set; }
        public double? SubstitutionCofinsCalculationBasis { get; set; }
        public double? CofinsAliquotPercent { get; set; }
        public double? SubstitutionCofinsAliquotPercent { get; set; }
        public double? CofinsAliquotValue { get; set; }
        public double? SubstitutionCofinsAliquotValue { get; set; }
        public double? CofinsQuantity { get; set; }
        public double? SubstitutionCofinsQuantity { get; set; }
        /// <summary>
        /// Federal, municipal, state and import aliquots and tax values; TaxValue is its own field,
        /// and no code here ties it to the four parts.
        /// </summary>
        public double? FederalAliquot { get; set; }
        public double? MunicipalAliquot { get; set; }
        public double? StateAliquot { get; set; }
        public double? ImportAliquot { get; set; }
        public double? FederalTaxValue { get; set; }
        public double? StateTaxValue { get; set; }
        public double? MunicipalTaxValue { get; set; }
        public double? ImportTaxValue { get; set; }
        public double? TaxValue { get; set; }
        /// <summary>
        /// Destination-state ICMS fields: basis, internal and interstate aliquots, FCP, total
        /// differential and the origin and destination parts.
        /// </summary>
        public double? IcmsCalculationBasisDestinationState { get; set; }
        public double? IcmsInternalAliquotDestinationState { get; set; }
        public double? IcmsInterstateAliquot { get; set; }
        public double? IcmsFcpCalculationBasisDestinationState { get; set; }
        public double? IcmsFcpDestinationState { get; set; }
        public double? IcmsInterstateTotalDifferentialAliquot { get; set; }
        public double? IcmsInterstatePartOfOriginState { get; set; }
        public double? IcmsInterstateChosenDifalOriginState { get; set; }
        /// <summary>
        /// The Part and ChosenDifal fields come in origin-state and destination-state pairs.
        /// </summary>
        public double? IcmsInterstatePartOfDestinationState { get; set; }
        public double? IcmsInterstateChosenDifalDestinationState { get; set; }
        public double? IcmsInterstateFcpDestinationState { get; set; }
    }
}
