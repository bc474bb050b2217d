/*
 * Mirrors an incoming company integration payload: a validation token plus one data item whose
 * fields are all strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CompanyIntegrationRequest
    {
        /// <summary>
        /// A serializer that maps by property name binds these exact lowercase, underscored
        /// spellings, so renaming a property changes the key it reads.
        /// </summary>
        public string validationtoken { get; set; }

        public CompanyIntegrationItem data { get; set; }
    }

    public class CompanyIntegrationItem
    {
        public string id_sacado_sac { get; set; }
        public string st_nome_sac { get; set; }
        public string st_cgc_sac { get; set; }
        public string st_nomeref_sac { get; set; }
        public string st_inscricao_sac { get; set; }
        public string st_inscmunicipal_sac { get; set; }
        /// <summary>
        /// Even this flag is a string, so its value arrives as text, not as a bool.
        /// </summary>
        public string fl_optantesimples_sac { get; set; }
        public string st_cep_sac { get; set; }
        public string st_endereco_sac { get; set; }
        public string st_numero_sac { get; set; }
        public string st_complemento_sac { get; set; }
        public string st_bairro_sac { get; set; }
        public string st_cidade_sac { get; set; }
        public string st_estado_sac { get; set; }
        public string st_email_sac { get; set; }
        public string st_ddd_sac { get; set; }
        public string st_telefone_sac { get; set; }
        public string st_celular_sac { get; set; }
    }    
}
