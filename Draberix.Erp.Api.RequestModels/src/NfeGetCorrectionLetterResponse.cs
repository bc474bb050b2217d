/*
 * One correction letter entry: its item number and correction text.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class NfeGetCorrectionLetterResponse
    {
        public int ItemNumber { get; set; }
        public string CorrectionText { get; set; }
    }
}
