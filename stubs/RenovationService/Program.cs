// Stand-in for the certification authority's renewal web service, which can't be had here: a SOAP 1.1
// endpoint for WSRenovateCertificate on 127.0.0.1 (the address GenRequest's App.config names). It checks
// the PKCS#10 request's self-signature, that its subject's CURP (2.5.4.5) and RFC (2.5.4.45) are the ones
// sent and that RA and AC are given, then issues a certificate for the request's subject and public key,
// signed by a test CA of its own made at start. Usage: RenovationService [prefix], by default
// http://127.0.0.1:8731/
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace Tempuri = "http://tempuri.org/";
string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/";

using RSA caKey = RSA.Create(2048);
var caRequest = new CertificateRequest("CN=Renovation Stub Test CA", caKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
caRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
using X509Certificate2 ca = caRequest.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));

var listener = new HttpListener();
listener.Prefixes.Add(prefix);
listener.Start();
Console.WriteLine("RenovationService listening on " + prefix);
while (true)
{
    HttpListenerContext context = listener.GetContext();
    string answer;
    try
    {
        XElement call = XDocument.Load(context.Request.InputStream).Descendants(Tempuri + "WSRenovateCertificate").Single();
        string Field(string name) => (string)call.Element(Tempuri + name) ?? "";
        answer = Renovate(Field("Requeriment"), Field("RA"), Field("AC"), Field("RFC"), Field("CURP"));
    }
    catch (Exception e)
    {
        answer = Response(1, "Solicitud SOAP no válida: " + e.Message, "");
    }
    byte[] body = System.Text.Encoding.UTF8.GetBytes(answer);
    context.Response.ContentType = "text/xml; charset=utf-8";
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}

string Renovate(string requeriment, string ra, string ac, string rfc, string curp)
{
    if (ra == "" || ac == "")
        return Response(2, "Faltan la autoridad registradora (RA) o la autoridad certificadora (AC)", "");
    CertificateRequest request;
    try
    {
        request = CertificateRequest.LoadSigningRequest(Convert.FromBase64String(requeriment), HashAlgorithmName.SHA256,
            CertificateRequestLoadOptions.Default, RSASignaturePadding.Pkcs1);
    }
    catch (Exception e)
    {
        return Response(3, "La solicitud no es válida o su firma no verifica: " + e.Message, "");
    }
    var subject = request.SubjectName.EnumerateRelativeDistinguishedNames()
        .ToDictionary(n => n.GetSingleElementType().Value, n => n.GetSingleElementValue());
    if (subject.GetValueOrDefault("2.5.4.5") != curp || subject.GetValueOrDefault("2.5.4.45") != rfc)
        return Response(4, "La CURP o el RFC de la solicitud no son los del certificado a renovar", "");
    byte[] serial = new byte[16];
    RandomNumberGenerator.Fill(serial);
    serial[0] &= 0x7f;
    using X509Certificate2 issued = request.Create(ca, DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddYears(2), serial);
    return Response(0, "Certificado emitido", Convert.ToBase64String(issued.RawData));
}

string Response(int state, string descript, string certificate) =>
    new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
        new XElement(Soap + "Body",
            new XElement(Tempuri + "WSRenovateCertificateResponse",
                new XElement(Tempuri + "WSRenovateCertificateResult",
                    new XElement(Tempuri + "State", state),
                    new XElement(Tempuri + "Descript", descript),
                    new XElement(Tempuri + "bas64Certificate", certificate)))))).ToString();
