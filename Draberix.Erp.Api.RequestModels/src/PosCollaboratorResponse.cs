/*
 * Response shape for a point-of-sale collaborator: an id and name, a seller PIN, operator login
 * credentials, and boolean Can* flags. The properties have no validation attributes, and every
 * flag defaults to false when it is not set.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class PosCollaboratorResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string SellerPin { get; set; }
        public string OperatorPassword { get; set; }
        public string OperatorLogin { get; set; }

        public bool CanSell { get; set; }
        public bool CanCancelCoupon { get; set; }

        public bool CanOpenCash { get; set; }
        public bool CanCloseCash { get; set; }
        public bool CanWithdraw { get; set; }
        public bool CanSupply { get; set; }

        public bool CanApplyDiscount { get; set; }

        public bool CanTransferOrderCheck { get; set; }
        public bool CanBlockOrderCheck { get; set; }
        public bool CanCancelOrderCheck { get; set; }
        public bool CanCancelOrderCheckItem { get; set; }
    }
}
