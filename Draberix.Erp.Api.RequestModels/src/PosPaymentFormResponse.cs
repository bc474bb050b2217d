/*
 * Response shape for a point-of-sale payment form, with the groups and terms attached to it as
 * nested lists. Each nested entry has its own Id plus the id and name of the group or term it
 * refers to.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class PosPaymentFormResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }

        public IEnumerable<PosPaymentFormGroup> Groups { get; set; }
        public IEnumerable<PosPaymentFormTerm> Terms { get; set; }

        /// <summary>
        /// Id identifies this link entry, while PaymentFormGroupId identifies the group it points
        /// to.
        /// </summary>
        public class PosPaymentFormGroup
        {
            public Guid Id { get; set; }
            public Guid PaymentFormGroupId { get; set; }
            public string PaymentFormGroupName { get; set; }
        }

        public class PosPaymentFormTerm
        {
            public Guid Id { get; set; }
            public Guid PaymentTermId { get; set; }
            public string PaymentTermName { get; set; }
        }
    }
}
