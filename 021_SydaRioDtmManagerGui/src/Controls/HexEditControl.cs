/*
 * Presents an editable byte list inside a templated control: Bytes is copied into the observable
 * working copy InternalBytes, and every change to that copy is written back into Bytes. A
 * HexEditTextView is created once the template supplies a ScrollViewer named PART_ContentHost, and
 * it is wrapped in an AdornerDecorator. Dependency property callbacks, clipboard commands,
 * keyboard input and focus events are forwarded to that view. Each forwarding step checks for a
 * null view first, so before the template is applied they do nothing.
 */
namespace SydaRio.DtmManager.Gui.Controls
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// A simple hexadecimal editor control
    /// </summary>
    public class HexEditControl : TextControlBaseProperties
    {
        /// <summary>
        /// The ScrollViewer from the template that hosts the text view; it is null until
        /// OnApplyTemplate finds PART_ContentHost, and it is released again whenever the template
        /// is reapplied.
        /// </summary>
        private ScrollViewer _contentHost;
        /// <summary>
        /// Created once on the first successful template attach and then reused across template
        /// changes; every handler below checks it for null because input and property changes can
        /// arrive before it exists.
        /// </summary>
        private HexEditTextView _textView;

        /// <summary>
        /// The caller's byte list; edits are not made on it directly but on InternalBytes, and then
        /// copied back into whatever list this property holds, so the list must accept Clear and
        /// Add.
        /// </summary>
        public static readonly DependencyProperty BytesProperty =
            DependencyProperty.Register("Bytes", typeof(IList<byte>), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(BytesPropertyPropertyChangedCallback)
                                        {
                                            DefaultValue = new List<byte>(),
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                                        });

        /// <summary>
        /// This and the other display options below all route through HandleInfoPropertiesChanged,
        /// so a change to any of them asks the text view to reread them through
        /// UpdateInfoProperties.
        /// </summary>
        public static readonly DependencyProperty ShowAddressProperty =
            DependencyProperty.Register("ShowAddress", typeof(bool), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(ShowAddressPropertyPropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = true
                                        });

        /// <summary>
        /// A FontFamily to use in the address section, defaults to "Courier New".
        /// </summary>
        public static readonly DependencyProperty AddressFontFamilyProperty =
            DependencyProperty.Register("AddressFontFamily", typeof(FontFamily), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(AddressFontFamilyPropertyPropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = new FontFamily("Courier New")
                                        });

        /// <summary>
        /// Defaults to null, as do the foreground brushes below; the control passes the value on
        /// unchanged, and the text view decides what null means.
        /// </summary>
        public static readonly DependencyProperty AsciiFontFamilyProperty =
            DependencyProperty.Register("AsciiFontFamily", typeof(FontFamily), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(AsciiFontFamilyPropertyPropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = null
                                        });

        /// <summary>
        /// The default of -1.0 is passed on to the text view unchanged, like any other value; this
        /// control does no range checking on it.
        /// </summary>
        public static readonly DependencyProperty AddressFontSizeProperty =
            DependencyProperty.Register("AddressFontSize", typeof(double), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(AddressFontSizePropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = -1.0
                                        });

        public static readonly DependencyProperty AsciiFontSizeProperty =
            DependencyProperty.Register("AsciiFontSize", typeof(double), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(AsciiFontSizePropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = -1.0
                                        });

        public static readonly DependencyProperty AddressForegroundProperty =
            DependencyProperty.Register("AddressForeground", typeof(Brush), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(AddressForegroundPropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = null
                                        });

        public static readonly DependencyProperty AsciiForegroundProperty =
            DependencyProperty.Register("AsciiForeground", typeof(Brush), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(AsciiForegroundPropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = null
                                        });

        public static readonly DependencyProperty ShowAsciiProperty =
            DependencyProperty.Register("ShowAscii", typeof(bool), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(ShowAsciiPropertyPropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = true
                                        });

        /// <summary>
        /// Unlike the other display options, a change here calls HandleBytesPerLineChanged on the
        /// view rather than UpdateInfoProperties.
        /// </summary>
        public static readonly DependencyProperty BytesPerLineProperty =
            DependencyProperty.Register("BytesPerLine", typeof(int), typeof(HexEditControl),
                                        new FrameworkPropertyMetadata(BytesPerLinePropertyPropertyChangedCallback)
                                        {
                                            BindsTwoWayByDefault = false,
                                            DefaultUpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                                            DefaultValue = 16
                                        });

        /// <summary>
        /// Working copy that edits go through; the setter is private so it is only replaced when
        /// Bytes changes, and the CollectionChanged handler is moved from the old copy to the new
        /// one.
        /// </summary>
        internal ObservableCollection<byte> InternalBytes { get; private set; }

        static HexEditControl()
        {
            // Makes the control look up a default style keyed by its own type; that style's
            // template must contain the PART_ContentHost ScrollViewer, or no text view is ever
            // created.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HexEditControl), new FrameworkPropertyMetadata(typeof(HexEditControl)));
        }

        public HexEditControl()
        {
            // With these bindings, the standard cut, copy and paste commands (menu items and their
            // usual key gestures) reach the text view while focus is inside this control.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, HandleCut, HandleCanCut));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, HandleCopy, HandleCanCopy));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, HandlePaste, HandleCanPaste));

            // Builds the working copy from the default Bytes value, since no property change
            // occurs until Bytes is set.
            HandleBytesPropertyChanged();
        }

        /// <summary>
        /// If the view does not exist yet, CanExecute is left at its default of false, so the
        /// command shows as disabled; the same holds for copy and cut below.
        /// </summary>
        private void HandleCanPaste(object sender, CanExecuteRoutedEventArgs args)
        {
            if (_textView != null)
            {
                args.CanExecute = _textView.CanPaste();
            }
        }

        private void HandleCanCopy(object sender, CanExecuteRoutedEventArgs args)
        {
            if (_textView != null)
            {
                args.CanExecute = _textView.CanCopy();
            }
        }

        private void HandleCanCut(object sender, CanExecuteRoutedEventArgs args)
        {
            if (_textView != null)
            {
                args.CanExecute = _textView.CanCut();
            }
        }

        /// <summary>
        /// Unlike cut, paste is not passed IsReadOnly here, so the view decides on its own whether
        /// a paste may proceed.
        /// </summary>
        private void HandlePaste(object sender, ExecutedRoutedEventArgs args)
        {
            if (_textView != null)
            {
                _textView.Paste();
            }
        }

        private void HandleCut(object sender, ExecutedRoutedEventArgs args)
        {
            if (_textView != null)
            {
                _textView.Cut(IsReadOnly);
            }
        }

        /// <summary>
        /// Static callback required by the metadata; it recovers the instance and forwards the
        /// change, ignoring sources of any other type. The callbacks below follow the same pattern.
        /// </summary>
        private static void BytesPerLinePropertyPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleBytesPerLinePropertyChanged();
        }

        /// <summary>
        /// Reached before the template is applied as well; the null check drops the notification
        /// then, and the view reads BytesPerLine itself when it is created.
        /// </summary>
        private void HandleBytesPerLinePropertyChanged()
        {
            if (_textView != null)
            {
                _textView.HandleBytesPerLineChanged();
            }
        }

        private void HandleCopy(object sender, ExecutedRoutedEventArgs args)
        {
            if (_textView != null)
            {
                _textView.Copy();
            }
        }

        public IList<byte> Bytes
        {
            get { return (IList<byte>)GetValue(BytesProperty); }
            set { SetValue(BytesProperty, value); }
        }

        public bool ShowAddress
        {
            get { return (bool)GetValue(ShowAddressProperty); }
            set { SetValue(ShowAddressProperty, value); }
        }

        public bool ShowAscii
        {
            get { return (bool)GetValue(ShowAsciiProperty); }
            set { SetValue(ShowAsciiProperty, value); }
        }

        public FontFamily AddressFontFamily
        {
            get { return (FontFamily)GetValue(AddressFontFamilyProperty); }
            set { SetValue(AddressFontFamilyProperty, value); }
        }

        public FontFamily AsciiFontFamily
        {
            get { return (FontFamily)GetValue(AsciiFontFamilyProperty); }
            set { SetValue(AsciiFontFamilyProperty, value); }
        }

        public double AddressFontSize
        {
            get { return (double)GetValue(AddressFontSizeProperty); }
            set { SetValue(AddressFontSizeProperty, value); }
        }

        public double AsciiFontSize
        {
            get { return (double)GetValue(AsciiFontSizeProperty); }
            set { SetValue(AsciiFontSizeProperty, value); }
        }

        public Brush AddressForeground
        {
            get { return (Brush)GetValue(AddressForegroundProperty); }
            set { SetValue(AddressForegroundProperty, value); }
        }

        public Brush AsciiForeground
        {
            get { return (Brush)GetValue(AsciiForegroundProperty); }
            set { SetValue(AsciiForegroundProperty, value); }
        }

        public int BytesPerLine
        {
            get { return (int)GetValue(BytesPerLineProperty); }
            set { SetValue(BytesPerLineProperty, value); }
        }

        /// <summary>
        /// Runs when a new list is assigned to Bytes, not when the existing list is changed in
        /// place, since an in-place change does not raise a property change.
        /// </summary>
        private static void BytesPropertyPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            HexEditControl hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleBytesPropertyChanged();
        }

        private static void AsciiForegroundPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        private static void AddressForegroundPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        private static void AsciiFontSizePropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        private static void AddressFontSizePropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        private static void AsciiFontFamilyPropertyPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        private static void AddressFontFamilyPropertyPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        private static void ShowAsciiPropertyPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        private static void ShowAddressPropertyPropertyChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var hexEdit = source as HexEditControl;
            if (hexEdit == null)
            {
                return;
            }

            hexEdit.HandleInfoPropertiesChanged();
        }

        /// <summary>
        /// One refresh path shared by all the address and ASCII display options; it is skipped
        /// until the view exists, because the view calls UpdateInfoProperties itself when it is
        /// created.
        /// </summary>
        private void HandleInfoPropertiesChanged()
        {
            if (_textView != null)
            {
                _textView.UpdateInfoProperties();
            }
        }

        /// <summary>
        /// Set to true while OnInternalBytesCollectionChanged writes the working copy back into
        /// Bytes; during that window HandleBytesPropertyChanged returns at once, so the working
        /// copy is not rebuilt from the list being written.
        /// </summary>
        private bool _fieldChangedByCode;

        /// <summary>
        /// Rebuilds the working copy from the current Bytes list and moves the collection
        /// subscription to it; the old copy is detached first so its later changes no longer reach
        /// Bytes.
        /// </summary>
        private void HandleBytesPropertyChanged()
        {
            if (_fieldChangedByCode)
            {
                return;
            }

            if (InternalBytes != null)
            {
                InternalBytes.CollectionChanged -= OnInternalBytesCollectionChanged;
            }

            InternalBytes = new ObservableCollection<byte>(Bytes);
            InternalBytes.CollectionChanged += OnInternalBytesCollectionChanged;

            if (_textView != null)
            {
                _textView.HandleBytesChanged();
            }
        }

        /// <summary>
        /// Mirrors the whole working copy into Bytes on every change, whatever kind of change it
        /// is. For example, inserting 3 bytes one at a time rewrites all of Bytes 3 times.
        /// </summary>
        private void OnInternalBytesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _fieldChangedByCode = true;
            Bytes.Clear();
            foreach (byte b in InternalBytes)
            {
                Bytes.Add(b);
            }
            _fieldChangedByCode = false;
        }

        /// <summary>
        /// WPF calls this each time a template is applied, so attaching may happen more than once
        /// over the control's lifetime.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            AttachToVisualTree();
        }

        /// <summary>
        /// Safe to repeat: any previous host is emptied and unsubscribed first, so the decorator
        /// holding the view can be placed into the new host. Without that step the decorator would
        /// still have a parent and could not be added again.
        /// </summary>
        private void AttachToVisualTree()
        {
            Trace.WriteLine("AttachToVisualTree" + IsKeyboardFocusWithin);

            if (_contentHost != null)
            {
                _contentHost.Content = null;
                _contentHost.ScrollChanged -= HandleScrollChanged;
                _contentHost = null;
            }

            // If the template lacks a ScrollViewer with this name, the method returns here and the
            // control stays without a view.
            _contentHost = GetTemplateChild("PART_ContentHost") as ScrollViewer;
            if (_contentHost == null)
            {
                return;
            }

            _contentHost.ScrollChanged += HandleScrollChanged;

            // The font and direction values are copied only when the view is created; after that,
            // OnPropertyChanged forwards each change as it happens.
            if (_textView == null)
            {
                _textView = new HexEditTextView(this);
                _textView.Background = new SolidColorBrush(Colors.Transparent);
                _textView.FontFamily = FontFamily;
                _textView.FontStyle = FontStyle;
                _textView.FontWeight = FontWeight;
                _textView.FontStretch = FontStretch;
                _textView.FontSize = FontSize;
                _textView.FlowDirection = FlowDirection;
                _textView.Foreground = Foreground;
                _textView.FocusVisualStyle = FocusVisualStyle;
                _textView.Focusable = true;
                _textView.UpdateInfoProperties();

                // Setting Child makes the decorator the parent of the view, which is how
                // _textView.Parent finds it below; the decorator also supplies the adorner layer
                // that AdornerLayer.GetAdornerLayer looks up for the view.
                var adornerDecorater = new AdornerDecorator { Child = _textView };

                // The view is given the current bytes straight away, because any
                // HandleBytesPropertyChanged that ran earlier found no view to notify.
                _textView.HandleBytesChanged();
            }

            // The decorator, not the view itself, becomes the scrolled content, so the adorner
            // layer scrolls together with the view.
            _contentHost.Content = _textView.Parent;
        }

        /// <summary>
        /// The template's scroll host, for use by the text view; it returns null until a template
        /// with PART_ContentHost has been applied.
        /// </summary>
        internal ScrollViewer ScrollViewer
        {
            get { return _contentHost; }
        }

        /// <summary>
        /// Redraws the view after any scroll change (offset, extent or viewport) so it can draw for
        /// the new scroll position.
        /// </summary>
        private void HandleScrollChanged(object sender, ScrollChangedEventArgs args)
        {
            if (_textView != null)
            {
                _textView.InvalidateVisual();
            }
        }

        /// <summary>
        /// Lets the caret be redrawn when focus arrives, since its appearance can depend on focus
        /// state.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (_textView != null)
            {
                _textView.UpdateCaret();
            }
        }

        /// <summary>
        /// The view gets the key first and may mark it handled; only unhandled keys reach the base
        /// class, so editing keys the view handles do not also trigger default behaviour.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (_textView != null)
            {
                _textView.ProcessPreviewKeyDown(e, IsReadOnly);
            }

            if (!e.Handled)
            {
                base.OnPreviewKeyDown(e);
            }
        }

        /// <summary>
        /// Typed text is sent to the view only when editing is allowed; in read-only mode, or
        /// before the view exists, it goes to the base class instead.
        /// </summary>
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            if (_textView != null && !IsReadOnly)
            {
                _textView.ProcessTextInput(e);
            }
            else
            {
                base.OnTextInput(e);
            }
        }

        /// <summary>
        /// Always lets the view react to losing keyboard focus, whether or not the control is
        /// read-only, before the base handling runs.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            Trace.WriteLine("OnLostKeyboardFocus");

            if (_textView != null)
            {
                _textView.ProcessLostKeyboardFocus();
            }

            base.OnLostKeyboardFocus(e);
        }

        /// <summary>
        /// Logical focus loss calls the same view method, but only when the control is not
        /// read-only, so a read-only control reacts through OnLostKeyboardFocus alone.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            if (_textView != null && !IsReadOnly)
            {
                _textView.ProcessLostKeyboardFocus();
            }

            base.OnLostFocus(e);
        }

        /// <summary>
        /// Replaces one byte in the working copy; the resulting change event copies it back into
        /// Bytes. Here the view is not refreshed, unlike the bulk methods below, and an index
        /// outside the copy throws from the collection indexer.
        /// </summary>
        public void UpdateByte(int byteIndex, byte value)
        {
            InternalBytes[byteIndex] = value;
        }

        /// <summary>
        /// Any index at or past the end appends instead of throwing. For example, with 4 bytes,
        /// InsertByte(7, x) puts x at index 4.
        /// </summary>
        public void InsertByte(int byteIndex, byte value)
        {
            if (byteIndex < InternalBytes.Count)
            {
                InternalBytes.Insert(byteIndex, value);
            }
            else
            {
                InternalBytes.Add(value);
            }
        }

        public void RemoveByte(int byteIndex)
        {
            InternalBytes.RemoveAt(byteIndex);
        }

        /// <summary>
        /// Removes at the same index each time because the following bytes move down. For example,
        /// RemoveBytes(3, 2) on 6 bytes removes the original items 3 and 4.
        /// </summary>
        public void RemoveBytes(int byteIndex, int count)
        {
            try
            {
                for (int i = 0; i < count; ++i)
                {
                    RemoveByte(byteIndex);
                }
            }
            finally
            {
                if (_textView != null)
                {
                    _textView.HandleBytesChanged();
                }
            }
        }

        /// <summary>
        /// Byte i goes to byteIndex + i, so the inserted block keeps its order. For example,
        /// inserting {A, B} at 2 puts A at 2 and B at 3, and anything beyond the end is appended.
        /// </summary>
        public void InsertBytes(int byteIndex, byte[] bytes)
        {
            try
            {
                for (int i = 0; i < bytes.Length; ++i)
                {
                    InsertByte(byteIndex + i, bytes[i]);
                }
            }
            finally
            {
                if (_textView != null)
                {
                    _textView.HandleBytesChanged();
                }
            }
        }

        /// <summary>
        /// Forwards inherited text formatting to the view, so it follows the control's own
        /// settings, and refreshes the caret when one of the caret or selection properties changes.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            if (args.Property == FontFamilyProperty
                || args.Property == FontStyleProperty
                || args.Property == FontWeightProperty
                || args.Property == FontStretchProperty
                || args.Property == FontSizeProperty
                || args.Property == FlowDirectionProperty
                || args.Property == ForegroundProperty)
            {
                if (_textView != null)
                {
                    // Copies the new value straight onto the same property of the view, so a later
                    // change in the control replaces whatever the view held before.
                    _textView.SetValue(args.Property, args.NewValue);
                }
            }

            // These are TextBoxBase properties; a change to any of them alters how the caret or
            // selection is drawn, so the caret is updated rather than the layout.
            if (args.Property == TextBoxBase.CaretBrushProperty
                || args.Property == TextBoxBase.IsReadOnlyCaretVisibleProperty
                || args.Property == TextBoxBase.IsReadOnlyProperty
                || args.Property == TextBoxBase.SelectionBrushProperty
                || args.Property == TextBoxBase.SelectionOpacityProperty)
            {
                if (_textView != null)
                {
                    _textView.UpdateCaret();
                }
            }
        }
    }
}
