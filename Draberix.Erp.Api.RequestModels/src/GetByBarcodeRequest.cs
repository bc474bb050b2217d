/*
 * Lookup input for a product by barcode within a company. Barcode must be non-empty.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class GetByBarcodeRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public string Barcode { get; set; }
    }
}
