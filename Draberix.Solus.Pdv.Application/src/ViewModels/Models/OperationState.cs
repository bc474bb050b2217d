using System.Collections.Generic;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// What the point of sale is working with, shared by every page: the signed-in account, the
    /// chosen company and point of sale, the operator, the open cashier and the pending sales.
    /// </summary>
    public class OperationState : MvxNotifyPropertyChanged
    {
        private PosCompanyResponse _company;
        private PosPointOfSaleResponse _pos;
        private int _nfCeContingencySalesCount;

        public string AdministratorEmail { get; set; }

        public PosCompanyResponse Company
        {
            get => _company;
            set => SetProperty(ref _company, value);
        }

        public PosPointOfSaleResponse Pos
        {
            get => _pos;
            set => SetProperty(ref _pos, value);
        }

        /// <summary>
        /// The operator signed in at the point of sale.
        /// </summary>
        public PosCollaboratorResponse Operator { get; set; }

        public OperationStateStatus Status { get; set; }
        public OrderCheckModel CurrentOrderCheck { get; set; }
        public List<TaxaServicoOrderViewModel> ServiceCharges { get; set; }

        /// <summary>
        /// How many sales are pending.
        /// </summary>
        public int NfCeContingencySalesCount
        {
            get => _nfCeContingencySalesCount;
            set => SetProperty(ref _nfCeContingencySalesCount, value);
        }

        /// <summary>
        /// The sales kept while the ERP API could not be reached, to be sent again.
        /// </summary>
        public List<PosSaleRequest> PendingSales { get; } = new List<PosSaleRequest>();

        /// <summary>
        /// The cashier open at the point of sale, or null.
        /// </summary>
        public CashierOpeningModel CashierOpening { get; set; }
    }
}
