/*
 * Input for updating a cost center by Id, with a name of up to 255 characters.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCostCenterRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// Any int passes [Required], including 0.
        /// </summary>
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
