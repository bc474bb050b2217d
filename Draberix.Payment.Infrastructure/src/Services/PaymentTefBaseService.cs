using System;
using System.Threading.Tasks;
using Draberix.Payment.Application.Enums;
using Draberix.Payment.Application.Models;
using Draberix.Payment.Application.Services;

namespace Draberix.Payment.Infrastructure.Services
{
    /// <summary>
    /// Define serviço base para Pagamento Tef
    /// </summary>
    public class PaymentTefBaseService : IPaymentTefBaseService
    {

        #region Constructor and private fields

        /// <summary>
        /// Pagamento Tef
        /// </summary>
        private IPaymentTefService _paymentTefService = null;

        /// <summary>
        /// Configuração Operacional de Pagamento
        /// </summary>
        private readonly PaymentConfiguration _paymentConfiguration;

        /// <summary>
        /// Injeção de Dependência Tef
        /// </summary>
        private readonly IPaymentTefInjectionService _paymentTefInjectionService;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="paymentConfiguration">Configuração de Pagamento</param>
        /// <param name="paymentTefInjectionService">Injeção de Dependência para pagamento Tef</param>
        public PaymentTefBaseService(PaymentConfiguration paymentConfiguration, IPaymentTefInjectionService paymentTefInjectionService)
        {
            _paymentConfiguration = paymentConfiguration;
            _paymentTefInjectionService = paymentTefInjectionService;
            // The provider is fixed once per instance, so a change to the configuration type needs
            // a new instance to take effect.
            _paymentTefService = _paymentTefInjectionService.ChoosePaymentTef(_paymentConfiguration);

        }
        #endregion

        /// <summary>
        /// Versão do TEF
        /// </summary>
        public string TefVersion { get; set; }

        /// <summary>
        /// Identifica se o servidor TEF está Connectado
        /// </summary>
        public bool IsTefServerAvailable { get; set; }

        /// <summary>
        /// Configuração do Pin Pad
        /// </summary>
        public PinPadConfiguration PinPadConfiguration { get; set; }

        /// <summary>
        /// Checa Servidor Tef
        /// </summary>
        /// <returns>Resultado do pagamento</returns>
        public async Task<PaymentResult> CheckPaymentTefConnection()
        {
            var result = await _paymentTefService.CheckPaymentTefConnection();
            // Copied after the await so the flag reflects the state the check just produced.
            IsTefServerAvailable = _paymentTefService.IsTefServerAvailable;

            return result;
        }

        /// <summary>
        /// Confirma todas as transações
        /// </summary>
        /// <param name="isCancel">Identifica se é cancelamento</param>
        /// <param name="operationOrderCode">Número do Pedido de Venda</param>
        /// <param name="taxDateTime">Data e Hora de Emissão</param>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> ConfirmPayment(bool isCancel, string operationOrderCode, DateTime taxDateTime)
        {
            // Passing isCancel as true undoes the pending transactions instead of confirming them.
            return await _paymentTefService.FinalizeTransaction(isCancel, operationOrderCode, taxDateTime);
        }

        /// <summary>
        /// Consul  Tributário de Documento
        /// </summary>
        /// <param name="operationOrderCode">Número do Pedido de Venda</param>
        /// <param name="taxDateTime">Data e Hora de Emissão</param>
        /// <returns>Resultado do pagamento</returns>
        public async Task<PaymentResult> ConsulTaxDocument(string operationOrderCode, DateTime taxDateTime)
        {
            // Value is zero because this query moves no money; "/0" fills both the operator and
            // the extra parameter, and finishing is requested at once.
            return await _paymentTefService.StartFunction(PaymentType.ConsultFiscalTax, 0, operationOrderCode, taxDateTime, "/0", "/0", true);
        }

        /// <summary>
        /// Retorna a transação atual.
        /// </summary>
        /// <returns>Transação atual</returns>
        public PaymentTransaction GetCurrentTransaction()
        {
            return _paymentTefService.GetCurrentTransaction();
        }

        /// <summary>
        /// Informações do PINPad
        /// </summary>
        /// <returns>Resultado da operação</returns>
        public async Task<PaymentResult> GetPinPadInfo()
        {
            var result = await _paymentTefService.GetPinPadInformation();

            // A code of 1 is the success code here; on any other code the previously cached PIN
            // pad configuration is kept.
            if (result.ReturnMessage.Code == 1)
            {
                // Read from the inner service after the call, since the result object carries only
                // the status.
                this.PinPadConfiguration = this._paymentTefService.PinPadConfiguration;
            }

            return result;
        }

        /// <summary>
        /// Obtem Versão do Tef
        /// </summary>
        /// <returns></returns>
        public async Task<PaymentResult> GetTefVersion()
        {
            var result = await _paymentTefService.GetTefVersion();
            // Same success rule as the PIN pad query: TefVersion only changes when the code is 1,
            // otherwise it keeps its old or null value.
            if (result.ReturnMessage.Code == 1)
            {
               // The provider version is prefixed with a fixed label for display.
               this.TefVersion = "CliSitef Versão " + _paymentTefService.TefVersion;
            }

            return result;
        }

        /// <summary>
        /// Configura Tef
        /// </summary>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> ConfigureTef()
        {
            return await _paymentTefService.ConfigureTef();
        }

        /// <summary>
        /// Checa PinPad 
        /// </summary>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> CheckPinPad()
        {
            return await _paymentTefService.CheckPinPad();
        }

        /// <summary>
        /// Gerencia Tef
        /// </summary>
        /// <param name="operationOrderCode">Número do Pedido da Operação</param>
        /// <param name="amountValue">Valor do Pagamento da Operação</param>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> ManagementMenuCardTransactions(string operationOrderCode, decimal amountValue)
        {
            // The amount is passed through unchanged; no range or sign check is made at this
            // level.
            return await _paymentTefService.ManagementMenuCardTransactions(operationOrderCode, amountValue);
        }
        /// <summary>
        /// Gerencia Tef
        /// </summary>
        /// <param name="operationOrderCode">Número do Pedido da Operação</param>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> ManagementMenuTransactions(string operationOrderCode)
        {
            return await _paymentTefService.ManagementMenuTransactions(operationOrderCode);
        }

        /// <summary>
        /// Carrega Tabela PinPad
        /// </summary>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> LoadPinPadTables()
        {
            return await _paymentTefService.LoadPinPadTables();
        }

        /// <summary>
        /// Solicita campo anterior
        /// </summary>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> RequestPreviousField()
        {
            return await _paymentTefService.RequestPreviousField();
        }

        /// <summary>
        /// Solicita menu anterior
        /// </summary>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> RequestPreviousMenu()
        {
            return await _paymentTefService.RequestPreviousMenu();
        }

        /// <summary>
        /// Estorno de pagamento
        /// </summary>
        /// <returns></returns>
        public async Task ReversePayment()
        {
            // Nothing is returned, so the caller cannot tell whether the reversal succeeded from
            // this method.
            await _paymentTefService.ReversePayment();
        }

        /// <summary>
        /// Envia resposta a pergunta
        /// </summary>
        /// <param name="answer">Resposta</param>
        /// <returns>Identifica se o processo foi bem sucedido</returns>
        public async Task<bool> SendAnswerToQuestion(string answer)
        {
            return await _paymentTefService.SendAnswerToQuestion(answer);
        }

        /// <summary>
        /// Inicia o Pagamento
        /// </summary>
        /// <param name="paymentType">Menu selecionado pelo usuário</param>
        /// <param name="value">Valor</param>
        /// <param name="operationOrderCode">Código do Pedido de Operação</param>
        /// <param name="taxDateTime">Data e Hora de Emissão</param>
        /// <param name="operatorId">Código que identifica a operação</param>
        /// <param name="finishProcess">Finaliza a operação</param>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> StartPayment(PaymentType paymentType, decimal value, string operationOrderCode,
            DateTime taxDateTime, string operatorId, bool finishProcess = false)
        {
            // finishProcess defaults to false so a payment stays open for later confirmation
            // through ConfirmPayment unless the caller asks otherwise.
            return await _paymentTefService.StartFunction(paymentType, value, operationOrderCode, taxDateTime, operatorId, "/0", finishProcess);
        }

        /// <summary>
        /// Escreve Texto no PINPad
        /// </summary>
        /// <param name="pinPadMessage">Mensagem para o PINPad</param>
        /// <returns>Resultado do processo</returns>
        public async Task<PaymentResult> WritePinPadMessage(string pinPadMessage)
        {
            return await _paymentTefService.WritePinPadMessage(pinPadMessage);
        }
    }
}
