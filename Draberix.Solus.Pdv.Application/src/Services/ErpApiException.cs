using System;

namespace Draberix.Solus.Pdv.Application.Services
{
    /// <summary>
    /// The ERP API refused a request or could not be reached; Message is the text to show.
    /// </summary>
    public class ErpApiException : Exception
    {
        public ErpApiException(string message) : base(message)
        {
        }
    }
}
