/*
 * Holds the input for recording one stock movement: which product, how much, the movement kind and
 * category, the stock location, the company, an optional note of up to 800 characters and whether
 * it was entered by hand.
 */
using Draberix.Erp.Api.QueryModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateStockMovementRequest
    {
        [Required]
        public Guid ProductId { get; set; }
        [Required]
        public double Quantity { get; set; }
        [Required]
        public StockMovementType MovementType { get; set; }
        [Required]
        public Guid StockMovementCategoryId { get; set; }        
        [Required]
        public Guid StockLocationId { get; set; }
        [MaxLength(800)]
        public string Observation { get; set; }
        [Required]
        public bool IsManual { get; set; }
        [Required]
        public int CompanyId { get; set; }
    }
    /// <summary>
    /// Members are numbered from 1, so an unset value of 0 matches none of them.
    /// </summary>
    public enum StockMovementType
    {
        Entry = 1,
        Out = 2,
        Definition = 3
    }
}
