/*
 * Holds one Nfe document as a single read-model record. It has header fields for series, number,
 * dates, operation type, status and justifications, and embedded issuer, recipient and
 * shipping-company parties. It also has optional pickup and delivery addresses, product lines with
 * their per-line tax breakdown, payment forms with installments, one correction letter and a
 * totals block. Nothing in these classes computes a value; every amount, total and copied name is
 * stored as written, so the writer of the model must keep related fields consistent.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;
    using System.Collections.Generic;
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;

    /// <summary>
    /// Applies to the outer class only; the nested classes below carry no attribute of their own.
    /// </summary>
    [BsonIgnoreExtraElements]
    public class NfeQueryModel : IQueryModel
    {
        #region Additional Classes

        /// <summary>
        /// Party that issues the document; both Cnpj and Cpf are present, and nothing here requires
        /// one or excludes the other.
        /// </summary>
        public class IssuerInfo
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public string Cnpj { get; set; }
            public string Cpf { get; set; }
            public string StateRegistration { get; set; }
            public string SuframaRegistration { get; set; }
            public string MunicipalRegistration { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            /// <summary>
            /// Resolves to the nested Address class of NfeQueryModel, which is shared with the
            /// recipient, shipping company, pickup place and delivery place.
            /// </summary>
            public Address Address { get; set; }
        }

        /// <summary>
        /// Same shape as IssuerInfo plus IeIndicator, an int code whose values are not defined
        /// here.
        /// </summary>
        public class RecipientInfo
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public string Cnpj { get; set; }
            public string Cpf { get; set; }
            public int IeIndicator { get; set; }
            public string StateRegistration { get; set; }
            public string SuframaRegistration { get; set; }
            public string MunicipalRegistration { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public Address Address { get; set; }
        }

        /// <summary>
        /// Holds only an access key; the record can point to at most one referenced document,
        /// because the property that uses this class is not a list.
        /// </summary>
        public class NfeReferencedFiscalDocumentInfo
        {
            public Guid Id { get; set; }
            public string AccessKey { get; set; }
        }

        public class ShippingCompanyInfo
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public string Cnpj { get; set; }
            public string Cpf { get; set; }
            public string StateRegistration { get; set; }
            public string SuframaRegistration { get; set; }
            public string MunicipalRegistration { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public Address Address { get; set; }
        }

        /// <summary>
        /// Every place in the document uses this one shape. AddressTypeId is nullable, but CityId,
        /// StateId and CountryId are not, so a stored address always holds those three ids. The
        /// matching codes, acronym and names are copies kept beside them.
        /// </summary>
        public class Address
        {
            public Guid Id { get; set; }
            public Guid? AddressTypeId { get; set; }
            public string AddressTypeName { get; set; }
            public string AddressLine1 { get; set; }
            public string AddressLine2 { get; set; }
            public string AddressNumber { get; set; }
            public string Neighborhood { get; set; }
            public string CountryCode { get; set; }
            public Guid CityId { get; set; }
            public string CityCode { get; set; }
            public string CityName { get; set; }
            public Guid StateId { get; set; }
            public string StateCode { get; set; }
            public string StateAcronym { get; set; }
            public string StateName { get; set; }
            public Guid CountryId { get; set; }
            public string CountryName { get; set; }
            public string ZipCode { get; set; }
        }

        /// <summary>
        /// One line of the document, numbered by ItemNumber. Reference data such as Ncm, Cest, Cfop
        /// and the Cst entries appear as a nullable Guid id plus copied code and name strings, so a
        /// line can carry a code without an id. Tax amounts are nullable doubles, so null means the
        /// value was not filled in, which differs from zero.
        /// </summary>
        public class NfeProduct
        {
            public Guid Id { get; set; }
            public Guid ProductId { get; set; }
            public int ItemNumber { get; set; }
            public string ProductBarcode { get; set; }
            public string ProductName { get; set; }
            public string ProductUnitAcronym { get; set; }
            public Guid? NcmId { get; set; }
            public string NcmCode { get; set; }
            public string NcmName { get; set; }
            public Guid? CestId { get; set; }
            public string CestCode { get; set; }
            public string CestName { get; set; }
            /// <summary>
            /// Amounts are double, so arithmetic on them is binary floating point: 0.1 + 0.2 yields
            /// 0.30000000000000004, and equality checks between a recomputed sum and a stored value
            /// can fail on the last digit.
            /// </summary>
            public double Quantity { get; set; }
            public double DiscountValue { get; set; }
            public double FreightValue { get; set; }
            public double InsuranceValue { get; set; }
            /// <summary>
            /// Value, NetTotalValue and TotalValue are all stored; none is computed from Quantity
            /// or from the others in this class.
            /// </summary>
            public double Value { get; set; }
            public double NetTotalValue { get; set; }
            public double TotalValue { get; set; }
            public double AncillaryExpenseValue { get; set; }
            public bool IsRelevantScale { get; set; }
            public string ManufacturerCnpj { get; set; }
            public string RecipientCode { get; set; }
            public string Nve { get; set; }
            public string ExTipi { get; set; }
            public Guid? CfopId { get; set; }
            public string CfopCode { get; set; }
            public string CfopName { get; set; }
            public string FiscalBenefitCode { get; set; }
            public Guid? CstIcmsId { get; set; }
            public string CstIcmsCode { get; set; }
            public Guid? CstOriginId { get; set; }
            public string CstOriginCode { get; set; }
            public Guid? IcmsDeterminationMethodId { get; set; }
            public string IcmsDeterminationMethodCode { get; set; }
            /// <summary>
            /// The Icms fields come in groups of calculation basis, reduction, aliquot and value.
            /// The Substitution, Withheld and Effective groups below repeat that pattern, and
            /// nothing in this class links one group to another.
            /// </summary>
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
            public string IcmsExemptionReasonCode { get; set; }
            public double? IcmsExemptionValue { get; set; }
            public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }
            public string SubstitutionIcmsDeterminationMethodCode { get; set; }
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
            /// <summary>
            /// These four flags sit beside both the AliquotPercent and the AliquotValue fields of
            /// Pis and Cofins; the class does not enforce which pair is filled when a flag is set.
            /// </summary>
            public bool IsCalculationByPisValue { get; set; }
            public bool IsCalculationBySubstitutionPisValue { get; set; }
            public bool IsCalculationByCofinsValue { get; set; }
            public bool IsCalculationBySubstitutionCofinsValue { get; set; }
            public Guid? CstPisId { get; set; }
            public string CstPisCode { get; set; }
            public double? PisValue { get; set; }
            public double? SubstitutionPisValue { get; set; }
            public double? PisCalculationBasis { get; set; }
            public double? SubstitutionPisCalculationBasis { get; set; }
            public double? PisAliquotPercent { get; set; }
            public double? SubstitutionPisAliquotPercent { get; set; }
            public double? PisAliquotValue { get; set; }
            public double? SubstitutionPisAliquotValue { get; set; }
            public double? PisQuantity { get; set; }
            public double? SubstitutionPisQuantity { get; set; }
            public Guid? CstCofinsId { get; set; }
            public string CstCofinsCode { get; set; }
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
            /// Aliquot and tax-value pairs for the federal, state, municipal and import levels,
            /// with TaxValue stored separately rather than summed here.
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
            /// Destination-state and interstate fields. The origin and destination parts and the
            /// chosen Difal values are each stored separately, and none is derived from another in
            /// this class.
            /// </summary>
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
        }

        /// <summary>
        /// A payment form for the document. It holds the form and the term as ids plus copied
        /// names, an amount, and an installment list. Nothing here checks that the installments add
        /// up to Value; for example, Value 100 with installments of 40 and 50 is accepted as is.
        /// </summary>
        public class NfePaymentForm
        {
            public Guid Id { get; set; }
            public Guid PaymentFormId { get; set; }
            public string PaymentFormName { get; set; }
            public Guid PaymentTermId { get; set; }
            public string PaymentTermName { get; set; }
            public double Value { get; set; }
            public IEnumerable<NfePaymentFormInstallment> Installments { get; set; }
        }

        /// <summary>
        /// Nothing here checks Number values for duplicates or gaps, or DueDay for any range.
        /// </summary>
        public class NfePaymentFormInstallment
        {
            public Guid Id { get; set; }
            public int DueDay { get; set; }
            public int Number { get; set; }
            public double Value { get; set; }
        }

        /// <summary>
        /// The model holds one of these, not a list, so only one correction letter can be kept per
        /// record.
        /// </summary>
        public class NfeCorrectionLetter
        {
            public Guid Id { get; set; }
            public int ItemNumber { get; set; }
            public string CorrectionText { get; set; }
            public DateTime ProcessingDate { get; set; }
        }

        /// <summary>
        /// Document-level totals stored as non-nullable doubles, unlike the nullable per-line tax
        /// values. None is summed from Products here, so they can drift from the lines if only one
        /// side is updated.
        /// </summary>
        public class NfeTotal
        {
            public Guid Id { get; set; }
            public double IcmsTotalCalculationBasis { get; set; }
            public double IcmsTotalValue { get; set; }
            public double SubstitutionIcmsTotalCalculationBasis { get; set; }
            public double SubstitutionIcmsTotalValue { get; set; }
            public double IcmsExemptedTotalValue { get; set; }
            public double FcpTotalValue { get; set; }
            public double SubstitutionFcpTotalValue { get; set; }
            public double SubstitutionFcpWithheldTotalValue { get; set; }
            public double ProductTotalValue { get; set; }
            public double FreightTotalValue { get; set; }
            public double InsuranceTotalValue { get; set; }
            public double DiscountTotalValue { get; set; }
            public double ImportTaxTotalValue { get; set; }
            public double IpiTotalValue { get; set; }
            public double PisTotalValue { get; set; }
            public double CofinsTotalValue { get; set; }
            public double AncillaryExpenseTotalValue { get; set; }
            public double NfeTotalValue { get; set; }
            public double TaxTotalValue { get; set; }
        }
        #endregion

        #region IQueryModel Members

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        #endregion
        /// <summary>
        /// The name fields beside their ids and codes (series, operation type, detail, freight
        /// mode, status) are copies, and nothing in this class keeps them in step.
        /// </summary>
        public string FiscalDocumentSeriesName { get; set; }
        public string FiscalOperationTypeName { get; set; }
        public string FiscalOperationTypeDetailName { get; set; }
        public string FreightModeName { get; set; }
        public string StatusName { get; set; }
        /// <summary>
        /// A nullable Guid kept apart from the string IntegrationId above; the two are separate
        /// fields.
        /// </summary>
        public Guid? NfeIntegrationId { get; set; }
        public string AccessKey { get; set; }
        public int StatusCode { get; set; }
        /// <summary>
        /// Stored as one string beside StatusCode and StatusName.
        /// </summary>
        public string SefazResponse { get; set; }
        public Guid FiscalDocumentSeriesId { get; set; }
        /// <summary>
        /// An int series value, held apart from the series id on the next line and the series name
        /// above.
        /// </summary>
        public int FiscalDocumentSeries { get; set; }
        public int FiscalDocumentNumber { get; set; }
        public Guid FiscalOperationTypeId { get; set; }
        public Guid FiscalOperationTypeDetailId { get; set; }
        public DateTime EmissionDate { get; set; }
        /// <summary>
        /// Nullable, unlike EmissionDate, so a document can be stored without an entry or exit
        /// date.
        /// </summary>
        public DateTime? EntryExitDate { get; set; }
        public int ConsumerPresenceCode { get; set; }
        public string ConsumerPresenceName { get; set; }
        public string ContingencyJustification { get; set; }
        public bool IsFinalConsumer { get; set; }
        public bool IsEntry { get; set; }
        public bool IsComplementaryNfe { get; set; }
        public bool IsDevolutionNfe { get; set; }
        /// <summary>
        /// These flags are not tied to PickupPlace and DeliveryPlace: a flag can be false with an
        /// address set, or true with none.
        /// </summary>
        public bool HasDifferentPickupPlace { get; set; }
        public bool HasDifferentDeliveryPlace { get; set; }
        public int FreightModeCode { get; set; }
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// Both justifications are plain strings beside ContingencyJustification; nothing here ties
        /// them to StatusCode.
        /// </summary>
        public string CancelationJustification { get; set; }
        public string InvalidationJustification { get; set; }

        /// <summary>
        /// RecipientName and NfeTotalValue repeat Recipient.Name and Total.NfeTotalValue at the top
        /// level. They are separate stored values, and NfeTotalValue here is nullable while the one
        /// in NfeTotal is not.
        /// </summary>
        public string RecipientName { get; set; }
        public double? NfeTotalValue { get; set; }

        public IssuerInfo Issuer { get; set; }
        public RecipientInfo Recipient { get; set; }
        public NfeReferencedFiscalDocumentInfo NfeReferencedFiscalDocument { get; set; }
        public ShippingCompanyInfo ShippingCompany { get; set; }
        public Address PickupPlace { get; set; }
        public Address DeliveryPlace { get; set; }
        public NfeCorrectionLetter CorrectionLetter { get; set; }
        /// <summary>
        /// Each NfeProduct carries its own ItemNumber, and the order of this sequence is not tied
        /// to it here.
        /// </summary>
        public IEnumerable<NfeProduct> Products { get; set; }
        public IEnumerable<NfePaymentForm> PaymentForms { get; set; }
        public NfeTotal Total { get; set; }
    }
}
