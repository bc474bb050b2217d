/*
 * Input for creating a CstIpi entry with a name, a code, an optional observation and an active
 * flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCstIpiRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }
        /// <summary>
        /// Null is allowed; only the 800-character limit is checked.
        /// </summary>
        [MaxLength(800)]
        public string Observation { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
