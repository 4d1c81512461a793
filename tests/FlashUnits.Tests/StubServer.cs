/*
 * Serves one folder's files over HTTP on a free loopback port for the update and download tests.
 * The constructor picks the port and starts an HttpListener on it. A background task then answers
 * requests until Dispose closes the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>A static web server on this machine for the tests: serves the files of a folder.</summary>
internal sealed class StubServer : IDisposable {
  private readonly HttpListener listener = new HttpListener();
  public readonly string Address;

  public StubServer(string folder) {
    // Port 0 lets the system choose a free port, and the probe is stopped so that the HttpListener
    // can take it.
    var probe = new TcpListener(IPAddress.Loopback, 0);
    probe.Start();
    Address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
    probe.Stop();
    listener.Prefixes.Add(Address);
    listener.Start();
    Task.Run(() => {
      while (listener.IsListening) {
        HttpListenerContext context;
        // GetContext throws once the listener is closed, which ends the task.
        try { context = listener.GetContext(); } catch (Exception) { return; }
        // A path that names no file in the folder gets a 404 with an empty body.
        string path = Path.Combine(folder, context.Request.Url.AbsolutePath.TrimStart('/'));
        if (File.Exists(path)) {
          byte[] data = File.ReadAllBytes(path);
          context.Response.ContentLength64 = data.Length;
          context.Response.OutputStream.Write(data, 0, data.Length);
        } else {
          context.Response.StatusCode = 404;
        }
        context.Response.Close();
      }
    });
  }

  public static StubServer UpdateServer() {
    return new StubServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-server"));
  }

  public void Dispose() {
    listener.Close();
  }
}
