namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The start screen shown while the app starts: loading until the first page replaces it,
    /// and the reason when the point of sale can't be used.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        private bool _posIsNotLinkedOrLoginError;
        private string _msgErrorPos;

        public MainViewModel()
        {
            IsLoading = true;
        }

        public bool PosIsNotLinkedOrLoginError
        {
            get => _posIsNotLinkedOrLoginError;
            set => SetProperty(ref _posIsNotLinkedOrLoginError, value);
        }

        public string MsgErrorPos
        {
            get => _msgErrorPos;
            set => SetProperty(ref _msgErrorPos, value);
        }
    }
}
