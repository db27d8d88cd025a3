// Stand-in for SydaRio.DtmManager.Gui.Controls.TextControlBaseProperties of the outside DTM
// framework: the base of the framework's text controls, carrying the text box settings (read-only,
// caret and selection look) as dependency properties shared with TextBoxBase.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace SydaRio.DtmManager.Gui.Controls
{
    public abstract class TextControlBaseProperties : Control
    {
        public static readonly DependencyProperty IsReadOnlyProperty = TextBoxBase.IsReadOnlyProperty.AddOwner(typeof(TextControlBaseProperties));
        public static readonly DependencyProperty IsReadOnlyCaretVisibleProperty = TextBoxBase.IsReadOnlyCaretVisibleProperty.AddOwner(typeof(TextControlBaseProperties));
        public static readonly DependencyProperty CaretBrushProperty = TextBoxBase.CaretBrushProperty.AddOwner(typeof(TextControlBaseProperties));
        public static readonly DependencyProperty SelectionBrushProperty = TextBoxBase.SelectionBrushProperty.AddOwner(typeof(TextControlBaseProperties));
        public static readonly DependencyProperty SelectionOpacityProperty = TextBoxBase.SelectionOpacityProperty.AddOwner(typeof(TextControlBaseProperties));

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool IsReadOnlyCaretVisible
        {
            get { return (bool)GetValue(IsReadOnlyCaretVisibleProperty); }
            set { SetValue(IsReadOnlyCaretVisibleProperty, value); }
        }

        public Brush CaretBrush
        {
            get { return (Brush)GetValue(CaretBrushProperty); }
            set { SetValue(CaretBrushProperty, value); }
        }

        public Brush SelectionBrush
        {
            get { return (Brush)GetValue(SelectionBrushProperty); }
            set { SetValue(SelectionBrushProperty, value); }
        }

        public double SelectionOpacity
        {
            get { return (double)GetValue(SelectionOpacityProperty); }
            set { SetValue(SelectionOpacityProperty, value); }
        }
    }
}
