namespace SydaRio.DtmManager.Gui.Controls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// This adorner is used to display the caret for a <see cref="HexEditControl"/>.
    /// </summary>
    public class CaretAdorner : Adorner
    {
        /// <summary>
        /// Holds the caret drawing as a separate child so its opacity can be animated for blinking
        /// without also fading the selection, which this adorner draws itself in OnRender.
        /// </summary>
        private readonly CaretSubElement _caretElement;
        private readonly bool _isBlinkEnabled;
        private readonly Visual _view;
        private AdornerLayer _adornerLayer;
        private AnimationClock _blinkAnimationClock;
        private Rect _caretRect;
        private Geometry _selection;
        private Brush _caretBrush;
        private Brush _selectionBrush;

        /// <summary>
        /// Initializes a new instance of the <see cref="CaretAdorner"/> class.
        /// </summary>
        /// <param name="adornedElement">The adorned element.</param>
        public CaretAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            // Blinking is always on here; SetBlinkAnimation still skips the animation when the
            // system caret blink time is zero or less.
            this._isBlinkEnabled = true;
            this._caretElement = new CaretSubElement();
            this._caretElement.ClipToBounds = false;
            this._caretElement.SnapsToDevicePixels = true;
            // The child must be registered as a visual child, or VisualChildrenCount and
            // GetVisualChild would expose an element WPF never renders or arranges.
            this.AddVisualChild(this._caretElement);
            this._view = adornedElement;
        }

        /// <summary> 
        /// Gets the number of children <see cref="T:System.Windows.Media.Visual"/> elements for the <see cref="T:System.Windows.Documents.Adorner"/>. 
        /// </summary> 
        /// 
        /// <returns> 
        /// The number of children <see cref="T:System.Windows.Media.Visual"/> elements for the <see cref="T:System.Windows.Documents.Adorner"/>. 
        /// </returns> 
        protected override int VisualChildrenCount
        {
            get
            {
                if (this._caretElement != null)
                {
                    return 1;
                }

                return 0;
            }
        }

        [DllImport("user32.dll")]
        private static extern uint GetCaretBlinkTime();

        /// <summary>
        /// Keeps this adorner in exactly one adorner layer: added on first call, moved if the
        /// adorned element now resolves to a different layer, and removed if no layer is found any
        /// more. Update calls this every time, so repeated calls do not add it twice.
        /// </summary>
        private void Attach()
        {
            if (this._view == null)
            {
                return;
            }

            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this._view);
            if (adornerLayer != null)
            {
                if (this._adornerLayer == null)
                {
                    adornerLayer.Add(this);
                    this._adornerLayer = adornerLayer;
                }
                else if (!(this._adornerLayer).Equals(adornerLayer))
                {
                    this._adornerLayer.Remove(this);
                    this._adornerLayer = adornerLayer;
                    this._adornerLayer.Add(this);
                }
            }
            else if (this._adornerLayer != null)
            {
                this._adornerLayer.Remove(this);
                this._adornerLayer = null;
            }
        }

        /// <summary>
        /// Updates the caret to display.
        /// </summary>
        /// <param name="visible">Determines whether the caret is visible or not.</param>
        /// <param name="rectangle">The location of the caret.</param>
        /// <param name="selection">The selection to display.</param>
        /// <param name="background">The background brush of the text view. Used to calculate an appropriate caret brush if none is specified.</param>
        /// <param name="caretBrush">The brush to use for the caret.</param>
        /// <param name="selectionBrush">The brush to use for the selection.</param>
        /// <param name="selectionOpacity">The opacity of the <paramref name="selectionBrush"/>.</param>
        public void Update(
                bool visible, Rect rectangle, Geometry selection, Brush background, 
                Brush caretBrush, Brush selectionBrush, double selectionOpacity)
        {
            this._caretRect = rectangle;
            this._selection = selection;

            if (caretBrush != null)
            {
                this._caretBrush = caretBrush.Clone();
            }
            else
            {
                Color bgColor = SystemColors.WindowColor;
                if (background is SolidColorBrush)
                {
                    bgColor = ((SolidColorBrush)background).Color;
                }

                // The fallback caret colour is the bitwise inverse of the background, so it stays
                // visible on any solid background; a white background (255, 255, 255) gives a
                // black caret (0, 0, 0). Non-solid backgrounds fall back to the system window
                // colour.
                byte r = (byte)~bgColor.R;
                byte g = (byte)~bgColor.G;
                byte b = (byte)~bgColor.B;

                this._caretBrush = new SolidColorBrush(Color.FromArgb(0xFF, r, g, b));
                // A caret two or more units wide is drawn as a filled rectangle over the text, so
                // it is made translucent to keep the character beneath readable; a thin line caret
                // stays fully opaque.
                if (this._caretRect.Width >= 2)
                {
                    this._caretBrush.Opacity = 0.4;
                }
                else
                {
                    this._caretBrush.Opacity = 1.0;
                }
            }

            // Brushes are cloned before being changed so the caller's brush is never changed, and
            // frozen so the render pass can use them without further change notification.
            this._caretBrush.Freeze();

            if (selectionBrush != null)
            {
                this._selectionBrush = selectionBrush.Clone();
                // The caller-supplied opacity is applied to the clone, overriding any opacity the
                // passed brush already had.
                this._selectionBrush.Opacity = selectionOpacity;
            }
            else
            {
                this._selectionBrush = new SolidColorBrush(SystemColors.HighlightColor);
                this._selectionBrush.Opacity = selectionOpacity;
            }

            this._selectionBrush.Freeze();
            // Attach runs before the redraw so the adorner sits in the current layer before it is
            // invalidated.
            this.Attach();
            this.InvalidateVisual();
            // Every Update counts as a position change, so the blink cycle restarts and the caret
            // shows solid right after each move.
            this.SetBlinkAnimation(visible, true);
            this._caretElement.InvalidateVisual();
        }

        /// <summary> 
        /// Returns a <see cref="T:System.Windows.Media.Visual"/> child at the specified index from a collection of child elements. 
        /// </summary> 
        /// 
        /// <returns> 
        /// The requested child <see cref="T:System.Windows.Media.Visual"/> element. 
        /// </returns> 
        /// <param name="index">The zero-based index of the requested child element in the collection.</param><exception cref="T:System.ArgumentOutOfRangeException"><paramref name="index"/> is greater than or equal to <see cref="P:System.Windows.Media.VisualCollection.Count"/>, or <paramref name="index"/> is less than zero.</exception> 
        protected override Visual GetVisualChild(int index)
        {
            // There is only ever one child, the caret element, at index 0.
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            return this._caretElement;
        }

        /// <summary> 
        /// Implements any custom hit-testing logic.
        /// </summary> 
        /// 
        /// <returns> 
        /// Returns the result of the hit test. 
        /// </returns> 
        /// <param name="hitTestParameters">The hit-testing parameters. Inform the callback what to return.</param> 
        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            // we don't want to show a context menu for the caret
            // so we just return null
            return null;
        }

        /// <summary>
        /// This gets called when the caret state changes, ie. visible or not, or caret moves.
        /// </summary>
        /// <param name="visible">Determines whether the caret is visible or not.</param>
        /// <param name="positionChanged">Determines whether the caret location changed.</param>
        private void SetBlinkAnimation(bool visible, bool positionChanged)
        {
            this._caretElement.Visibility = visible ? Visibility.Visible : Visibility.Hidden;

            if (!this._isBlinkEnabled)
            {
                return;
            }

            // The system blink time is the length of one on or off phase, so a full on-off cycle
            // lasts twice as long; a blink time of 530 ms gives a 1060 ms cycle.
            int blinkTime = (int)GetCaretBlinkTime();
            if (blinkTime > 0)
            {
                var duration = new Duration(TimeSpan.FromMilliseconds(blinkTime * 2));
                // The clock is rebuilt only when none exists or the system blink time has changed;
                // otherwise the existing clock is restarted below.
                if (this._blinkAnimationClock == null || this._blinkAnimationClock.Timeline.Duration != duration)
                {
                    // The clock wasn't constructed yet, or the blink time changed.
                    // We'll construct a timeline and generate a clock.
                    var animation = new DoubleAnimationUsingKeyFrames();
                    // A null BeginTime keeps the clock from starting by itself; it is started
                    // explicitly through its controller.
                    animation.BeginTime = null;
                    animation.RepeatBehavior = RepeatBehavior.Forever;
                    // Opacity is 1 for the first half of each cycle and 0 for the second, with
                    // discrete steps so the caret switches on and off rather than fading.
                    animation.KeyFrames.Add(new DiscreteDoubleKeyFrame(1, KeyTime.FromPercent(0.0)));
                    animation.KeyFrames.Add(new DiscreteDoubleKeyFrame(0, KeyTime.FromPercent(0.5)));
                    animation.Duration = duration;
                    this._blinkAnimationClock = animation.CreateClock();

                    if (this._blinkAnimationClock.Controller != null)
                    {
                        this._blinkAnimationClock.Controller.Begin();
                    }

                    this._caretElement.ApplyAnimationClock(UIElement.OpacityProperty, this._blinkAnimationClock);
                }
            }
            else if (this._blinkAnimationClock != null)
            {
                // blinking disabled, but caret was previously blinking.
                // so we stop the animation
                this._caretElement.ApplyAnimationClock(UIElement.OpacityProperty, null);
                this._blinkAnimationClock = null;
            }

            if (this._blinkAnimationClock != null)
            {
                // Restarting on a move means the caret is never caught in its hidden half just
                // after the user types or moves it.
                if (visible && (this._blinkAnimationClock.CurrentState != ClockState.Active || positionChanged))
                {
                    // reset the blinking animation if the caret changed visibility
                    // or position.
                    if (this._blinkAnimationClock.Controller != null)
                    {
                        this._blinkAnimationClock.Controller.Begin();
                    }
                }
                else if (!visible)
                {
                    if (this._blinkAnimationClock.Controller != null)
                    {
                        this._blinkAnimationClock.Controller.Stop();
                    }
                }
            }
        }

        #region CaretSubElement

        /// <summary>
        /// This class will delegate back to the CaretAdorner when rendering.
        /// </summary>
        /// <remarks>
        /// We have this class so that we can render the caret transparent when it
        /// is inside a selection.
        /// </remarks>
        private class CaretSubElement : UIElement
        {
            /// <summary> 
            /// Implements any custom hit-testing logic.
            /// </summary> 
            /// 
            /// <returns> 
            /// Returns the result of the hit test. 
            /// </returns> 
            /// <param name="hitTestParameters">The hit-testing parameters. Inform the callback what to return.</param> 
            protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
            {
                return null;
            }

            /// <summary> 
            /// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
            /// The rendering instructions for this element are not used directly when 
            /// this method is invoked, and are instead preserved for later asynchronous use by layout and drawing. 
            /// </summary> 
            /// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
            protected override void OnRender(DrawingContext drawingContext)
            {
                // The sub-element holds no drawing state of its own; it asks the parent adorner to
                // render the caret into its context, so the caret opacity animation applies only
                // to the caret.
                var parent = VisualTreeHelper.GetParent(this) as CaretAdorner;
                if (parent != null)
                {
                    parent.OnRenderCaretSubElement(drawingContext);
                }
            }
        }

        #endregion

        #region Layout

        private void OnRenderCaretSubElement(DrawingContext drawingContext)
        {
            if (this._caretBrush != null)
            {
                // Wide carets are filled rectangles; narrower ones are drawn as a vertical line of
                // the caret's width.
                if (this._caretRect.Width >= 2)
                {
                    drawingContext.DrawRectangle(this._caretBrush, null, this._caretRect);
                }
                else
                {
                    var pen = new Pen(this._caretBrush, this._caretRect.Width);
                    // Guidelines are offset by half the pen thickness so a thin line is snapped to
                    // whole device pixels and does not blur across two pixel columns.
                    double backshift = pen.Thickness / 2;

                    var gs = new GuidelineSet();
                    gs.GuidelinesX.Add(this._caretRect.Left + backshift);
                    gs.GuidelinesX.Add(this._caretRect.Right + backshift);
                    gs.GuidelinesY.Add(this._caretRect.Top + backshift);
                    gs.GuidelinesY.Add(this._caretRect.Bottom + backshift);
                    drawingContext.PushGuidelineSet(gs);

                    drawingContext.DrawLine(new Pen(this._caretBrush, this._caretRect.Width), this._caretRect.TopLeft, this._caretRect.BottomLeft);
                    drawingContext.Pop();
                }
            }
        }

        /// <summary> 
        /// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/> derived class. 
        /// </summary> 
        /// <returns> 
        /// The actual size that is used after the element is arranged in layout. 
        /// </returns> 
        /// <param name="availableSize">The size that this element should use to arrange its child elements.</param> 
        protected override Size ArrangeOverride(Size availableSize)
        {
            // The caret element gets the whole adorner area, since the caret rectangle is given in
            // the adorned element's coordinates rather than relative to the element.
            this._caretElement.Arrange(new Rect(new Point(0.0, 0.0), availableSize));
            return availableSize;
        }

        /// <summary> 
        /// When overridden in a derived class, measures the size in layout required for child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/>-derived class. 
        /// </summary> 
        /// <returns> 
        /// The size that this element determines it needs during layout, based on its calculations of child element sizes.
        /// </returns> 
        /// <param name="availableSize">The available size that this element can give to child elements. Indicates an upper limit that child elements should not exceed.</param> 
        protected override Size MeasureOverride(Size availableSize)
        {
            base.MeasureOverride(availableSize);
            this._caretElement.InvalidateVisual();
            // An infinite available size cannot be returned from measure, so it is replaced by a
            // large finite value; half of MaxValue leaves room so later arithmetic does not
            // overflow to infinity.
            return new Size(
                double.IsInfinity(availableSize.Width) ? double.MaxValue / 2 : availableSize.Width,
                double.IsInfinity(availableSize.Height) ? double.MaxValue / 2 : availableSize.Height);
        }

        /// <summary>
        /// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
        /// The rendering instructions for this element are not used directly when 
        /// this method is invoked, and are instead preserved for later asynchronous use by layout and drawing. 
        /// </summary> 
        /// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Only the selection is drawn here; the caret is drawn by the child so its blink
            // opacity does not affect the selection.
            if (this._selection != null && this._selectionBrush != null)
            {
                drawingContext.DrawGeometry(this._selectionBrush, null, this._selection);
            }
        }

        #endregion
    }
}
