using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A point of sale of the chosen company, as its row shows it (IntCode - Name).
    /// </summary>
    public class PointOfSaleModelView : PosPointOfSaleResponse
    {
        public int IntCode => int.TryParse(Code, out var code) ? code : 0;
    }
}
