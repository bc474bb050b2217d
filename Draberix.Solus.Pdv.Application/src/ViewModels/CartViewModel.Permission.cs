using System;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using MvvmCross.Commands;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Operations that need a permission the signed-in operator may lack: the operation runs at
    /// once when the operator has it; otherwise OperatorPermission asks for the login of one who
    /// has, and the operation runs for that operator.
    /// </summary>
    public partial class CartViewModel
    {
        private bool _operatorPermissionIsVisible;
        private string _username;
        private string _password;
        private bool _invalidLogin;
        private string _loginFailMessage;
        private Func<PosCollaboratorResponse, bool> _permission;
        private Func<PosCollaboratorResponse, Task> _permittedOperation;

        public bool OperatorPermissionIsVisible
        {
            get => _operatorPermissionIsVisible;
            set => SetProperty(ref _operatorPermissionIsVisible, value);
        }

        public string Username
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public bool InvalidLogin
        {
            get => _invalidLogin;
            set => SetProperty(ref _invalidLogin, value);
        }

        public string LoginFailMessage
        {
            get => _loginFailMessage;
            set => SetProperty(ref _loginFailMessage, value);
        }

        public IMvxAsyncCommand OperatorLoginCommand { get; }
        public IMvxCommand GoBackOperatorCommand { get; }

        /// <summary>
        /// Runs the operation for the signed-in operator when permission holds for it; otherwise
        /// asks, under the title, for an operator for whom it holds.
        /// </summary>
        protected Task WithPermission(string title, Func<PosCollaboratorResponse, bool> permission, Func<PosCollaboratorResponse, Task> operation)
        {
            if (permission(OperationState.Operator))
                return operation(OperationState.Operator);
            _permission = permission;
            _permittedOperation = operation;
            Title = title;
            Username = Password = null;
            InvalidLogin = false;
            OperatorPermissionIsVisible = true;
            return Task.CompletedTask;
        }

        private async Task OperatorLogin()
        {
            var found = _cache.Operators.FirstOrDefault(o => string.Equals(o.OperatorLogin, Username?.Trim(), StringComparison.OrdinalIgnoreCase) && o.OperatorPassword == Password);
            LoginFailMessage = found == null ? "Usuário e/ou senha inválidos" : "Operador sem permissão para esta operação";
            InvalidLogin = found == null || !_permission(found);
            if (InvalidLogin)
                return;
            OperatorPermissionIsVisible = false;
            await _permittedOperation(found);
        }
    }
}
