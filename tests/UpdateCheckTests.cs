using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[Collection("MainWindow")]
public class UpdateCheckTests
{
    /// <summary>
    /// Help > Check for updates asks for its version file under the address that the settings
    /// file names, which the start keeps in the store: here a listener on a free local port.
    /// </summary>
    [Fact]
    public void TheUpdateCheckAsksTheAddressOfTheSettings()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        List<string> asked = new List<string>();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(address);
        listener.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext request = listener.GetContext();
                    lock (asked) asked.Add(request.Request.Url.AbsolutePath);
                    request.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (System.ObjectDisposedException) { }
        }) { IsBackground = true }.Start();
        try
        {
            ShownMainWindow.Run(settings: settings => settings.UpdateAddress = address, steps: window =>
            {
                // Not asked first, as after the user has ticked that box in the prompt.
                fenbeTix.fenbeTix.ExtensionRegistry.SuppressPrompt = true;
                ShownMainWindow.Field<ToolStripMenuItem>(window, "updateMenuItem").PerformClick();
            });
            lock (asked) Assert.Contains("/version.txt", asked);
        }
        finally
        {
            listener.Close();
        }
    }
}
