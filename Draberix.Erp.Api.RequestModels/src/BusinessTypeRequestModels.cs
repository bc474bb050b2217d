using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// TipoNegocio - Requisição de criação
    /// </summary>
    public class CreateBusinessTypeRequest
    {
        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }

    }

    /// <summary>
    /// TipoNegocio - Requisição de edição
    /// </summary>
    public class UpdateBusinessTypeRequest
    {
        /// <summary>
        /// Id Único
        /// </summary>
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [Required]
        public bool IsActive { get; set; }
    }
}
