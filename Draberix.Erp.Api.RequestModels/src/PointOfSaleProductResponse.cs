using Draberix.Erp.Api.QueryModels;
using System.Reflection;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Point-of-sale view of a product: a copy of the base product data plus tax values, main tax
    /// group and main price.
    /// </summary>
    public class PointOfSaleProductResponse : ProductQueryModel
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public PointOfSaleProductResponse(ProductQueryModel product)
        {
            // Uses the runtime type of the argument, so if a subclass instance is passed, its
            // extra public properties are also tried. A null argument throws
            // NullReferenceException here.
            foreach (PropertyInfo propertyFrom in product.GetType().GetProperties())
            {
                // Matches by property name only, not by declared type. A name declared more than
                // once in the hierarchy makes GetProperty throw AmbiguousMatchException.
                PropertyInfo propertyTo = this.GetType().GetProperty(propertyFrom.Name);
                // Source properties with no same-named property on this type are skipped.
                if (propertyTo != null)
                {
                    // Reference values are assigned, not cloned, so lists and nested objects are
                    // shared with the source. SetValue throws if the target has no setter or if
                    // the value type does not fit the target.
                    propertyTo.SetValue(this, propertyFrom.GetValue(product));
                }
            }

        }

        /// <summary>
        /// Valor do IBPT - Federal
        /// </summary>
        public double FederalTax { get; set; }

        /// <summary>
        /// Valor do IBPT - Importação
        /// </summary>
        public double ImportTax { get; set; }

        /// <summary>
        /// Valor do IBPT - Estadual
        /// </summary>
        public double StateTax { get; set; }

        /// <summary>
        /// Valor do IBPT - Municipal
        /// </summary>
        public double MunicipalTax { get; set; }

        /// <summary>
        /// Grupo tributário principal
        /// </summary>
        public TaxGroupQueryModel MainTaxGroup { get; set; }

        /// <summary>
        /// Preço principal
        /// </summary>
        public ProductPrice MainPrice { get; set; }
    }
}
