using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// CEST - Requisição de criação
    /// </summary>
    public class CreateCestRequest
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
        /// Observação
        /// </summary>
        [MaxLength(800)]
        public string Observation { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }

    }

    /// <summary>
    /// CEST - Requisição de edição
    /// </summary>
    public class UpdateCestRequest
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
        /// Código
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }

        /// <summary>
        /// Observação
        /// </summary>
        [MaxLength(800)]
        public string Observation { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }
    }
}
