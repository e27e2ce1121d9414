using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using THAFunStatusLib;
namespace SolroRel;

public partial class MainWindow:Window {
  // Sent by a second start (App.IsCanStart) to bring this window back before that copy exits.
  internal const Int32 WM_SHOW_RUNNING=1026;
  private readonly IFunStatus funStatus=new FunStatusClass();
  public MainWindow() {
    this.InitializeComponent();
    foreach(var button in this.Items.Children.OfType<CheckButton>()) {
      this.ReadStatus(button);
    }
    this.funStatus.GetCurrentPowerPlanName(out var planName);
    this.PowerPlanName.Text=planName;
  }
  protected override void OnSourceInitialized(EventArgs e) {
    base.OnSourceInitialized(e);
    HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(this.WndProc);
  }
  private IntPtr WndProc(IntPtr hwnd,Int32 msg,IntPtr wParam,IntPtr lParam,ref Boolean handled) {
    if(msg==WM_SHOW_RUNNING) {
      if(this.WindowState==WindowState.Minimized) {
        this.WindowState=WindowState.Normal;
      }
      this.Activate();
      handled=true;
    }
    return IntPtr.Zero;
  }
  private void OnItemClick(Object sender,RoutedEventArgs e) {
    var button=(CheckButton)e.Source;
    // The click asks for the opposite of what the button shows; the server's answer, read back,
    // is what the button then shows.
    this.funStatus.SetFunToastShowReg((Int32)(ITEMENUM)button.Tag,button.IsChecked==true?0:1);
    this.ReadStatus(button);
  }
  private void ReadStatus(CheckButton button) {
    // The server writes the status into a caller's buffer of Int32; one is enough for one id.
    var buffer=Marshal.AllocHGlobal(sizeof(Int32));
    try {
      this.funStatus.GetFxStatus(buffer,1,(Int32)(ITEMENUM)button.Tag,out var result);
      if(result==0) {
        button.IsChecked=Marshal.ReadInt32(buffer)!=0;
      }
    }
    finally {
      Marshal.FreeHGlobal(buffer);
    }
  }
}
