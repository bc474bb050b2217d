/*
 * Wraps a single token string, with no validation attribute applied.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class UserManagementTokenRequest
    {
        public string Token { get; set; }
    }
}
