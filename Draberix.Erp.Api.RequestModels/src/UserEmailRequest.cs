/*
 * Wraps a single email address, with no validation attribute applied.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class UserEmailRequest
    {
        public string Email { get; set; }
    }
}
