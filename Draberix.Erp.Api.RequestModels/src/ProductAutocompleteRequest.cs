/*
 * Autocomplete input scoped to a company. CurrentProductId is optional.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class ProductAutocompleteRequest
    {
        public int CompanyId { get; set; }

        public Guid? CurrentProductId { get; set; }
    }
}
