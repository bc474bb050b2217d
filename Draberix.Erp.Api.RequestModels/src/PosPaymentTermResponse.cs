/*
 * Response shape for a point-of-sale payment term and its installments. Each installment carries a
 * number, a due day and a quota.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class PosPaymentTermResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }

        public IEnumerable<PosPaymentTermInstallment> Installments { get; set; }

        public class PosPaymentTermInstallment
        {
            public Guid Id { get; set; }
            public int Number { get; set; }
            public int DueDay { get; set; }
            public double Quota { get; set; }
        }
    }
}
