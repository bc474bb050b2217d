/*
 * Builds a company response by copying, through reflection, each public property of a
 * CompanyQueryModel whose name also exists on this type, then clearing DigitalCertificatePassword.
 */
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
	public class PointOfSaleCompanyResponse : CompanyQueryModel
	{
		public PointOfSaleCompanyResponse(CompanyQueryModel company)
		{
			foreach (var sourceProperty in company.GetType().GetProperties())
			{
				var targetProperty = this.GetType().GetProperty(sourceProperty.Name);
				if (targetProperty != null)
				{
					targetProperty.SetValue(this, sourceProperty.GetValue(company));
				}
			}
			// This must follow the loop, which would otherwise copy the password back in.
			DigitalCertificatePassword = null;
		}

		public string CompanyLogo { get; set; }
		public ParameterizationQueryModel Parameterization { get; set; }
	}
}
