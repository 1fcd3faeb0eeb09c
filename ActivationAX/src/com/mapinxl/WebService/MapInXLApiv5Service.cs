using System.Web.Services;
using System.Web.Services.Protocols;

namespace ActivationAX.com.mapinxl.WebService
{
	/// <summary>
	/// Proxy of the activation web service (the web reference MapInXLApiService); its address is
	/// the setting ActivationAX_com_mapinxl_WebService_MapInXLApiService.
	/// </summary>
	[WebServiceBinding(Name = "MapInXLApiBinding", Namespace = "urn:MapInXLApi")]
	public class MapInXLApiv5Service : SoapHttpClientProtocol
	{
		public MapInXLApiv5Service()
		{
			this.Url = global::ActivationAX.Properties.Settings.Default.ActivationAX_com_mapinxl_WebService_MapInXLApiService;
		}

		/// <summary>
		/// Asks the service to activate licenceId on this computer. The reply starts with the
		/// result code on two characters, then the licence's days on three.
		/// </summary>
		[SoapRpcMethod("urn:MapInXLApi#OnlineActivation", RequestNamespace = "urn:MapInXLApi", ResponseNamespace = "urn:MapInXLApi")]
		public string OnlineActivation(string computerCode, string licenceId, string productVersion)
		{
			object[] results = this.Invoke("OnlineActivation", new object[] { computerCode, licenceId, productVersion });
			return (string)results[0];
		}
	}
}
