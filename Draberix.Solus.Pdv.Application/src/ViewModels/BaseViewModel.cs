using System;
using System.Threading.Tasks;
using Draberix.Solus.Pdv.Application.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// What every page shows over its content: the loading overlay and the error box, whose "yes"
    /// tries the failed call again.
    /// </summary>
    public abstract class BaseViewModel : MvxViewModel
    {
        private bool _isLoading;
        private bool _applicationError;
        private string _title;
        private string _typedMessage;
        private Func<Task> _retry;

        protected BaseViewModel()
        {
            ConfirmMessageBoxCommand = new MvxAsyncCommand(() =>
            {
                ApplicationError = false;
                return _retry?.Invoke() ?? Task.CompletedTask;
            });
            CancelMessageBoxCommand = new MvxCommand(() => ApplicationError = false);
        }

        public IMvxAsyncCommand ConfirmMessageBoxCommand { get; }
        public IMvxCommand CancelMessageBoxCommand { get; }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool ApplicationError
        {
            get => _applicationError;
            set => SetProperty(ref _applicationError, value);
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string TypedMessage
        {
            get => _typedMessage;
            set => SetProperty(ref _typedMessage, value);
        }

        /// <summary>
        /// Runs an API call under the loading overlay; a refusal shows the error box, and its "yes"
        /// runs retry.
        /// </summary>
        protected async Task Run(Func<Task> call, Func<Task> retry)
        {
            IsLoading = true;
            try
            {
                await call();
            }
            catch (ErpApiException exception)
            {
                _retry = retry;
                Title = "Não foi possível falar com o servidor";
                TypedMessage = exception.Message;
                ApplicationError = true;
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
