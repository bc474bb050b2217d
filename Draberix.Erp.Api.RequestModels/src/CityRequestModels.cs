using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Cidade - Requisição de criação
    /// </summary>
    public class CreateCityRequest
    {
        /// <summary>
        /// Uf
        /// </summary>
        [Required]
        public Guid StateId { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [Required]
        public string Code { get; set; }

        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// When the field is omitted from the request body, a non-nullable bool reads as false, so
        /// the new city is created inactive. [Required] on a bool, as in the edit request, never
        /// fails for the same reason.
        /// </summary>
        public bool IsActive { set; get; }

    }

    /// <summary>
    /// Cidade - Requisição de edição
    /// </summary>
    public class UpdateCityRequest
    {
        /// <summary>
        /// Id
        /// </summary>
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Uf
        /// </summary>
        [Required]
        public Guid StateId { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [Required]
        public string Code { get; set; }

        /// <summary>
        /// Nome
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// IsActive
        /// </summary>
        [Required]
        public bool IsActive { set; get; }
    }
}
