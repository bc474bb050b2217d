/*
 * Names a company and an optional limit date for validating a data sync.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateDataSyncValidationRequest
    {
        public int CompanyId { get; set; }
        public DateTime? LimitDate { get; set; }
    }
}
