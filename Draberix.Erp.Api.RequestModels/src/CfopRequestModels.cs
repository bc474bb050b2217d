using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// CFOP - Requisição de criação
    /// </summary>
    public class CreateCfopRequest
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
        /// Entrada
        /// </summary>
        [Required]
        public bool IsEntry { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }

    }

    /// <summary>
    /// CFOP - Requisição de edição
    /// </summary>
    public class UpdateCfopRequest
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
        /// Entrada
        /// </summary>
        [Required]
        public bool IsEntry { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }
    }
}
