using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A company of the signed-in account, as its row shows it (SimplifiedId - Name).
    /// </summary>
    public class CompanyModelView : PosCompanyResponse
    {
    }
}
