using System;

namespace Draberix.Solus.Pdv.Application.Services
{
    /// <summary>
    /// The ERP API refused a request or could not be reached; Message is the text to show.
    /// </summary>
    public class ErpApiException : Exception
    {
        public ErpApiException(string message, bool isUnreachable = false) : base(message)
        {
            IsUnreachable = isUnreachable;
        }

        /// <summary>
        /// True when the API could not be reached at all, false when it answered with a refusal.
        /// </summary>
        public bool IsUnreachable { get; }
    }
}
