/*
 * Payment form group with an id, a name and an AllowTef flag.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosPaymentFormGroupResponse
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public bool AllowTef { get; set; }
	}
}
