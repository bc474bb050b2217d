/*
 * Holds a token, an email and a new password, none of them validated here.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class UserManagementChangePasswordRequest
    {
        public string Token { get; set; }
        public string Email { get; set; }
        public string NewPassword { get; set; }
    }
}
