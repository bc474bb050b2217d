/*
 * Carries an Id and a StatusCode, plus an optional AccessKey and an optional SefazResponse string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeIntegrationInfoRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public int StatusCode { get; set; }
        /// <summary>
        /// AccessKey and SefazResponse are nullable and unmarked, so either may be omitted.
        /// </summary>
        public string? AccessKey { get; set; }
        public string? SefazResponse { get; set; }
    }
}
