/*
 * Contract for the provider service that IPaymentTefInjectionService hands out. It mirrors
 * IPaymentTefBaseService with renamed operations such as StartFunction, FinalizeTransaction and
 * GetPinPadInformation. It adds a Command property, a pinpad confirmation call and a query for the
 * count of pending transactions, all reporting through PaymentResult.
 */
using System;
using System.Threading.Tasks;
using Draberix.Payment.Application.Enums;
using Draberix.Payment.Application.Models;

namespace Draberix.Payment.Application.Services
{
    public interface IPaymentTefService
    {
        string TefVersion { get; set; }
        int Command { get; set; }
        bool IsTefServerAvailable { get; set; }
        PinPadConfiguration PinPadConfiguration { get; set; }

        Task<PaymentResult> ConfigureTef();
        Task<PaymentResult> ConsulTaxDocument(string operationOrderCode, DateTime taxDateTime);
        /// <summary>
        /// Unlike StartPayment, this takes an extra additionalParameters string and finishProcess
        /// has no default, so callers must pass both.
        /// </summary>
        Task<PaymentResult> StartFunction(PaymentType paymentType, decimal value, string operationOrderCode, DateTime taxDate, string operatorId, string additionalParameters, bool finishProcess);
        Task<PaymentResult> FinalizeTransaction(bool isCancel, string operationOrderCode, DateTime taxDate);
        Task ReversePayment();
        PaymentTransaction GetCurrentTransaction();
        Task<PaymentResult> GetPinPadInformation();
        Task<PaymentResult> GetPinPadConfirmation(string pinPadMessage);
        /// <summary>
        /// Takes the same order code and tax date pair as ConsulTaxDocument and
        /// FinalizeTransaction.
        /// </summary>
        Task<PaymentResult> GetQuantityOfPendingTransactions(string operationOrderCode, DateTime taxDateTime);
        Task<PaymentResult> GetTefVersion();
        Task<PaymentResult> CheckPinPad();
        Task<PaymentResult> CheckPaymentTefConnection();
        Task<PaymentResult> LoadPinPadTables();
        Task<PaymentResult> ManagementMenuTransactions(string operationOrderCode);
        Task<PaymentResult> ManagementMenuCardTransactions(string operationOrderCode, decimal amountValue);
        Task<PaymentResult> RequestPreviousMenu();
        Task<PaymentResult> RequestPreviousField();
        Task<bool> SendAnswerToQuestion(string answer);
        /// <summary>
        /// The parameter is named message here and pinPadMessage in the base contract.
        /// </summary>
        Task<PaymentResult> WritePinPadMessage(string message);
    }
}
