using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Colaborador - Requisição de criação
    /// </summary>
    public class CreateCollaboratorRequest
    {
        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// Número do vendedor
        /// </summary>
        public string SellerPin { get; set; }
        /// <summary>
        /// Senha do operador
        /// </summary>
        public string OperatorPassword { get; set; }
        /// <summary>
        /// Código do operador
        /// </summary>
        public string OperatorLogin { get; set; }
        /// <summary>
        /// Indica se pode realizar vendas
        /// </summary>
        [Required]
        public bool CanSell { get; set; }
        /// <summary>
        /// Indica se pode cancelar cupons
        /// </summary>
        [Required]
        public bool CanCancelCoupon { get; set; }
        /// <summary>
        /// Indica se pode abrir o caixa
        /// </summary>
        [Required]
        public bool CanOpenCash { get; set; }
        /// <summary>
        /// Indica se pode fehcar o caixa
        /// </summary>
        [Required]
        public bool CanCloseCash { get; set; }
        /// <summary>
        /// Indica se pode realizar sangria
        /// </summary>
        [Required]
        public bool CanWithdraw { get; set; }
        /// <summary>
        /// Indica se pode realizar suprimento
        /// </summary>
        [Required]
        public bool CanSupply { get; set; }
        /// <summary>
        /// Indica se pode aplicar descontos
        /// </summary>
        [Required]
        public bool CanApplyDiscount { get; set; }
        /// <summary>
        /// Indica se pode transferir ordem de venda
        /// </summary>
        [Required]
        public bool CanTransferOrderCheck { get; set; }
        /// <summary>
        /// Indica se pode bloquear ordem de venda
        /// </summary>
        [Required]
        public bool CanBlockOrderCheck { get; set; }
        /// <summary>
        /// Indica se pode cancelar ordem de venda
        /// </summary>
        [Required]
        public bool CanCancelOrderCheck { get; set; }
        /// <summary>
        /// Indica se pode cancelar item da ordem
        /// </summary>
        [Required]
        public bool CanCancelOrderCheckItem { get; set; }

        /// <summary>
        /// Código da empresa
        /// </summary>
        [Required]
        public int CompanyId { get; set; }
        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }

    }

    /// <summary>
    /// Colaborador - Requisição de edição
    /// </summary>
    public class UpdateCollaboratorRequest
    {
        /// <summary>
        /// Id único
        /// </summary>
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// Número do vendedor
        /// </summary>
        public string SellerPin { get; set; }
        /// <summary>
        /// Senha do operador
        /// </summary>
        public string OperatorPassword { get; set; }
        /// <summary>
        /// Código do operador
        /// </summary>
        public string OperatorLogin { get; set; }
        /// <summary>
        /// Indica se pode realizar vendas
        /// </summary>
        [Required]
        public bool CanSell { get; set; }
        /// <summary>
        /// Indica se pode cancelar cupons
        /// </summary>
        [Required]
        public bool CanCancelCoupon { get; set; }
        /// <summary>
        /// Indica se pode abrir o caixa
        /// </summary>
        [Required]
        public bool CanOpenCash { get; set; }
        /// <summary>
        /// Indica se pode fehcar o caixa
        /// </summary>
        [Required]
        public bool CanCloseCash { get; set; }
        /// <summary>
        /// Indica se pode realizar sangria
        /// </summary>
        [Required]
        public bool CanWithdraw { get; set; }
        /// <summary>
        /// Indica se pode realizar suprimento
        /// </summary>
        [Required]
        public bool CanSupply { get; set; }
        /// <summary>
        /// Indica se pode aplicar descontos
        /// </summary>
        [Required]
        public bool CanApplyDiscount { get; set; }
        /// <summary>
        /// Indica se pode transferir ordem de venda
        /// </summary>
        [Required]
        public bool CanTransferOrderCheck { get; set; }
        /// <summary>
        /// Indica se pode bloquear ordem de venda
        /// </summary>
        [Required]
        public bool CanBlockOrderCheck { get; set; }
        /// <summary>
        /// Indica se pode cancelar ordem de venda
        /// </summary>
        [Required]
        public bool CanCancelOrderCheck { get; set; }
        /// <summary>
        /// Indica se pode cancelar item da ordem
        /// </summary>
        [Required]
        public bool CanCancelOrderCheckItem { get; set; }

        /// <summary>
        /// Código da empresa
        /// </summary>
        [Required]
        public int CompanyId { get; set; }
        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }
    }
}
