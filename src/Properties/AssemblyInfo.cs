using System.Windows;

// Theme-specific resources: none. Generic resources (the default GroupControl style): this
// assembly's Themes/generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
