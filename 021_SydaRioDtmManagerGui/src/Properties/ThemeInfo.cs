using System.Windows;

// The default styles of HexEditControl and ParameterRadioButtonsControl are in Themes/Generic.xaml
// of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
