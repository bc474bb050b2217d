/*
 * Holds an email and a password, with no validation attributes applied.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class UserManagementGetAccessTokenRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
