/*
 * Autocomplete input scoped to a company and an NFe id.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class ProductNfeAutocompleteRequest
    {
        public int CompanyId { get; set; }
        public Guid NfeId { get; set; }
    }
}
