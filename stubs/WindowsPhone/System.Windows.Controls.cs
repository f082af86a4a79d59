// Stand-in for the Windows Phone platform: the Silverlight controls that the app's XAML declares. Renders nothing.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public IList<UIElement> Children { get; } = new List<UIElement>();
    }

    /// <summary>
    /// Unlike Silverlight's Grid, this one has no rows or columns; children only keep their order.
    /// </summary>
    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class ProgressBar : FrameworkElement
    {
        public bool IsIndeterminate { get; set; }
    }

    public class CheckBox : ContentControl
    {
        public bool? IsChecked { get; set; } = false;
    }
}
