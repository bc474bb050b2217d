using Draberix.Erp.Api.QueryModels;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Product detail returned to the client: the base query model plus per-company collections.
    /// Every nested item repeats CompanyId and CompanyName so entries can be grouped by company
    /// without another lookup. The collections have no initializer and stay null until assigned, so
    /// readers must handle both null and empty. CompanyHasChildren defaults to false when it is not
    /// set.
    /// </summary>
    public class ProductResponse: ProductQueryModel
    {
        /// <summary>
        /// Indica se a empresa logada tem filiais
        /// </summary>
        public bool CompanyHasChildren { get; set; }

        /// <summary>
        /// Saldos de estoque das empresas
        /// </summary>
        public IEnumerable<ProductCompanyStock> CompanyStock { get; set; }

        /// <summary>
        /// Impressoras por empresa
        /// </summary>
        public IEnumerable<ProductCompanyPrinter> CompanyPrinters { get; set; }

        /// <summary>
        /// Status das unidades filhas
        /// </summary>
        public IEnumerable<ProductChildCompanyStatus> ChildCompanyStatus { get; set; }

        /// <summary>
        /// Precificação das empresas
        /// </summary>
        public IEnumerable<ProductCompanyPrice> CompanyPrices { get; set; }

        /// <summary>
        /// Regras fiscais de tributação por empresa
        /// </summary>
        public IEnumerable<ProductCompanyFiscalRule> CompanyFiscalRules { get; set; }

        /// <summary>
        /// Fotos do produto por empresas
        /// </summary>
        public IEnumerable<ProductCompanyImage> CompanyImages { get; set; }

        /// <summary>
        /// Impressora do produto por empresa
        /// </summary>
        public class ProductCompanyPrinter
        {
            /// <summary>
            /// Código único
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Código da empresa
            /// </summary>
            public int CompanyId { get; set; }

            /// <summary>
            /// Nome da empresa
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// Código da impressora
            /// </summary>
            public Guid PrinterId { get; set; }

            /// <summary>
            /// Nome da impressora
            /// </summary>
            public string PrinterName { get; set; }

            /// <summary>
            /// Código da origem do pedido
            /// </summary>
            public Guid? OrderOriginId { get; set; }

            /// <summary>
            /// Nome da origem do pedido
            /// </summary>
            public string OrderOriginName { get; set; }
        }

        /// <summary>
        /// Status das unidades filhas
        /// </summary>
        public class ProductChildCompanyStatus
        {
            /// <summary>
            /// Código único
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Código da empresa
            /// </summary>
            public int CompanyId { get; set; }

            /// <summary>
            /// Nome da empresa
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// Separa se o produto está habilitado p/ uso na unidade
            /// </summary>
            public bool IsEnabled { get; set; }

            /// <summary>
            /// Indica se o produto pode ser vendido na unidade
            /// </summary>
            public bool AllowSale { get; set; }
        }

        /// <summary>
        /// Saldos de estoque das empresas
        /// </summary>
        public class ProductCompanyStock
        {
            /// <summary>
            /// Código único
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Código da empresa
            /// </summary>
            public int CompanyId { get; set; }

            /// <summary>
            /// Nome da empresa
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// Código do local de estoque
            /// </summary>
            public Guid StockLocationId { get; set; }

            /// <summary>
            /// Nome do local de estoque
            /// </summary>
            public string StockLocationName { get; set; }

            /// <summary>
            /// Saldo físico de estoque
            /// </summary>
            public double Quantity { get; set; }
        }
        /// <summary>
        /// Price of the product in one price table for one company. The value fields are nullable,
        /// so null means "not filled", which is different from 0. They are double, not decimal, so
        /// sums and comparisons carry binary rounding error; for example, 0.1 + 0.2 gives
        /// 0.30000000000000004, not 0.3. IsCustom defaults to false, which marks a price as not
        /// entered by hand unless the field is set.
        /// </summary>
        public class ProductCompanyPrice
        {
            /// <summary>
            /// Código único
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Código da empresa
            /// </summary>
            public int CompanyId { get; set; }

            /// <summary>
            /// Nome da empresa
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// Código da tabela de preço
            /// </summary>
            public Guid PriceTableId { get; set; }

            /// <summary>
            /// Nome da tabela de preço
            /// </summary>
            public string PriceTableName { get; set; }

            /// <summary>
            /// Entrada
            /// </summary>
            public double? Entry { get; set; }

            /// <summary>
            /// Margem paramétrica
            /// </summary>
            public double? ParameterMargin { get; set; }

            /// <summary>
            /// Custo
            /// </summary>
            public double? Cost { get; set; }

            /// <summary>
            /// Margem bruta
            /// </summary>
            public double? GrossMargin { get; set; }

            /// <summary>
            /// Preço de venda
            /// </summary>
            public double? Sell { get; set; }

            /// <summary>
            /// Indica se o preço de venda foi registrado manualmente
            /// </summary>
            public bool IsCustom { get; set; }
        }
        /// <summary>
        /// Tax rule of the product for one company. The CST identifiers for ICMS, PIS and COFINS,
        /// and the scenario, CFOP and tax group identifiers, are non-nullable Guid, so an unset one
        /// arrives as Guid.Empty, never null. The IPI CST, the tax types, the determination
        /// methods, the exemption reason and the operation natures are Guid? and may be null. CST
        /// and CFOP codes are strings, which keeps leading zeros, while the determination method
        /// and exemption reason codes are int?. Rates and percentages are double? with null meaning
        /// not informed. IsMain and IsEntry are independent flags, and nothing here keeps only one
        /// rule marked as main.
        /// </summary>
        public class ProductCompanyFiscalRule
        {
            /// <summary>
            /// Código único
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Código da empresa
            /// </summary>
            public int CompanyId { get; set; }

            /// <summary>
            /// Nome da empresa
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// Código do cenário fiscal
            /// </summary>
            public Guid FiscalScenarioId { get; set; }

            /// <summary>
            /// Nome do cenário fiscal
            /// </summary>
            public string FiscalScenarioName { get; set; }

            /// <summary>
            /// Código do CST de origem do cenário fiscal
            /// </summary>
            public Guid FiscalScenarioCstOriginId { get; set; }

            /// <summary>
            /// Código do CST de origem do cenário fiscal
            /// </summary>
            public string FiscalScenarioCstOriginCode { get; set; }

            /// <summary>
            /// Nome do CST de origem do cenário fiscal
            /// </summary>
            public string FiscalScenarioCstOriginName { get; set; }

            /// <summary>
            /// Código do CFOP
            /// </summary>
            public Guid CfopId { get; set; }

            /// <summary>
            /// Código do CFOP
            /// </summary>
            public string CfopCode { get; set; }

            /// <summary>
            /// Nome do CFOP
            /// </summary>
            public string CfopName { get; set; }

            /// <summary>
            /// Código do grupo tributário
            /// </summary>
            public Guid TaxGroupId { get; set; }

            /// <summary>
            /// Código do CST ICMS
            /// </summary>
            public Guid CstIcmsId { get; set; }

            /// <summary>
            /// Código do CST ICMS
            /// </summary>
            public string CstIcmsCode { get; set; }

            /// <summary>
            /// Nome do CST ICMS
            /// </summary>
            public string CstIcmsName { get; set; }

            /// <summary>
            /// Código do tipo de imposto do ICMS
            /// </summary>
            public Guid? CstIcmsTaxTypeId { get; set; }

            /// <summary>
            /// Nome do tipo de imposto do ICMS
            /// </summary>
            public string CstIcmsTaxTypeName { get; set; }

            /// <summary>
            /// Alíquota
            /// </summary>
            public double? IcmsAliquot { get; set; }

            /// <summary>
            /// Porcentagem da redução da base
            /// </summary>
            public double? IcmsReduction { get; set; }

            /// <summary>
            /// Método de determinação
            /// </summary>
            public Guid? IcmsDeterminationMethodId { get; set; }

            /// <summary>
            /// Código do método de determinação
            /// </summary>
            public int? IcmsDeterminationMethodCode { get; set; }

            /// <summary>
            /// Nome do método de determinação
            /// </summary>
            public string IcmsDeterminationMethodName { get; set; }

            /// <summary>
            /// FCP
            /// </summary>
            public double? IcmsFcp { get; set; }

            /// <summary>
            /// Código do motivo da desoneração
            /// </summary>
            public Guid? IcmsExemptionReasonId { get; set; }

            /// <summary>
            /// Código do motivo da desoneração
            /// </summary>
            public int? IcmsExemptionReasonCode { get; set; }

            /// <summary>
            /// Nome do motivo da desoneração
            /// </summary>
            public string IcmsExemptionReasonName { get; set; }

            /// <summary>
            /// Porcentagem de desoneração
            /// </summary>
            public double? IcmsExemptionPercentage { get; set; }

            /// <summary>
            /// ICMS ST - Alíquota
            /// </summary>
            public double? SubstitutionIcmsAliquot { get; set; }

            /// <summary>
            /// ICMS ST - Porcentagem da redução da base
            /// </summary>
            public double? SubstitutionIcmsReduction { get; set; }

            /// <summary>
            /// ICMS ST - Margem
            /// </summary>
            public double? SubstitutionIcmsMargin { get; set; }

            /// <summary>
            /// ICMS ST - Método de determinação
            /// </summary>
            public Guid? SubstitutionIcmsDeterminationMethodId { get; set; }

            /// <summary>
            /// ICMS ST - Código do método de determinação
            /// </summary>
            public int? SubstitutionIcmsDeterminationMethodCode { get; set; }

            /// <summary>
            /// ICMS ST - Nome do método de determinação
            /// </summary>
            public string SubstitutionIcmsDeterminationMethodName { get; set; }

            /// <summary>
            /// ICMS ST - FCP
            /// </summary>
            public double? SubstitutionIcmsFcp { get; set; }

            /// <summary>
            /// Código do CST PIS
            /// </summary>
            public Guid CstPisId { get; set; }

            /// <summary>
            /// Código do CST PIS
            /// </summary>
            public string CstPisCode { get; set; }

            /// <summary>
            /// Nome do CST PIS
            /// </summary>
            public string CstPisName { get; set; }

            /// <summary>
            /// Código da natureza do operador do PIS
            /// </summary>
            public Guid? PisOperationNatureId { get; set; }

            /// <summary>
            /// Código da natureza do operador do PIS
            /// </summary>
            public string PisOperationNatureCode { get; set; }

            /// <summary>
            /// Nome da natureza do operador do PIS
            /// </summary>
            public string PisOperationNatureName { get; set; }

            /// <summary>
            /// Alíquota PIS
            /// </summary>
            public double? PisAliquot { get; set; }

            /// <summary>
            /// Código do CST COFINS
            /// </summary>
            public Guid CstCofinsId { get; set; }

            /// <summary>
            /// Código do CST COFINS
            /// </summary>
            public string CstCofinsCode { get; set; }

            /// <summary>
            /// Nome do CST COFINS
            /// </summary>
            public string CstCofinsName { get; set; }

            /// <summary>
            /// Código da natureza do operador do COFINS
            /// </summary>
            public Guid? CofinsOperationNatureId { get; set; }

            /// <summary>
            /// Código da natureza do operador do COFINS
            /// </summary>
            public string CofinsOperationNatureCode { get; set; }

            /// <summary>
            /// Nome da natureza do operador do COFINS
            /// </summary>
            public string CofinsOperationNatureName { get; set; }

            /// <summary>
            /// Alíquota COFINS
            /// </summary>
            public double? CofinsAliquot { get; set; }

            /// <summary>
            /// Código do CST do IPI
            /// </summary>
            public Guid? CstIpiId { get; set; }

            /// <summary>
            /// Código do CST do IPI
            /// </summary>
            public string CstIpiCode { get; set; }

            /// <summary>
            /// Nome do CST do IPI
            /// </summary>
            public string CstIpiName { get; set; }

            /// <summary>
            /// Alíquota do IPI
            /// </summary>
            public double? IpiAliquot { get; set; }

            /// <summary>
            /// Indica que é a regra principal
            /// </summary>
            public bool IsMain { get; set; }

            /// <summary>
            /// Indica que é regra de entrada
            /// </summary>
            public bool IsEntry { get; set; }
        }
        /// <summary>
        /// Product image for one company. Url is a plain string with no format check here. IsMain
        /// is a free flag, so this model does not stop several images of the same company from
        /// being marked as main.
        /// </summary>
        public class ProductCompanyImage
        {
            /// <summary>
            /// Código único
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Código da empresa
            /// </summary>
            public int CompanyId { get; set; }

            /// <summary>
            /// Nome da empresa
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// URL da imagem
            /// </summary>
            public string Url { get; set; }

            /// <summary>
            /// Separa que é a imagem principal
            /// </summary>
            public bool IsMain { get; set; }
        }
    }
}
