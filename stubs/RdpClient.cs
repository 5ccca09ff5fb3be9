// Plain stand-in for the Remote Desktop ActiveX client control (AxMSTSCLib.AxMsRdpClient):
// no COM here, so it only shows which server it is connected to.
using System.Windows.Forms;

namespace AxMSTSCLib
{
  public class AxMsRdpClient : Label
  {
    public AxMsRdpClient()
    {
      TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      Text = "Disconnected";
    }

    public string Server { get; set; }

    public bool Connected { get; private set; }

    public void Connect()
    {
      Connected = true;
      Text = "Connected to " + Server;
    }

    public void Disconnect()
    {
      Connected = false;
      Text = "Disconnected";
    }
  }
}
