namespace WindowsPhoneApplication1 {
  using System.IO.IsolatedStorage;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Ink;
  using System.Windows.Media.Animation;
  using System.Windows.Threading;
  using Microsoft.Phone.Controls;
  using Microsoft.Phone.Tasks;
  using System.Xml.Serialization;

  public partial class MainPage : PhoneApplicationPage {
    bool plusOutline = false;
    /// <summary>
    /// Set by each wheel's ManipulationCompleted handler before dpt starts.
    /// </summary>
    public Spinning eSpinning;
    /// <summary>
    /// Defaults to false.
    /// </summary>
    bool bClearOnNextNumber;
  }
}
