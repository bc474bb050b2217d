/*
 * Input and output shapes for the invoice tax calculations: ICMS with its reduction, substitution
 * (ST), credit and interstate split, FCP, PIS, COFINS, invoice and product totals, the ICMS
 * calculation basis and the IBPT tax estimate with its phrase. Every value is a plain double, or
 * an int for a code, with no validation attributes, so an unsent field reaches the calculation as
 * zero. Response classes exist for the ICMS, ICMS ST, interstate and IBPT tax calculations.
 */
namespace Draberix.Erp.Api.RequestModels
{
	/// <summary>
	/// Pairs with CalculateNfeProductTaxIcmsResponse, which returns a ReducedCalculationBasis next
	/// to the ICMS value, operation value and deferred value.
	/// </summary>
	public class CalculateNfeProductTaxIcmsRequest
	{
		public double IcmsCalculationBasis { get; set; }
		public double IcmsReduction { get; set; }
		public double IcmsAliquot { get; set; }
		public double IcmsDefferedValue { get; set; }
	}

	/// <summary>
	/// Substitution inputs: the ST basis, reduction, aliquot and margin, plus OwedIcmsValue; the
	/// matching response returns the reduced basis and the ST value.
	/// </summary>
	public class CalculateNfeProductTaxIcmsStRequest
	{
		public double SubstitutionIcmsCalculationBasis { get; set; }
		public double SubstitutionIcmsReduction { get; set; }
		public double SubstitutionIcmsAliquot { get; set; }
		public double SubstitutionIcmsMargin { get; set; }
		public double OwedIcmsValue { get; set; }
	}

	public class CalculateNfeProductTaxIcmsCreditRequest
	{
		public double IcmsCalculationBasis { get; set; }
		public double IcmsAliquot { get; set; }
	}

	/// <summary>
	/// Holds three FCP pairs of aliquot and basis: the plain FCP, the one on substitution ICMS and
	/// the withheld substitution one.
	/// </summary>
	public class CalculateNfeProductTaxFcpRequest
	{
		public double FcpAliquot { get; set; }
		public double FcpCalculationBasis { get; set; }
		public double SubstitutionIcmsFcpAliquot { get; set; }
		public double SubstitutionIcmsFcpCalculationBasis { get; set; }
		public double SubstitutionIcmsFcpWithheldAliquot { get; set; }
		public double SubstitutionIcmsFcpWithheldCalculationBasis { get; set; }
	}

	/// <summary>
	/// PIS and COFINS share one layout: an aliquot and basis for the tax and a second pair for its
	/// substitution form.
	/// </summary>
	public class CalculateNfeProductTaxPisRequest
	{
		public double PisAliquot { get; set; }
		public double PisCalculationBasis { get; set; }
		public double SubstitutionPisAliquot { get; set; }
		public double SubstitutionPisCalculationBasis { get; set; }
	}

	public class CalculateNfeProductTaxCofinsRequest
	{
		public double CofinsAliquot { get; set; }
		public double CofinsCalculationBasis { get; set; }
		public double SubstitutionCofinsAliquot { get; set; }
		public double SubstitutionCofinsCalculationBasis { get; set; }
	}

	/// <summary>
	/// Destination-state inputs for the interstate split; the response breaks the total
	/// differential into origin and destination parts, each with a chosen DIFAL value, plus the
	/// destination FCP.
	/// </summary>
	public class CalculateNfeProductTaxInterstateRequest
	{
		public double IcmsCalculationBasisDestinationState { get; set; }
		public double IcmsInternalAliquotDestinationState { get; set; }
		public double IcmsInterstateAliquot { get; set; }
		public double IcmsFcpDestinationState { get; set; }
		public double IcmsFcpCalculationBasisDestinationState { get; set; }
	}

	/// <summary>
	/// Invoice-level totals for the overall invoice value; the discount sits next to the freight,
	/// insurance, ancillary, import, IPI and substitution totals.
	/// </summary>
	public class CalculateTotalNfeRequest
	{
		public double ProductTotalValue { get; set; }
		public double DiscountTotalValue { get; set; }
		public double IcmsExemptedTotalValue { get; set; }
		public double SubstitutionIcmsTotalValue { get; set; }
		public double SubstitutionFcpTotalValue { get; set; }
		public double FreightTotalValue { get; set; }
		public double InsuranceTotalValue { get; set; }
		public double AncillaryExpenseTotalValue { get; set; }
		public double ImportTaxTotalValue { get; set; }
		public double IpiTotalValue { get; set; }
	}

	/// <summary>
	/// Per-product counterpart of the totals request: the gross value with the same kinds of
	/// additions and a discount.
	/// </summary>
	public class CalculateProductTotalNetValueRequest
	{
		public double TotalGrossValue { get; set; }
		public double FreightValue { get; set; }
		public double InsuranceValue { get; set; }
		public double SubstitutionIcmsValue { get; set; }
		public double OtherExpenseValue { get; set; }
		public double ImportTaxValue { get; set; }
		public double IpiValue { get; set; }
		public double DiscountValue { get; set; }
	}

	/// <summary>
	/// Inputs for the ICMS basis of one product: gross value, freight, insurance, ancillary
	/// expenses and discount, with no IPI or substitution fields.
	/// </summary>
	public class CalculateIcmsCalculationBasisRequest
	{
		public double TotalGrossValue { get; set; }
		public double FreightValue { get; set; }
		public double InsuranceValue { get; set; }
		public double AncillaryExpenseValue { get; set; }
		public double DiscountValue { get; set; }
	}

	/// <summary>
	/// The request carries four tax figures, the CST origin code and a total;
	/// CalculateIbptTaxResponse returns a value for each tax plus an overall TaxValue and
	/// TaxPercentage.
	/// </summary>
	public class CalculateIbptTaxRequest
	{
		public double FederalTax { get; set; }
		public double ImportTax { get; set; }
		public double StateTax { get; set; }
		public double MunicipalTax { get; set; }
		public int CstOriginCode { get; set; }
		public double TotalValue { get; set; }
	}

	/// <summary>
	/// Takes computed federal, state and municipal values, with no import value, flags for whether
	/// products or services are present, and the IbptKey string.
	/// </summary>
	public class BuildIbptPhraseRequest
	{
		public bool HasProduct { get; set; }
		public bool HasService { get; set; }
		public double FederalTaxValue { get; set; }
		public double StateTaxValue { get; set; }
		public double MunicipalTaxValue { get; set; }
		public string IbptKey { get; set; }
	}

	public class CalculateIbptTaxResponse
	{
		public double FederalTaxValue { get; set; }
		public double ImportTaxValue { get; set; }
		public double StateTaxValue { get; set; }
		public double MunicipalTaxValue { get; set; }
		public double TaxValue { get; set; }
		public double TaxPercentage { get; set; }
	}

	public class CalculateNfeProductTaxIcmsResponse
	{
		public double ReducedCalculationBasis { get; set; }
		public double IcmsValue { get; set; }
		public double IcmsOperationValue { get; set; }
		public double IcmsDefferedValue { get; set; }
	}

	public class CalculateNfeProductTaxIcmsStResponse
	{
		public double ReducedCalculationBasis { get; set; }
		public double SubstitutionIcmsValue { get; set; }
	}

	public class CalculateNfeProductTaxInterstateResponse
	{
		public double IcmsInterstateTotalDifferentialAliquot { get; set; }
		public double IcmsInterstatePartOfOriginState { get; set; }
		public double IcmsInterstateChosenDifalOriginState { get; set; }
		public double IcmsInterstatePartOfDestinationState { get; set; }
		public double IcmsInterstateChosenDifalDestinationState { get; set; }
		public double IcmsInterstateFcpDestinationState { get; set; }
	}
}
