/*
 * Output describing one product for a point-of-sale client: names of three lengths, barcodes and
 * images, marketing classification ids, unit, type and goal names, Ncm tax rates and a Cest code.
 * Nested holders add one main price, one main fiscal rule, the printers linked to it by order
 * origin, and the composition members with their quantity and total cost.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosProductResponse
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string ShortName { get; set; }
		public string MicroName { get; set; }
		public string AdditionalInfo { get; set; }
		public string MainBarcode { get; set; }
		public string MainImageUrl { get; set; }
		public string MainSmallImageUrl { get; set; }
		public bool IsSplitOnSale { get; set; }
		public bool ApplyServiceCharge { get; set; }
		public Guid MarketingClassificationId { get; set; }
		public string MarketingClassificationName { get; set; }
		public Guid RootMarketingClassificationId { get; set; }
		public string ProductGoalName { get; set; }
		public string ProductUnitName { get; set; }
		public string ProductUnitAcronym { get; set; }
		public bool ProductUnitCanBeFractioned { get; set; }
		public string ProductTypeName { get; set; }
		public bool ProductTypeAllowComposition { get; set; }
		public string NcmCode { get; set; }
		/// <summary>
		/// The four Ncm tax rates are nullable, so a missing rate is null rather than zero.
		/// </summary>
		public double? NcmFederalTax { get; set; }
		public double? NcmImportTax { get; set; }
		public double? NcmMunicipalTax { get; set; }
		public double? NcmStateTax { get; set; }
		public string CestCode { get; set; }
		public PosProductPrice MainPrice { get; set; }
		public PosProductFiscalRule MainFiscalRule { get; set; }
		/// <summary>
		/// Barcodes is a plain string list, separate from MainBarcode.
		/// </summary>
		public IEnumerable<string> Barcodes { get; set; }
		public IEnumerable<PosProductPrinter> Printers { get; set; }
		public IEnumerable<PosProductCompositionMember> CompositionMembers { get; set; }

		/// <summary>
		/// Id is a non-nullable Guid while every price component is nullable, so a price object can
		/// exist with no values set.
		/// </summary>
		public class PosProductPrice
		{
			public Guid Id { get; set; }
			public double? Entry { get; set; }
			public double? ParameterMargin { get; set; }
			public double? Cost { get; set; }
			public double? GrossMargin { get; set; }
			public double? Sell { get; set; }
		}

		/// <summary>
		/// Codes are strings and rates are nullable doubles; the Icms, substitution Icms, Pis,
		/// Cofins and Ipi groups all sit flat on this one object.
		/// </summary>
		public class PosProductFiscalRule
		{
			public Guid Id { get; set; }
			public string FiscalScenarioCstOriginCode { get; set; }
			public string CfopCode { get; set; }
			public string CstIcmsCode { get; set; }
			public string CstIcmsTaxTypeName { get; set; }
			public double? IcmsAliquot { get; set; }
			public double? IcmsReduction { get; set; }
			public int? IcmsDeterminationMethodCode { get; set; }
			public double? IcmsFcp { get; set; }
			public int? IcmsExemptionReasonCode { get; set; }
			public double? IcmsExemptionPercentage { get; set; }
			public double? SubstitutionIcmsAliquot { get; set; }
			public double? SubstitutionIcmsReduction { get; set; }
			public double? SubstitutionIcmsMargin { get; set; }
			public int? SubstitutionIcmsDeterminationMethodCode { get; set; }
			public double? SubstitutionIcmsFcp { get; set; }
			public string CstPisCode { get; set; }
			public string PisOperationNatureCode { get; set; }
			public double? PisAliquot { get; set; }
			public string CstCofinsCode { get; set; }
			public string CofinsOperationNatureCode { get; set; }
			public double? CofinsAliquot { get; set; }
			public string CstIpiCode { get; set; }
			public double? IpiAliquot { get; set; }
		}

		public class PosProductPrinter
		{
			public Guid Id { get; set; }
			public Guid PrinterId { get; set; }
			public string PrinterName { get; set; }
			public string OrderOriginName { get; set; }
		}

		/// <summary>
		/// TotalCost is carried as given; this class does not derive it from Quantity.
		/// </summary>
		public class PosProductCompositionMember
		{
			public Guid Id { get; set; }
			public Guid ProductId { get; set; }
			public string ProductName { get; set; }
			public double Quantity { get; set; }
			public double TotalCost { get; set; }
		}
	}
}
