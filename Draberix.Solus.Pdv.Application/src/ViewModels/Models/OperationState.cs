using System.Collections.Generic;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// What the point of sale is working with, shared by every page: the signed-in account, the
    /// chosen company and point of sale, the operator.
    /// </summary>
    public class OperationState : MvxNotifyPropertyChanged
    {
        private PosCompanyResponse _company;
        private PosPointOfSaleResponse _pos;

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
        public int NfCeContingencySalesCount { get; set; }
    }
}
