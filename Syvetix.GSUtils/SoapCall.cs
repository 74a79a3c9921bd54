/*
 * Wraps the operation element and its parameters in a SOAP 1.1 envelope and posts it as UTF-8. It
 * returns the reply's operationResult element, or the operationResponse element when there is no
 * Result. An HTTP error that carries a response is rethrown as a WebException with the fault text
 * when it can be read.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// Posts one SOAP 1.1 operation of the Syvetix web services and returns its ...Result
	/// element.
	/// </summary>
	internal static class SoapCall
	{
		internal static readonly XNamespace Namespace = "http://www.syvetix.com/webservices/gsservice/";
		private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";

		internal static XElement Call(string url, string operation, params XElement[] parameters)
		{
			var envelope = new XDocument(new XElement(soap + "Envelope",
				new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName),
				new XElement(soap + "Body", new XElement(Namespace + operation, parameters))));
			byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));

			var request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "POST";
			request.ContentType = "text/xml; charset=utf-8";
			// The SOAPAction is the namespace URI followed by the operation name, in quotes.
			request.Headers.Add("SOAPAction", "\"" + Namespace.NamespaceName + operation + "\"");
			request.ContentLength = body.Length;
			using (Stream s = request.GetRequestStream())
				s.Write(body, 0, body.Length);

			XDocument reply;
			try
			{
				using (var response = request.GetResponse())
				using (Stream s = response.GetResponseStream())
					reply = XDocument.Load(s);
			}
			catch (WebException ex) when (ex.Response != null)
			{
				string fault;
				using (Stream s = ex.Response.GetResponseStream())
				{
					// faultstring is looked up without a namespace because SOAP 1.1 leaves it
					// unqualified. An unreadable error body falls back to the exception's message.
					try { fault = (string)XDocument.Load(s).Descendants("faultstring").FirstOrDefault(); }
					catch { fault = null; }
				}
				throw new WebException(operation + " failed: " + (fault ?? ex.Message), ex);
			}

			return reply.Descendants(Namespace + operation + "Result").FirstOrDefault()
				?? reply.Descendants(Namespace + operation + "Response").FirstOrDefault()
				?? throw new InvalidDataException("The answer to " + operation + " is not a SOAP response.");
		}
	}
}
