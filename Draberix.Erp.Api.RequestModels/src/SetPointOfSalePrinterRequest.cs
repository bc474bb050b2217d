/*
 * Sets the printer of a point of sale: IsPrinterInstalled plus a nullable PrinterId, with Id and
 * CompanyId Required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetPointOfSalePrinterRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public int CompanyId { get; set; }
        public bool IsPrinterInstalled { get; set; }
        public Guid? PrinterId { get; set; }
    }
}
