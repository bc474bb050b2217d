/*
 * Contract for a TEF payment service: configure it, start, confirm or reverse payments, query the
 * pinpad and server, and drive interactive menus by sending answers or stepping back. Most
 * operations return a PaymentResult carrying the status code, but ReversePayment returns a plain
 * Task, SendAnswerToQuestion a bool, and GetCurrentTransaction a PaymentTransaction synchronously.
 */
using System;
using System.Threading.Tasks;
using Draberix.Payment.Application.Enums;
using Draberix.Payment.Application.Models;

namespace Draberix.Payment.Application.Services
{
    public interface IPaymentTefBaseService
    {
        string TefVersion { get; set; }
        bool IsTefServerAvailable { get; set; }
        PinPadConfiguration PinPadConfiguration { get; set; }

        Task<PaymentResult> ConfigureTef();
        Task<PaymentResult> ConsulTaxDocument(string operationOrderCode, DateTime taxDateTime);
        /// <summary>
        /// finishProcess defaults to false, and there is no additional-parameters string, unlike
        /// IPaymentTefService.StartFunction.
        /// </summary>
        Task<PaymentResult> StartPayment(PaymentType paymentType, decimal value, string operationOrderCode, DateTime taxDateTime, string operatorId, bool finishProcess = false);
        Task<PaymentResult> ConfirmPayment(bool isCancel, string operationOrderCode, DateTime taxDateTime);
        Task ReversePayment();
        PaymentTransaction GetCurrentTransaction();
        Task<PaymentResult> GetPinPadInfo();
        Task<PaymentResult> GetTefVersion();
        Task<PaymentResult> CheckPinPad();
        Task<PaymentResult> CheckPaymentTefConnection();
        Task<PaymentResult> LoadPinPadTables();
        Task<PaymentResult> ManagementMenuTransactions(string operationOrderCode);
        Task<PaymentResult> ManagementMenuCardTransactions(string operationOrderCode, decimal amountValue);
        Task<PaymentResult> RequestPreviousMenu();
        Task<PaymentResult> RequestPreviousField();
        Task<bool> SendAnswerToQuestion(string answer);
        Task<PaymentResult> WritePinPadMessage(string pinPadMessage);
    }
}
