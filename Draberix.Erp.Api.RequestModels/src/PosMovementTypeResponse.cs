/*
 * Response shape for a point-of-sale movement type: an id, a code and a name.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class PosMovementTypeResponse
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
