using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// RamoAtividade - Requisição de criação
    /// </summary>
    public class CreateBusinessLineRequest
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
    /// RamoAtividade - Requisição de edição
    /// </summary>
    public class UpdateBusinessLineRequest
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
