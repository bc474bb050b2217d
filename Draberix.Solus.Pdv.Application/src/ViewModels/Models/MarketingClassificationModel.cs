using System;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A marketing classification as its button in the product area shows it.
    /// </summary>
    public class MarketingClassificationModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public PosMarketingClassificationResponse Classification { get; set; }
    }
}
