using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// TipoEndereco - Requisição de criação
    /// </summary>
    public class CreateAddressTypeRequest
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
    /// TipoEndereco - Requisição de edição
    /// </summary>
    public class UpdateAddressTypeRequest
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
