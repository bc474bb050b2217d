/*
 * Carries only an Id; unlike RemoveNfePaymentFormRequest it names no NfePaymentFormId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfeAllPaymentFormsRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
