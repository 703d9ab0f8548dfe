/*
 * Stand-in for the statistics server that the installer reports to; the real one can't be had
 * here. Listens on http://localhost:8733/ (the address in src/App.config), reads the operation of
 * each SOAP 1.1 request, appends it to the log file given as the one argument (default
 * statistics.log) as one line, the operation's name then each parameter as Name=value,
 * tab-separated, and answers the operation's response with the result 0: the report was stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace service = "http://tempuri.org/";
string logPath = args.Length > 0 ? args[0] : "statistics.log";

var listener = new HttpListener();
listener.Prefixes.Add("http://localhost:8733/");
listener.Start();
Console.WriteLine("Statistics stand-in listening on http://localhost:8733/, logging to " + logPath);

while (true)
{
    HttpListenerContext context = listener.GetContext();
    XElement operation = XDocument.Load(context.Request.InputStream).Root!.Element(soap + "Body")!.Elements().First();
    string op = operation.Name.LocalName;
    File.AppendAllText(logPath, string.Join("\t", operation.Elements().Select(p => p.Name.LocalName + "=" + p.Value).Prepend(op)) + "\n");

    var response = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap.NamespaceName),
        new XElement(soap + "Body", new XElement(service + op + "Response", new XElement(service + op + "Result", 0))));
    byte[] body = Encoding.UTF8.GetBytes(response.ToString(SaveOptions.DisableFormatting));
    context.Response.ContentType = "text/xml; charset=utf-8";
    context.Response.ContentLength64 = body.Length;
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}
