using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    /// <summary>
    /// Empresa - Requisição de edição de certificado digital
    /// </summary>
    public class SetCompanyDigitalCertificateDataRequest
    {
        /// <summary>
        /// Código
        /// </summary>
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Indica se tem certificado digital
        /// </summary>
        [Required]
        public bool HasDigitalCertificate { get; set; }

        /// <summary>
        /// Senha do certificado
        /// </summary>
        [MaxLength(255)]
        public string DigitalCertificatePassword { get; set; }
        /// <summary>
        /// Nome do titular do certificado
        /// </summary>
        public string DigitalCertificateFriendlyName { get; set; }

        /// <summary>
        /// Data de vencimento do certificado
        /// </summary>
        public DateTime? DigitalCertificateExpirationDate { get; set; }
    }

    /// <summary>
    /// Empresa - Requisição de edição de logo
    /// </summary>
    public class SetCompanyLogoRequest
    {
        /// <summary>
        /// Código
        /// </summary>
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Indica se tem logotipo
        /// </summary>
        [Required]
        public bool HasLogo { get; set; }
    }

    /// <summary>
    /// Empresa - Requisição de inclusão de contato
    /// </summary>
    public class AddCompanyContactRequest
    {
        /// <summary>
        /// Id único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Código da empresa contato
        /// </summary>
        public Guid CompanyContactId { get; set; }

        /// <summary>
        /// Código do tipo de contato
        /// </summary>
        [Required]
        public Guid ContactTypeId { get; set; }

        /// <summary>
        /// Valor do contato
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Value { get; set; }
    }

    /// <summary>
    /// Empresa - Requisição de exclusão de contato
    /// </summary>
    public class RemoveCompanyContactRequest
    {
        /// <summary>
        /// Id único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Código da empresa contato
        /// </summary>
        [Required]
        public Guid CompanyContactId { get; set; }
    }

    /// <summary>
    /// Empresa - Requisição de edição de contato
    /// </summary>
    public class EditCompanyContactRequest
    {
        /// <summary>
        /// Id único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Código da empresa contato
        /// </summary>
        [Required]
        public Guid CompanyContactId { get; set; }

        /// <summary>
        /// Código do tipo de contato
        /// </summary>
        [Required]
        public Guid ContactTypeId { get; set; }

        /// <summary>
        /// Valor do contato
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Value { get; set; }
    }

    /// <summary>
    /// Empresa - Requisição de inclusão de endereço
    /// </summary>
    public class AddCompanyAddressRequest
    {
        /// <summary>
        /// Id único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Código do endereço
        /// </summary>
        public Guid CompanyAddressId { get; set; }

        /// <summary>
        /// Código do tipo de endereço
        /// </summary>
        [Required]
        public Guid AddressTypeId { get; set; }
        /// <summary>
        /// Linha 1
        /// </summary>
        [Required]
        public string AddressLine1 { get; set; }
        /// <summary>
        /// Linha 2
        /// </summary>
        public string AddressLine2 { get; set; }
        /// <summary>
        /// Número
        /// </summary>
        public string AddressNumber { get; set; }
        /// <summary>
        /// Bairro
        /// </summary>
        public string Neighborhood { get; set; }

        /// <summary>
        /// Nome da cidade
        /// </summary>
        public string CityName { get; set; }

        /// <summary>
        /// Sigla do estado
        /// </summary>
        public string StateAcronym { get; set; }

        /// <summary>
        /// Nome do estado
        /// </summary>
        public string StateName { get; set; }

        /// <summary>
        /// Sigla do pais
        /// </summary>
        public string CountryAcronym { get; set; }

        /// <summary>
        /// Nome do país
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// CEP
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Latitude
        /// </summary>
        public double? Latitude { get; set; }

        /// <summary>
        /// Longitude
        /// </summary>
        public double? Longitude { get; set; }

        /// <summary>
        /// Indica que trata-se do principal
        /// </summary>
        [Required]
        public bool IsMain { get; set; }
    }

    /// <summary>
    /// Empresa - Requisição de exclusão de endereço
    /// </summary>
    public class RemoveCompanyAddressRequest
    {
        /// <summary>
        /// Id único
        /// </summary>
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Código do endereço
        /// </summary>
        [Required]
        public Guid CompanyAddressId { get; set; }
    }
}
