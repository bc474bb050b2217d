using System;
using System.Collections.Generic;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// The open cashier: how its receipts are sequenced (1 sequencing, 2 POS password, 3 shift
    /// password, 4 table control, 5 none, 6 typed record, 7 alphanumeric), and its sales.
    /// </summary>
    public class CashierOpeningModel
    {
        public Guid Id { get; set; }
        public int ReceiptSequencingTypeID { get; set; }
        public List<PosSaleRequest> Sales { get; } = new List<PosSaleRequest>();
    }
}
