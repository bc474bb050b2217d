/*
 * Pairs an Id with an AccessKey string, which must not be blank; its length and format are not
 * checked here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeReferencedFiscalDocumentRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string AccessKey { get; set; }
    }
}
