// Stand-in for WebKit.NET's browser control, whose native WebKit renderer is not rebuilt here.
// Like the real control it is a UserControl: under Mono it can be constructed only where there is an X display.
namespace WebKit
{
    public class WebKitBrowser : System.Windows.Forms.UserControl
    {
    }
}
