using System.Windows;

// Die Standardvorlagen der eigenen Steuerelemente (Themes/Generic.xaml) liegen in dieser Assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
