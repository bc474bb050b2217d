/*
 * Carries a reference id and an authorization id as plain strings, unvalidated.
 */
namespace Draberix.Erp.Api.RequestModels
{
	public class PicPayRequest
	{
		public string referenceId { get; set; }
		public string authorizationId { get; set; }
	}
}
