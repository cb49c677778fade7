using System.Windows;

// Generic.xaml (the CheckGroupListBox style) is looked up in this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
