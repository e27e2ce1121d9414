using System.Windows;

// CheckButton and CheckUserControl find their default style in this assembly's Themes/Generic.xaml.
[assembly:ThemeInfo(ResourceDictionaryLocation.None,ResourceDictionaryLocation.SourceAssembly)]
