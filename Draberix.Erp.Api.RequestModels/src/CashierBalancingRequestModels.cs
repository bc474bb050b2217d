using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Consulta de caixa - Requisição de criação
    /// </summary>
    public class CreateCashierBalancingRequest
    {
        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Empresa
        /// </summary>
        [Required]
        public int CompanyId { get; set; }

        /// <summary>
        /// Operação de caixa
        /// </summary>
        public Guid? CashierOpeningId { get; set; }

        /// <summary>
        /// Ponto de venda
        /// </summary>
        public Guid? PointOfSaleId { get; set; }

        /// <summary>
        /// PDV Simplificado
        /// </summary>
        [Required]
        public int PdvSimplifiedId { get; set; }

        /// <summary>
        /// Operador
        /// </summary>
        public Guid? OperatorId { get; set; }

        /// <summary>
        /// Data do movimento
        /// </summary>
        [Required]
        public DateTime MovementDate { get; set; }

        /// <summary>
        /// Data de fechamento
        /// </summary>
        [Required]
        public DateTime ClosingDate { get; set; }

        /// <summary>
        /// Total de venda
        /// </summary>
        [Required]
        public double SalesTotalValue { get; set; }

        /// <summary>
        /// Total de ordens de venda
        /// </summary>
        [Required]
        public double OrderTotalValue { get; set; }

        /// <summary>
        /// Valor de abertura em dinheiro
        /// </summary>
        [Required]
        public double CashOpeningValue { get; set; }

        /// <summary>
        /// Soma dos valores de suprimento
        /// </summary>
        [Required]
        public double CashSupplyTotalValue { get; set; }

        /// <summary>
        /// Soma dos valores de sangria
        /// </summary>
        [Required]
        public double CashWithdrawalTotalValue { get; set; }

        /// <summary>
        /// Soma dos valores de recarga de celular
        /// </summary>
        [Required]
        public double CellphoneRechargeTotalValue { get; set; }

    }

    /// <summary>
    /// AdicionarFormaPagamentoConsultaCaixaRequest
    /// </summary>
    public class AddCashierBalancingPaymentFormRequest
    {
        /// <summary>
        /// Código único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Código da forma de pagamento da consulta de caixa
        /// </summary>
        [Required]
        public Guid CashierBalancingPaymentFormId { get; set; }

        /// <summary>
        /// Código da forma de pagamento
        /// </summary>
        [Required]
        public Guid PaymentFormId { get; set; }

        /// <summary>
        /// Valor registrado
        /// </summary>
        [Required]
        public double RegisteredValue { get; set; }

        /// <summary>
        /// Valor informado
        /// </summary>
        [Required]
        public double ReportedValue { get; set; }
    }

    /// <summary>
    /// RemoveCashierBalancingPaymentFormRequest
    /// </summary>
    public class RemoveCashierBalancingPaymentFormRequest
    {
        /// <summary>
        /// Código único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Código da forma de pagamento da consulta de caixa
        /// </summary>
        [Required]
        public Guid CashierBalancingPaymentFormId { get; set; }
    }

    /// <summary>
    /// Consulta de caixa - Requisição de edição
    /// </summary>
    public class UpdateCashierBalancingRequest
    {
        /// <summary>
        /// Código único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Empresa
        /// </summary>
        [Required]
        public int CompanyId { get; set; }

        /// <summary>
        /// Operação de caixa
        /// </summary>
        public Guid? CashierOpeningId { get; set; }

        /// <summary>
        /// Ponto de venda
        /// </summary>
        public Guid? PointOfSaleId { get; set; }

        /// <summary>
        /// PDV Simplificado
        /// </summary>
        [Required]
        public int PdvSimplifiedId { get; set; }

        /// <summary>
        /// Operador
        /// </summary>
        public Guid? OperatorId { get; set; }

        /// <summary>
        /// Data do movimento
        /// </summary>
        [Required]
        public DateTime MovementDate { get; set; }

        /// <summary>
        /// Data de fechamento
        /// </summary>
        [Required]
        public DateTime ClosingDate { get; set; }

        /// <summary>
        /// Total de venda
        /// </summary>
        [Required]
        public double SalesTotalValue { get; set; }

        /// <summary>
        /// Total de ordens de venda
        /// </summary>
        [Required]
        public double OrderTotalValue { get; set; }

        /// <summary>
        /// Valor de abertura em dinheiro
        /// </summary>
        [Required]
        public double CashOpeningValue { get; set; }

        /// <summary>
        /// Soma dos valores de suprimento
        /// </summary>
        [Required]
        public double CashSupplyTotalValue { get; set; }

        /// <summary>
        /// Soma dos valores de sangria
        /// </summary>
        [Required]
        public double CashWithdrawalTotalValue { get; set; }

        /// <summary>
        /// Soma dos valores de recarga de celular
        /// </summary>
        [Required]
        public double CellphoneRechargeTotalValue { get; set; }
    }
}
