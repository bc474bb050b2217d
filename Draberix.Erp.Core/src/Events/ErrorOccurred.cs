/*
 * Event payload carrying an error message and its stack trace text.
 */
namespace Draberix.Erp.Core.Events
{
    public class ErrorOccurred
    {
        public string ErrorMessage { get; set; }
        public string StackTracke { get; set; }
    }
}
