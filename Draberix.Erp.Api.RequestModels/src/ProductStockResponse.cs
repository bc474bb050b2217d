using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Consulta de listagem
    /// </summary>
    public class ProductStockResponse : ProductListQueryModel
    {
        /// <summary>
        /// Total em estoque de todas unidades
        /// </summary>
        public double TotalStock { get; set; }
    }
}
