// Stand-in for the feedback and tracing services, which can't be had here: listens on
// localhost, prints each request, keeps it in requests.log and answers 200.
using System.Net;

var prefix = args.Length > 0 ? args[0] : "http://localhost:5080/";
var listener = new HttpListener();
listener.Prefixes.Add(prefix);
listener.Start();
Console.WriteLine($"Listening on {prefix}");
while (true)
{
    var context = listener.GetContext();
    using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
    {
        var line = $"{DateTime.Now:O} {context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {reader.ReadToEnd()}";
        Console.WriteLine(line);
        File.AppendAllText("requests.log", line + Environment.NewLine);
    }
    context.Response.StatusCode = 200;
    context.Response.Close();
}
