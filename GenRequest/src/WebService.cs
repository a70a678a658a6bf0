namespace GenRequest.WebService
{
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;

	/// <summary>
	/// Cliente SOAP del servicio de renovación de la autoridad certificadora; su URL viene de App.config.
	/// </summary>
	[WebServiceBinding(Name="ServiceSoap", Namespace="http://tempuri.org/")]
	public class Service : SoapHttpClientProtocol
	{
		public Service()
		{
			this.Url=System.Configuration.ConfigurationManager.AppSettings["WebService"];
		}

		[SoapDocumentMethod("http://tempuri.org/WSRenovateCertificate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
		public WSResponse WSRenovateCertificate(string Requeriment, string RequeriSign, string RA, string AC, string RFC, string CURP)
		{
			object[] results=this.Invoke("WSRenovateCertificate", new object[] {Requeriment, RequeriSign, RA, AC, RFC, CURP});
			return (WSResponse)results[0];
		}
	}

	/// <summary>
	/// Respuesta del servicio: State 0 si se emitió el certificado.
	/// </summary>
	[XmlType(Namespace="http://tempuri.org/")]
	public class WSResponse
	{
		public int State;
		public string Descript;
		public string bas64Certificate;
	}
}
