/*
 * Names three fiscal file kinds for sales, numbered from 1 to 3.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public enum SaleFiscalFilesFileType
    {
        Sat = 1,
        Nfp = 2,
        Nfe = 3
    }
}
