using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Fdt.NI.Windows.Forms
{
    /// <summary>
    /// Represents a DataGridViewDisableButtonCell, which you can use to support data entry and
    /// display. DataGridViewDisableButtonCell derives from DataGridViewButtonCell only purpose is to
    /// provide support to draw the button as disabled.
    /// When the cell value is false the button is drawn disabled and shows the ButtonText
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        private System.ComponentModel.IContainer components=null;        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        /// <summary>
        /// This is the caption for both the enabled and the disabled button, because the cell Value
        /// only holds the enable flag.
        /// </summary>
        private string buttonText;
        /// <summary>
        /// Gets and sets the button text the run time
        /// </summary>
        public string ButtonText
        {
            get { return this.buttonText; }
            set { this.buttonText = value; }
        }
        /// <summary>
        /// Copy the contents of the cell into another 
        /// DataGridViewDisableButtonCell
        /// </summary>
        /// <returns>The new cell</returns>
        public override Object Clone()
        {
            // The cast holds because the base clone creates an instance of the cell's own runtime
            // type.
            DataGridViewDisableButtonCell cell =
                (DataGridViewDisableButtonCell)base.Clone();
            cell.buttonText = this.buttonText;
            return cell;
        }
        /// <summary>
        /// Create a default DataGridViewDisableButtonCell
        /// </summary>
        public DataGridViewDisableButtonCell()
        {
            if (this.UseColumnTextForButtonValue && this.OwningColumn != null)
            {
                this.buttonText = this.OwningColumn.HeaderText;
            }
        }
        /// <summary>
        /// Paints the current DataGridViewDisableButtonCell element with the specified graphics, clipping rectangle, cell bounds, cell row index, element state, value, formatted value, error text, cell style, advanced border style, and paint settings.
        /// </summary>
        /// <param name="graphics">The System.Drawing.Graphics used to paint the DataGridViewDisableButtonCell.</param>
        /// <param name="clipBounds">A System.Drawing.Rectangle that represents the area of the System.Windows.Forms.DataGridView that needs to be repainted.</param>
        /// <param name="cellBounds">A System.Drawing.Rectangle that contains the bounds of the System.Windows.Forms.DataGridViewCell being painted.</param>
        /// <param name="rowIndex">The zero-based row index of the cell being painted.</param>
        /// <param name="elementState">A bitwise combination of the System.Windows.Forms.DataGridViewElementStates values that specifies the state of the cell.</param>
        /// <param name="value">The System.Windows.Forms.DataGridViewDisableButtonCell value to paint.</param>
        /// <param name="formattedValue">The formatted System.Windows.Forms.DataGridViewDisableButtonCell value to paint.</param>
        /// <param name="errorText">An error message that is associated with the cell.</param>
        /// <param name="cellStyle">A System.Windows.Forms.DataGridViewCellStyle that contains formatting and style information about the cell.</param>
        /// <param name="advancedBorderStyle">A System.Windows.Forms.DataGridViewAdvancedBorderStyle that contains border styles for the cell that are to be painted.</param>
        /// <param name="paintParts">A bitwise combination of the System.Windows.Forms.DataGridViewPaintParts values that specifies which parts of the cell need to be painted.</param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {
                // The cell is drawn disabled only when its value's text equals false.ToString(),
                // which is "False". A bool false or the string "False" matches, but "false" or "0"
                // does not. A null value takes the enabled path.
                if (this != null && this.Value != null && this.Value.ToString() == false.ToString())
                {
                    // The background and border are drawn only when the grid requests them in
                    // paintParts, as the base cell does.
                    if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                    {
                        SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                        graphics.FillRectangle(cellBackground, cellBounds);
                        cellBackground.Dispose();
                    }
                    if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                    {
                        PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                    }
                    // This moves the button inside the left and top borders and shrinks it by the
                    // right and bottom widths. For example, a 100x20 cell with 1-pixel borders
                    // starts one pixel right and one pixel down and is 99x19.
                    Rectangle buttonArea = cellBounds;
                    Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
                    buttonArea.X += buttonAdjustment.X;
                    buttonArea.Y += buttonAdjustment.Y;
                    buttonArea.Height -= buttonAdjustment.Height;
                    buttonArea.Width -= buttonAdjustment.Width;
                    ButtonRenderer.DrawButton(graphics, buttonArea, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
                    // The disabled caption is always ButtonText drawn in GrayText, never the cell
                    // value. It is drawn only when the formatted value is a string.
                    if (this.FormattedValue is string)
                    {
                        TextRenderer.DrawText(graphics, this.buttonText,
                            this.DataGridView.Font, buttonArea, SystemColors.GrayText);
                    }
                }
                else
                {
                    // ButtonText is passed as both the value and the formatted value. The enabled
                    // button therefore shows ButtonText, while the cell's own Value only acts as
                    // the enable flag.
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState,
                        this.buttonText, this.buttonText, errorText, cellStyle,
                        advancedBorderStyle, paintParts);
                }
            }
            catch (Exception mye)
            {
                // Any exception from a painting step stops painting this cell here and goes no
                // further.
                String exception=mye.Message;
            }
            
        }
    }
}
