using Draberix.Solus.Pdv.Application.Models;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross;
using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application
{
    /// <summary>
    /// The MvvmCross application: the state and the cache every page shares, and the first page, the
    /// administrator login.
    /// </summary>
    public class PdvApp : MvxApplication
    {
        public override void Initialize()
        {
            Mvx.IoCProvider.RegisterSingleton(new OperationState());
            Mvx.IoCProvider.RegisterSingleton(new PosCache());
            RegisterAppStart<AdministratorLoginViewModel>();
        }
    }
}
