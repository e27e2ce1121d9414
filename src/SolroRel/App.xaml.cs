/*
 * Keeps the application to one running copy and loads its language resources at startup. OnStartup
 * first calls IsCanStart, which takes a named mutex. If another copy already holds that mutex,
 * IsCanStart signals the running copy's window and ends this process. Otherwise LoadLanguage reads
 * a language name from string resource 101 of TosMUILang.dll. It then replaces the application's
 * merged dictionaries with a shared dictionary plus the matching language dictionary, or the
 * default one.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;
using System.Threading;
using THAFunStatusLib;
namespace SolroRel;

public partial class App:Application {
  /// <summary>
  /// Makes LoadLibraryEx map the DLL only so its string resources can be read, without running its
  /// code.
  /// </summary>
  private const Int32 LOAD_LIBRARY_AS_DATAFILE=2;
  private const String DefaultLangPath="Resource\\Lang\\Default.xaml";
  /// <summary>
  /// Kept in a field for the life of the process, so the named mutex stays owned while this copy
  /// runs.
  /// </summary>
  private Mutex mutex;
  [DllImportAttribute("kernel32", EntryPoint="LoadLibraryEx")]
  private static extern IntPtr LoadLibraryEx(String fileName,IntPtr dummy,Int32 flags);
  [DllImportAttribute("kernel32.dll", EntryPoint="FreeLibrary")]
  public static extern Int32 FreeLibrary(IntPtr hLib);
  [DllImportAttribute("user32.dll", EntryPoint="LoadString", CharSet=CharSet.Ansi)]
  public static extern Int32 LoadString(IntPtr hLib,UInt32 resId,Byte[] buf,Int32 buffSize);
  [DllImportAttribute("User32.dll", EntryPoint="SetForegroundWindow")]
  private static extern Int32 SetForegroundWindow(IntPtr hwnd);
  [DllImportAttribute("User32.dll", EntryPoint="SendMessage")]
  private static extern Int32 SendMessage(IntPtr wnd,Int32 msg,IntPtr wP,IntPtr lP);
  protected override void OnStartup(StartupEventArgs e) {
    if(!this.IsCanStart()) {
      return ;
    }
    this.LoadLanguage();
    base.OnStartup(e);
  }
  public static Process GetExistProcess() {
    var current=Process.GetCurrentProcess();
    var processes=Process.GetProcessesByName(current.ProcessName);
    if(processes==null||processes.Length==0) {
      return null;
    }
    foreach(var p in processes) {
      // Matching the executable path as well as the name skips unrelated processes that share the
      // name.
      if(p.Id!=current.Id&&p.MainModule.FileName==current.MainModule.FileName) {
        return p;
      }
    }
    return null;
  }
  private Boolean IsCanStart() {
    var createdNew=true;
    var current=Process.GetCurrentProcess();
    // The mutex name is the process name, so any copy with the same process name counts as already
    // running.
    this.mutex=new Mutex(true,current.ProcessName,out createdNew);
    if(!createdNew) {
      var existProcess=GetExistProcess();
      if(existProcess!=null) {
        // The running copy's main window is told to show itself before it is brought to the
        // front; this process then exits without showing any window.
        SendMessage(existProcess.MainWindowHandle,SolroRel.MainWindow.WM_SHOW_RUNNING,IntPtr.Zero,IntPtr.Zero);
        SetForegroundWindow(existProcess.MainWindowHandle);
      }
      // Exit ends the process here, so the return below is only reached with true.
      Environment.Exit(0);
    }
    return createdNew;
  }
  private void LoadLanguage() {
    String str;
    // If the DLL cannot be loaded, no dictionaries are merged at all.
    var moduleHandle=LoadLibraryEx("TosMUILang.dll",IntPtr.Zero,LOAD_LIBRARY_AS_DATAFILE);
    if(moduleHandle==IntPtr.Zero) {
      return ;
    }
    var buffer=new Byte[100];
    LoadString(moduleHandle,101,buffer,buffer.Length);
    FreeLibrary(moduleHandle);
    // Zero bytes are dropped so the unused tail of the 100-byte buffer does not end up in the
    // name; for example "en" followed by zeros gives "Resource\Lang\en.xaml".
    str=Encoding.ASCII.GetString((from u in buffer
    where u!=0
    select u).ToArray());
    var path="Resource\\Lang\\"+str+".xaml";
    ResourceDictionary local=null;
    try {
      local=LoadComponent(new Uri(path,UriKind.Relative)) as ResourceDictionary;
    }
    catch {
    }
    // Covers both a failed load and a resource that is not a ResourceDictionary.
    if(local==null) {
      local=LoadComponent(new Uri(DefaultLangPath,UriKind.Relative)) as ResourceDictionary;
    }
    // Clearing first stops repeated calls from stacking dictionaries.
    if(base.Resources.MergedDictionaries.Count>0) {
      base.Resources.MergedDictionaries.Clear();
    }
    try {
      var resources=base.Resources.MergedDictionaries;
      resources.Add(LoadComponent(new Uri("Resource\\ResourceDictionary.xaml",UriKind.Relative)) as ResourceDictionary);
      // Added last, so for keys defined in both, the language dictionary takes precedence over the
      // shared one.
      resources.Add(local);
    }
    catch {
    }
  }
}
