/*
 * Carries the data of one TEF transaction as settable properties with no logic: approval flag,
 * client and store texts and receipt copies, sequence numbers, amounts, rewards figures and
 * pending details.
 */
using System;

namespace Draberix.Payment.Application.Models
{
    public class PaymentTransaction
    {
        public bool Approved { get; set; }
        public string TextByClient { get; set; }
        public string TextByStore { get; set; }
        public string BillOfSaleClientCopy { get; set; }
        public string BillOfSaleStoreCopy { get; set; }
        public string TefUniqueSequentialNumber { get; set; }
        public string HostUniqueSequentialNumber { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Monetary fields here are decimal, unlike the string OriginalTransactionAmount in
        /// PendingData.
        /// </summary>
        public decimal InformedValue { get; set; }
        public decimal BoardingTax { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal CashWithdrawalAmount { get; set; }
        public string Administrator { get; set; }
        public string Network { get; set; }
        public string PaymentOption { get; set; }
        public string BankCheckAuthentication { get; set; }
        public decimal DiscountFromCieloRewards { get; set; }
        public decimal PaymentAmountCieloRewards { get; set; }
        public string Operator { get; set; }
        public int QuantityOfPendingTransactions { get; set; }
        /// <summary>
        /// No initializer, so Pending stays null until assigned.
        /// </summary>
        public PendingData Pending { get; set; }

        /// <summary>
        /// Nested type in which every field is a string, including the date, time and amount.
        /// </summary>
        public class PendingData
        {
            public string CouponId { get; set; }
            public string PaymentCouponId { get; set; }
            public string TaxDate { get; set; }
            public string TaxTime { get; set; }
            public string OriginalFunction { get; set; }
            public string OriginalTransactionAmount { get; set; }
        }
    }
}
