/*
 * Returns an access token together with an integer ExpiresIn value.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class UserManagementGetAccessTokenResponse
    {
        public string AccessToken { get; set; }
        public int ExpiresIn { get; set; }
    }
}
