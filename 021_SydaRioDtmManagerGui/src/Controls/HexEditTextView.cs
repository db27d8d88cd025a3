/*
 * Renders a byte buffer owned by a HexEditControl as rows of an address, two hex digits per byte
 * and an optional printable-character column, and handles editing it with the keyboard, the mouse
 * and the clipboard. All geometry comes from one measured character width and line height, which
 * EnsureMetrics caches until UpdateInfoProperties clears the typeface. Positions are byte indexes
 * from 0 to Bytes.Count: the caret sits before byte _caretIndex, a selection runs between
 * _selectionAnchor and the caret, and _lowNibble records that the high digit of the caret byte has
 * already been typed. Every edit goes through the owner's InsertBytes, UpdateByte and RemoveBytes.
 * The owner then calls HandleBytesChanged, which clamps the caret and selection to the new length
 * and redraws.
 */
namespace SydaRio.DtmManager.Gui.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// The text view of a <see cref="HexEditControl"/>: draws the address, hex and text columns
    /// of the control's bytes, keeps the caret and selection and turns keys into byte edits.
    /// </summary>
    internal class HexEditTextView : Control
    {
        private readonly HexEditControl _owner;
        /// <summary>
        /// Created on the first UpdateCaret and reused afterwards; it draws both the caret and the
        /// selection rectangles.
        /// </summary>
        private CaretAdorner _caret;

        // The caret is before byte _caretIndex; _lowNibble is true once its high digit is typed.
        private int _caretIndex;
        private bool _lowNibble;
        /// <summary>
        /// -1 means there is no selection anchor; a value of zero or more is the index where a
        /// Shift-extended move started.
        /// </summary>
        private int _selectionAnchor = -1;

        private Typeface _typeface;
        private double _charWidth;
        private double _lineHeight;

        public HexEditTextView(HexEditControl owner)
        {
            _owner = owner;
            Focusable = true;
        }

        private IList<byte> Bytes
        {
            // A null buffer is treated as empty, so the index arithmetic below always has a list
            // to work with.
            get { return (IList<byte>)_owner.InternalBytes ?? new List<byte>(); }
        }

        private int BytesPerLine
        {
            // Kept at one or more so the divisions and remainders by it never divide by zero.
            get { return Math.Max(1, _owner.BytesPerLine); }
        }

        private bool HasSelection
        {
            // An anchor equal to the caret is an empty selection, so shift-moving back to the
            // start counts as no selection.
            get { return _selectionAnchor >= 0 && _selectionAnchor != _caretIndex; }
        }

        private int SelectionStart
        {
            // The anchor may lie on either side of the caret. For example, anchor 10 and caret 4
            // give start 4 and length 6, covering bytes 4 to 9.
            get { return Math.Min(_selectionAnchor, _caretIndex); }
        }

        private int SelectionLength
        {
            get { return Math.Abs(_selectionAnchor - _caretIndex); }
        }

        public bool CanCopy()
        {
            return HasSelection;
        }

        public bool CanCut()
        {
            return HasSelection && !_owner.IsReadOnly;
        }

        public bool CanPaste()
        {
            return !_owner.IsReadOnly && Clipboard.ContainsText();
        }

        public void Copy()
        {
            if (!HasSelection)
            {
                return;
            }

            // Copies the selected bytes as two-digit uppercase hex separated by spaces, for
            // example "0A FF 10", a form that ParseHex reads back.
            var text = new StringBuilder();
            for (int i = SelectionStart; i < SelectionStart + SelectionLength; i++)
            {
                if (text.Length > 0)
                {
                    text.Append(' ');
                }

                text.Append(Bytes[i].ToString("X2", CultureInfo.InvariantCulture));
            }

            Clipboard.SetText(text.ToString());
        }

        public void Cut(bool isReadOnly)
        {
            Copy();
            // The bytes are copied even when the view is read-only; they are only removed when it
            // is editable.
            if (!isReadOnly)
            {
                DeleteSelection();
            }
        }

        public void Paste()
        {
            // Text that is not a whole number of hex bytes gives null, and the paste changes
            // nothing.
            var bytes = ParseHex(Clipboard.GetText());
            if (bytes == null)
            {
                return;
            }

            // The pasted bytes replace any selection, are inserted at the caret, and the caret
            // ends up just after them.
            DeleteSelection();
            _owner.InsertBytes(_caretIndex, bytes);
            MoveCaret(_caretIndex + bytes.Length, false);
        }

        public void HandleBytesPerLineChanged()
        {
            InvalidateMeasure();
            InvalidateVisual();
            UpdateCaret();
        }

        public void UpdateInfoProperties()
        {
            // Clearing the typeface makes the next EnsureMetrics measure the character width and
            // line height again for the new font.
            _typeface = null;
            InvalidateMeasure();
            InvalidateVisual();
        }

        public void HandleBytesChanged()
        {
            // Data shrunk under the caret moves the caret to the new end and drops any half-typed
            // byte.
            if (_caretIndex > Bytes.Count)
            {
                _caretIndex = Bytes.Count;
                _lowNibble = false;
            }

            if (_selectionAnchor > Bytes.Count)
            {
                // An anchor beyond the new end cannot mark a selection, so it is dropped.
                _selectionAnchor = -1;
            }

            InvalidateMeasure();
            InvalidateVisual();
            UpdateCaret();
        }

        public void UpdateCaret()
        {
            EnsureMetrics();
            if (_caret == null)
            {
                _caret = new CaretAdorner(this);
            }

            // The caret shows only while the owner has keyboard focus, and in read-only mode only
            // if the owner allows a read-only caret.
            bool visible = _owner.IsKeyboardFocusWithin && (!_owner.IsReadOnly || _owner.IsReadOnlyCaretVisible);
            int line = _caretIndex / BytesPerLine;
            int column = _caretIndex % BytesPerLine;
            // A pending low digit moves the caret one character right, between the two digits of
            // the byte. For example, with a character width of 7 and column 0 the caret is at 7
            // instead of 0.
            var caretRect = new Rect(HexColumnX(column) + (_lowNibble ? _charWidth : 0), line * _lineHeight, 1, _lineHeight);

            Geometry selection = null;
            if (HasSelection)
            {
                var group = new GeometryGroup();
                for (int i = SelectionStart; i < SelectionStart + SelectionLength; i++)
                {
                    // Each selected byte gets a rectangle two characters wide over its hex digits,
                    // so a selection that spans lines follows the row layout.
                    group.Children.Add(new RectangleGeometry(new Rect(HexColumnX(i % BytesPerLine), (i / BytesPerLine) * _lineHeight, 2 * _charWidth, _lineHeight)));
                }

                selection = group;
            }

            _caret.Update(visible, caretRect, selection, Background, _owner.CaretBrush, _owner.SelectionBrush, _owner.SelectionOpacity);
        }

        public void ProcessPreviewKeyDown(KeyEventArgs e, bool isReadOnly)
        {
            // With Shift held, a move extends the selection from its anchor instead of clearing
            // it.
            bool extend = (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
            switch (e.Key)
            {
                case Key.Left:
                    MoveCaret(_caretIndex - 1, extend);
                    break;
                case Key.Right:
                    MoveCaret(_caretIndex + 1, extend);
                    break;
                case Key.Up:
                    MoveCaret(_caretIndex - BytesPerLine, extend);
                    break;
                case Key.Down:
                    MoveCaret(_caretIndex + BytesPerLine, extend);
                    break;
                case Key.Home:
                    // Home goes to the first byte of the caret's line. For example, with 16 bytes
                    // per line a caret at 20 moves to 16.
                    MoveCaret(_caretIndex - (_caretIndex % BytesPerLine), extend);
                    break;
                case Key.End:
                    // End targets the last byte of the line; for a caret at 20 that is 31, or the
                    // data length if that is smaller.
                    MoveCaret(Math.Min(Bytes.Count, _caretIndex - (_caretIndex % BytesPerLine) + BytesPerLine - 1), extend);
                    break;
                case Key.Delete:
                    if (isReadOnly)
                    {
                        // In read-only mode the key is returned unhandled, so nothing is changed
                        // or marked handled.
                        return;
                    }

                    if (HasSelection)
                    {
                        DeleteSelection();
                    }
                    else if (_caretIndex < Bytes.Count)
                    {
                        // Delete removes the byte after the caret and leaves the caret where it
                        // is.
                        _owner.RemoveBytes(_caretIndex, 1);
                    }

                    break;
                case Key.Back:
                    if (isReadOnly)
                    {
                        return;
                    }

                    if (HasSelection)
                    {
                        DeleteSelection();
                    }
                    else if (_caretIndex > 0)
                    {
                        // Backspace removes the byte before the caret and then steps the caret
                        // back onto the freed position.
                        _owner.RemoveBytes(_caretIndex - 1, 1);
                        MoveCaret(_caretIndex - 1, false);
                    }

                    break;
                default:
                    // Keys not listed here are left unhandled, so typed characters still reach
                    // ProcessTextInput.
                    return;
            }

            e.Handled = true;
        }

        public void ProcessTextInput(TextCompositionEventArgs e)
        {
            foreach (char c in e.Text)
            {
                // Characters that are not hex digits are skipped; the digits in the same input are
                // still applied.
                if (!Uri.IsHexDigit(c))
                {
                    continue;
                }

                int digit = Uri.FromHex(c);
                // Any selection is replaced by the first digit; after that there is no selection
                // left to delete.
                DeleteSelection();

                if (!_lowNibble)
                {
                    // The high digit starts a new byte at the end, or replaces the high digit of
                    // the byte under the caret.
                    if (_caretIndex >= Bytes.Count)
                    {
                        _owner.InsertBytes(_caretIndex, new[] { (byte)(digit << 4) });
                    }
                    else
                    {
                        // Example: with byte 0x3A under the caret, typing 7 gives (0x70 | 0x0A) =
                        // 0x7A, and the caret stays on that byte waiting for the low digit.
                        _owner.UpdateByte(_caretIndex, (byte)((digit << 4) | (Bytes[_caretIndex] & 0x0F)));
                    }

                    _lowNibble = true;
                }
                else
                {
                    // Continuing the example, typing C gives (0x70 | 0x0C) = 0x7C, and the caret
                    // moves to the next byte.
                    _owner.UpdateByte(_caretIndex, (byte)((Bytes[_caretIndex] & 0xF0) | digit));
                    _lowNibble = false;
                    _caretIndex++;
                }

                e.Handled = true;
            }

            InvalidateVisual();
            UpdateCaret();
        }

        public void ProcessLostKeyboardFocus()
        {
            // A half-typed byte is finished as it is: its new high digit stays and the next typing
            // starts a fresh high digit.
            _lowNibble = false;
            UpdateCaret();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            EnsureMetrics();
            Point position = e.GetPosition(this);
            int line = (int)(position.Y / _lineHeight);
            // Each byte occupies three characters, so the click's x is rounded to the nearest byte
            // column. For example, with a character width of 7 and no address, x = 50 gives
            // round(50 / 21) = 2.
            int column = (int)Math.Round((position.X - HexColumnX(0)) / (3 * _charWidth));
            column = Math.Max(0, Math.Min(BytesPerLine - 1, column));
            // The clicked line is not clamped here; MoveCaret limits the resulting index to the
            // data length.
            MoveCaret(line * BytesPerLine + column, (Keyboard.Modifiers & ModifierKeys.Shift) != 0);
            Focus();
            e.Handled = true;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            EnsureMetrics();
            // One line more than the full lines gives room for the caret after the last byte. For
            // example, 32 bytes at 16 per line give 3 lines.
            int lines = Bytes.Count / BytesPerLine + 1;
            double width = HexColumnX(BytesPerLine);
            if (_owner.ShowAscii)
            {
                // The printable-character column takes one separating character plus one character
                // per byte.
                width += (BytesPerLine + 1) * _charWidth;
            }

            return new Size(width, lines * _lineHeight);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            EnsureMetrics();
            drawingContext.DrawRectangle(Background, null, new Rect(RenderSize));
            var bytes = Bytes;
            int lines = bytes.Count / BytesPerLine + 1;
            for (int line = 0; line < lines; line++)
            {
                int first = line * BytesPerLine;
                int count = Math.Min(BytesPerLine, bytes.Count - first);
                if (count <= 0 && line > 0)
                {
                    break;
                }

                double y = line * _lineHeight;
                if (_owner.ShowAddress)
                {
                    DrawText(drawingContext, first.ToString("X8", CultureInfo.InvariantCulture), 0, y,
                             _owner.AddressFontFamily, _owner.AddressFontSize, _owner.AddressForeground);
                }

                var hex = new StringBuilder();
                var ascii = new StringBuilder();
                for (int i = 0; i < count; i++)
                {
                    byte b = bytes[first + i];
                    hex.Append(b.ToString("X2", CultureInfo.InvariantCulture)).Append(' ');
                    // Only bytes 0x20 to 0x7E are shown as their character; all other bytes show
                    // as a dot.
                    ascii.Append(b >= 0x20 && b < 0x7F ? (char)b : '.');
                }

                DrawText(drawingContext, hex.ToString(), HexColumnX(0), y, FontFamily, FontSize, Foreground);
                if (_owner.ShowAscii)
                {
                    DrawText(drawingContext, ascii.ToString(), HexColumnX(BytesPerLine) + _charWidth, y,
                             _owner.AsciiFontFamily, _owner.AsciiFontSize, _owner.AsciiForeground);
                }
            }
        }

        private void DrawText(DrawingContext drawingContext, string text, double x, double y, FontFamily family, double size, Brush brush)
        {
            // Columns without their own font family, size or brush fall back to the cached
            // typeface, the control's FontSize and its Foreground.
            var typeface = family == null ? _typeface : new Typeface(family, FontStyle, FontWeight, FontStretch);
            var formatted = new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface,
                                              size > 0 ? size : FontSize, brush ?? Foreground);
            drawingContext.DrawText(formatted, new Point(x, y));
        }

        private void EnsureMetrics()
        {
            if (_typeface != null)
            {
                return;
            }

            _typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);
            // The width of "0" is the unit for every column position, so the layout lines up as
            // long as all digits are that wide.
            var sample = new FormattedText("0", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, _typeface, FontSize, Brushes.Black);
            _charWidth = sample.WidthIncludingTrailingWhitespace;
            _lineHeight = sample.Height;
        }

        /// <summary>
        /// X of the hex digits of the given column; the address column takes nine characters.
        /// </summary>
        private double HexColumnX(int column)
        {
            // The address takes eight hex digits plus a space, and each byte takes two digits plus
            // a space. For example, with ShowAddress and a character width of 7, column 2 starts
            // at 63 + 42 = 105.
            double start = _owner.ShowAddress ? 9 * _charWidth : 0;
            return start + column * 3 * _charWidth;
        }

        private void MoveCaret(int index, bool extendSelection)
        {
            // Every move is clamped to 0 through Bytes.Count, the position after the last byte.
            index = Math.Max(0, Math.Min(Bytes.Count, index));
            if (extendSelection)
            {
                if (_selectionAnchor < 0)
                {
                    // The anchor is set only at the first extending move, so later Shift moves
                    // keep the selection's original start.
                    _selectionAnchor = _caretIndex;
                }
            }
            else
            {
                _selectionAnchor = -1;
            }

            _caretIndex = index;
            _lowNibble = false;
            BringCaretIntoView();
            UpdateCaret();
        }

        private void BringCaretIntoView()
        {
            var scrollViewer = _owner.ScrollViewer;
            if (scrollViewer == null)
            {
                return;
            }

            double top = (_caretIndex / BytesPerLine) * _lineHeight;
            if (top < scrollViewer.VerticalOffset)
            {
                // A caret line above the view is scrolled to the top; one below is scrolled so
                // that it ends exactly at the bottom.
                scrollViewer.ScrollToVerticalOffset(top);
            }
            else if (top + _lineHeight > scrollViewer.VerticalOffset + scrollViewer.ViewportHeight)
            {
                scrollViewer.ScrollToVerticalOffset(top + _lineHeight - scrollViewer.ViewportHeight);
            }
        }

        private void DeleteSelection()
        {
            if (!HasSelection)
            {
                return;
            }

            int start = SelectionStart;
            _owner.RemoveBytes(start, SelectionLength);
            // The anchor is cleared before MoveCaret so the move to the start of the removed range
            // cannot extend a selection.
            _selectionAnchor = -1;
            MoveCaret(start, false);
        }

        private static byte[] ParseHex(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            var digits = new StringBuilder();
            foreach (char c in text)
            {
                if (Uri.IsHexDigit(c))
                {
                    digits.Append(c);
                }
                else if (!char.IsWhiteSpace(c) && c != '-')
                {
                    return null;
                }
            }

            // No digits or an odd number of digits cannot be split into whole bytes, so the text
            // is rejected.
            if (digits.Length == 0 || digits.Length % 2 != 0)
            {
                return null;
            }

            var bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(digits.ToString(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return bytes;
        }
    }
}
