// Stand-in for Telerik UI for WPF: names the property of a data item that holds its text, as
// RadTreeView.GetItemByPath reads it.
using System.Windows;

namespace Telerik.Windows.Controls
{
    public static class TextSearch
    {
        public static readonly DependencyProperty TextPathProperty =
            DependencyProperty.RegisterAttached("TextPath", typeof(string), typeof(TextSearch));

        public static string GetTextPath(DependencyObject element)
        {
            return (string)element.GetValue(TextPathProperty);
        }

        public static void SetTextPath(DependencyObject element, string value)
        {
            element.SetValue(TextPathProperty, value);
        }
    }
}
