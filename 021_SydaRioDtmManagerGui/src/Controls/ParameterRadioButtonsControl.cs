/*
 * A lookless WPF control that holds only dependency properties (widths, heights, margins, a column
 * count, a group name and a radio button style) for its default template to read. The template is
 * found through the default style key set in the static constructor. One property has behaviour:
 * assigning RadioButtonCustomStyle a new value runs a changed callback that sets the
 * SetRadioButtonCustomStyle flag to true. Nothing in this class ever sets that flag back to false.
 */
using System.Windows;
using System.Windows.Controls;

namespace SydaRio.DtmManager.Gui.Controls
{
    public class ParameterRadioButtonsControl : Control
    {
        /// <summary>
        /// Each registered name string must match its CLR wrapper name, because XAML and bindings
        /// look the property up by that name. The default minimum width is 160 device-independent
        /// units.
        /// </summary>
        public static readonly DependencyProperty RadioButtonsMinWidthProperty =
            DependencyProperty.Register("RadioButtonsMinWidth", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(160.0));

        /// <summary>
        /// A maximum of double.MaxValue puts no upper limit on width. The same default is used for
        /// the label and unit label maximums below.
        /// </summary>
        public static readonly DependencyProperty RadioButtonsMaxWidthProperty =
            DependencyProperty.Register("RadioButtonsMaxWidth", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(double.MaxValue));

        /// <summary>
        /// NaN is the WPF value for automatic size, so by default the height follows the content.
        /// </summary>
        public static readonly DependencyProperty RadioButtonsHeightProperty =
            DependencyProperty.Register("RadioButtonsHeight", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(double.NaN));

        public static readonly DependencyProperty LabelMaxWidthProperty =
            DependencyProperty.Register("LabelMaxWidth", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(double.MaxValue));

        /// <summary>
        /// A minimum of 0 lets the label shrink to its content. The unit label minimum below uses
        /// the same default.
        /// </summary>
        public static readonly DependencyProperty LabelMinWidthProperty =
            DependencyProperty.Register("LabelMinWidth", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(0.0));

        public static readonly DependencyProperty UnitLabelMaxWidthProperty =
            DependencyProperty.Register("UnitLabelMaxWidth", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(double.MaxValue));

        public static readonly DependencyProperty UnitLabelMinWidthProperty =
            DependencyProperty.Register("UnitLabelMinWidth", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(0.0));

        /// <summary>
        /// Thickness(10) gives a uniform margin of 10 on all four sides.
        /// </summary>
        public static readonly DependencyProperty LabelMarginProperty =
            DependencyProperty.Register("LabelMargin", typeof(Thickness), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(new Thickness(10)));

        /// <summary>
        /// The Thickness arguments are in left, top, right, bottom order. So this default is 10 on
        /// the left, 15 at the bottom and 0 elsewhere.
        /// </summary>
        public static readonly DependencyProperty RadioButtonsMarginProperty =
            DependencyProperty.Register("RadioButtonsMargin", typeof(Thickness), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(new Thickness(10, 0, 0, 15)));

        public static readonly DependencyProperty StatusImageMarginProperty =
            DependencyProperty.Register("StatusImageMargin", typeof(Thickness), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(new Thickness(10)));

        public static readonly DependencyProperty UnitLabelMarginProperty =
            DependencyProperty.Register("UnitLabelMargin", typeof(Thickness), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(new Thickness(10)));

        /// <summary>
        /// The status image is 18 wide by default, while its height defaults to NaN, so the height
        /// is sized automatically.
        /// </summary>
        public static readonly DependencyProperty StatusImageWidthProperty =
            DependencyProperty.Register("StatusImageWidth", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(18.0));

        public static readonly DependencyProperty StatusImageHeightProperty =
            DependencyProperty.Register("StatusImageHeight", typeof(double), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(double.NaN));

        /// <summary>
        /// The column count defaults to 1. The value is stored as given, and how the radio buttons
        /// are spread over columns is decided by the template.
        /// </summary>
        public static readonly DependencyProperty RadioButtonsColumnsProperty =
            DependencyProperty.Register("RadioButtonsColumns", typeof(int), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(1));

        /// <summary>
        /// The default leaves 10 above and 10 to the right of each item and 0 on the other two
        /// sides.
        /// </summary>
        public static readonly DependencyProperty ItemsMarginProperty =
            DependencyProperty.Register("ItemsMargin", typeof(Thickness), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(new Thickness(0, 10, 10, 0)));

        /// <summary>
        /// The group name defaults to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty GroupNameProperty =
            DependencyProperty.Register("GroupName", typeof(string), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(string.Empty));

        /// <summary>
        /// This is the only property registered with a changed callback. That callback keeps
        /// SetRadioButtonCustomStyle in step with it.
        /// </summary>
        public static readonly DependencyProperty RadioButtonCustomStyleProperty =
            DependencyProperty.Register("RadioButtonCustomStyle", typeof(Style), typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(null, RadioButtonCustomStyleChanged));

        /// <summary>
        /// The flag starts false and only becomes true through RadioButtonCustomStyleChanged.
        /// </summary>
        public static readonly DependencyProperty SetRadioButtonCustomStyleProperty =
            DependencyProperty.Register("SetRadioButtonCustomStyle", typeof(bool),
                typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(false));

        static ParameterRadioButtonsControl()
        {
            // This tells WPF to look up a style keyed by this exact type in the theme resources.
            // Without it the control would fall back to the base Control style and have no
            // template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterRadioButtonsControl),
                new FrameworkPropertyMetadata(typeof(ParameterRadioButtonsControl)));
        }

        /// <summary>
        /// The XAML parser and bindings call SetValue and GetValue directly and skip these
        /// wrappers. Any logic added to a getter or setter would therefore not run for those
        /// callers.
        /// </summary>
        public double RadioButtonsMinWidth
        {
            get { return (double) GetValue(RadioButtonsMinWidthProperty); }
            set { SetValue(RadioButtonsMinWidthProperty, value); }
        }

        public double RadioButtonsMaxWidth
        {
            get { return (double) GetValue(RadioButtonsMaxWidthProperty); }
            set { SetValue(RadioButtonsMaxWidthProperty, value); }
        }

        public double LabelMinWidth
        {
            get { return (double)GetValue(LabelMinWidthProperty); }
            set { SetValue(LabelMinWidthProperty, value); }
        }

        public double LabelMaxWidth
        {
            get { return (double) GetValue(LabelMaxWidthProperty); }
            set { SetValue(LabelMaxWidthProperty, value); }
        }

        public double UnitLabelMinWidth
        {
            get { return (double)GetValue(UnitLabelMinWidthProperty); }
            set { SetValue(UnitLabelMinWidthProperty, value); }
        }

        public double UnitLabelMaxWidth
        {
            get { return (double)GetValue(UnitLabelMaxWidthProperty); }
            set { SetValue(UnitLabelMaxWidthProperty, value); }
        }

        public double RadioButtonsHeight
        {
            get { return (double) GetValue(RadioButtonsHeightProperty); }
            set { SetValue(RadioButtonsHeightProperty, value); }
        }

        public Thickness RadioButtonsMargin
        {
            get { return (Thickness) GetValue(RadioButtonsMarginProperty); }
            set { SetValue(RadioButtonsMarginProperty, value); }
        }

        public Thickness LabelMargin
        {
            get { return (Thickness) GetValue(LabelMarginProperty); }
            set { SetValue(LabelMarginProperty, value); }
        }

        public Thickness StatusImageMargin
        {
            get { return (Thickness) GetValue(StatusImageMarginProperty); }
            set { SetValue(StatusImageMarginProperty, value); }
        }

        public Thickness UnitLabelMargin
        {
            get { return (Thickness)GetValue(UnitLabelMarginProperty); }
            set { SetValue(UnitLabelMarginProperty, value); }
        }

        public double StatusImageWidth
        {
            get { return (double) GetValue(StatusImageWidthProperty); }
            set { SetValue(StatusImageWidthProperty, value); }
        }

        public double StatusImageHeight
        {
            get { return (double) GetValue(StatusImageHeightProperty); }
            set { SetValue(StatusImageHeightProperty, value); }
        }

        /// <summary>
        /// The cast assumes the stored value is an int. The registration fixes that type, so
        /// SetValue rejects values of any other type.
        /// </summary>
        public int RadioButtonsColumns
        {
            get { return (int) GetValue(RadioButtonsColumnsProperty); }
            set { SetValue(RadioButtonsColumnsProperty, value); }
        }

        public Thickness ItemsMargin
        {
            get { return (Thickness) GetValue(ItemsMarginProperty); }
            set { SetValue(ItemsMarginProperty, value); }
        }

        public string GroupName
        {
            get { return (string) GetValue(GroupNameProperty); }
            set { SetValue(GroupNameProperty, value); }
        }

        public Style RadioButtonCustomStyle
        {
            get { return (Style) GetValue(RadioButtonCustomStyleProperty); }
            set { SetValue(RadioButtonCustomStyleProperty, value); }
        }

        public bool SetRadioButtonCustomStyle
        {
            get { return (bool) GetValue(SetRadioButtonCustomStyleProperty); }
            set { SetValue(SetRadioButtonCustomStyleProperty, value); }
        }

        /// <summary>
        /// Runs when RadioButtonCustomStyle changes on an instance, after the new value is stored.
        /// Each guard below returns early, and only a real change of style reaches the line that
        /// sets the flag.
        /// </summary>
        private static void RadioButtonCustomStyleChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            // The as cast gives null for any object that is not this control, and the next check
            // returns early in that case.
            var parameterRadioButtonsControl = dependencyObject as ParameterRadioButtonsControl;

            if (parameterRadioButtonsControl == null)
            {
                return;
            }

            // The callback is registered for this property only, so this check passes for every
            // call made through that registration.
            if (e.Property.Name != nameof(RadioButtonCustomStyle))
            {
                return;
            }

            // The static object.Equals accepts null on either side. So a change from null to null,
            // or to the same style instance, leaves the flag as it is.
            if (Equals(e.NewValue, e.OldValue))
            {
                return;
            }

            // Both directions set the flag. For example, null to styleA sets it true, and a later
            // styleA to null also sets it true rather than back to false.
            parameterRadioButtonsControl.SetRadioButtonCustomStyle = true;
        }
    }
}
