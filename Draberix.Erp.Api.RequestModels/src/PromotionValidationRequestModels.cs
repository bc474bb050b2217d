using System;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Request to check a product and price against a promotion offer. It has no validation
    /// attributes, so unset Guid fields arrive as Guid.Empty and OfferTypeCode arrives as 0. Only
    /// PromotionOfferId can be null.
    /// </summary>
    public class PromotionProductValidationRequest
    {
        /// <summary>
        /// Código da promoção
        /// </summary>
        public Guid PromotionId { get; set; }
        /// <summary>
        /// Código da oferta da promoção atual
        /// </summary>
        public Guid? PromotionOfferId { get; set; }

        /// <summary>
        /// Código do Produto
        /// </summary>
        public Guid ProductId { get; set; }
        /// <summary>
        /// Código do Preço
        /// </summary>
        public Guid ProductPriceId { get; set; }
        /// <summary>
        /// Código do tipo de oferta
        /// </summary>
        public int OfferTypeCode { get; set; }
    }
    /// <summary>
    /// Promoção - Requisição de validação de periodo de atualização
    /// </summary>
    public class PromotionUpdateDateRangeValidationRequest
    {
        /// <summary>
        /// Código da promoção
        /// </summary>
        public Guid PromotionId { get; set; }
        /// <summary>
        /// Data inicial
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Data final
        /// </summary>
        public DateTime EndDate { get; set; }

    }
    /// <summary>
    /// Requisição para obter o preço de venda de um produto em uma tabela de preço específica e se aplicável verifica se tem promoção ativa
    /// </summary>
    public class PromotionPriceValidateRequest
    {
        /// <summary>
        /// Código da empresa
        /// </summary>
        public int? CompanyId { get; set; }
        /// <summary>
        /// Código do Produto
        /// </summary>
        public Guid ProductId { get; set; }
        /// <summary>
        /// Código da tabela de preço
        /// </summary>
        public Guid? PriceTableId { get; set; }
    }
    /// <summary>
    /// Resposta da requisição para obter o preço de venda de um produto em uma tabela de preço específica e se aplicável verifica se tem promoção ativa
    /// </summary>
    public class PromotionPriceValidateResponse
    {
        /// <summary>
        /// Indica se tem promoção
        /// </summary>
        public bool HasPromotion { get; set; }
        /// <summary>
        /// Indica se tem preço customizado
        /// </summary>
        public bool HasCustomPrice { get; set; }
    }
}
