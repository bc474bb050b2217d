/*
 * Input for creating a CstTaxType with a name of at most 255 characters and an active flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCstTaxTypeRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
