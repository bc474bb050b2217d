using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// BancoOperacao - Requisição de criação
    /// </summary>
    public class CreateBankRequest
    {
        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// Código
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }

    }

    /// <summary>
    /// BancoOperacao - Requisição de edição
    /// </summary>
    public class UpdateBankRequest
    {
        /// <summary>
        /// Id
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
        /// Código
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }
    }
}
