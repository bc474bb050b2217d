/*
 * Input for creating a cost center that belongs to a company.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCostCenterRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// An int is never null, so [Required] also accepts 0.
        /// </summary>
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
