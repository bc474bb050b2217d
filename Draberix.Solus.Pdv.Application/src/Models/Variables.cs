namespace Draberix.Solus.Pdv.Application.Models
{
    /// <summary>
    /// The point of sale's working parameters, read where a page is built.
    /// </summary>
    public static class Variables
    {
        public static PosParameters CurrentParameters { get; set; } = new PosParameters();
    }

    public class PosParameters
    {
        /// <summary>
        /// The quantity is typed freely in the page's header before the product.
        /// </summary>
        public bool KCA_CONTROLA_QTD_TIPO_LIVRE { get; set; }
    }
}
