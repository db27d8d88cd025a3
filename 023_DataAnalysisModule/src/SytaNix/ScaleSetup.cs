/*
 * A modal dialog with four text boxes for the low and high limits of the X and Y axes. Each
 * property converts between its box's text and a nullable double, so a caller can set the
 * properties before ShowDialog and read them back after OK. Text that is blank or does not parse
 * comes back as null, the same as no limit.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SytaNix
{
    /// <summary>
    /// Asks for the axis limits of the chart; a field left empty gives no limit.
    /// </summary>
    public class ScaleSetup : Form
    {
        private readonly TextBox textXLow = new TextBox();
        private readonly TextBox textXHigh = new TextBox();
        private readonly TextBox textYLow = new TextBox();
        private readonly TextBox textYHigh = new TextBox();

        public ScaleSetup()
        {
            Text = "Scale Setup";
            Size = new Size(300, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Rows sit 30 pixels apart; AddRow places each label 3 pixels below the top of its box
            // so the text lines up.
            AddRow("X axis low", textXLow, 10);
            AddRow("X axis high", textXHigh, 40);
            AddRow("Y axis low", textYLow, 70);
            AddRow("Y axis high", textYHigh, 100);
            // Giving OK and Cancel a DialogResult lets a click close the modal dialog with that
            // result, with no handler needed.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(110, 140, 75, 24);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(195, 140, 75, 24);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public double? XAxisLow
        {
            get { return Read(textXLow); }
            set { Write(textXLow, value); }
        }

        public double? XAxisHigh
        {
            get { return Read(textXHigh); }
            set { Write(textXHigh, value); }
        }

        public double? YAxisLow
        {
            get { return Read(textYLow); }
            set { Write(textYLow, value); }
        }

        public double? YAxisHigh
        {
            get { return Read(textYHigh); }
            set { Write(textYHigh, value); }
        }

        private void AddRow(string caption, TextBox box, int top)
        {
            Label label = new Label { Text = caption };
            label.SetBounds(10, top + 3, 100, 20);
            box.SetBounds(120, top, 150, 20);
            Controls.Add(label);
            Controls.Add(box);
        }

        private static double? Read(TextBox box)
        {
            double value;
            // The text is trimmed, then parsed in the current culture with NumberStyles.Float,
            // which allows a sign, a decimal point and an exponent but not thousands separators;
            // in en-US, "1e3" gives 1000 while "1,000" gives null.
            if (double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            return null;
        }

        private static void Write(TextBox box, double? value)
        {
            // G6 keeps six significant digits, so 3.14159265 shows as "3.14159" and 1234567 as
            // "1.23457E+06"; reading the box back yields the rounded value.
            box.Text = value.HasValue ? value.Value.ToString("G6", CultureInfo.CurrentCulture) : string.Empty;
        }
    }
}
