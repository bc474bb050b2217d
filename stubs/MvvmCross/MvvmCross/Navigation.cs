// Stand-in for MvvmCross (not served by any registry): navigation between view models.
using System;
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task Navigate<TViewModel>() where TViewModel : IMvxViewModel;
        Task<bool> ChangePresentation(MvxPresentationHint hint);
    }

    public interface IMvxNavigationCache
    {
    }

    /// <summary>
    /// What shows a view model on screen; the Forms presenter implements it.
    /// </summary>
    public interface IMvxViewPresenter
    {
        Task Show(IMvxViewModel viewModel);
        Task<bool> ChangePresentation(MvxPresentationHint hint);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxViewModelLoader _loader;

        public MvxNavigationService(IMvxNavigationCache navigationCache, IMvxViewModelLoader viewModelLoader)
        {
            _loader = viewModelLoader;
        }

        public Task Navigate<TViewModel>() where TViewModel : IMvxViewModel
        {
            var viewModel = _loader.LoadViewModel(typeof(TViewModel));
            return Mvx.IoCProvider.Resolve<IMvxViewPresenter>().Show(viewModel);
        }

        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Mvx.IoCProvider.Resolve<IMvxViewPresenter>().ChangePresentation(hint);
    }
}
