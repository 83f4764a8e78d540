/*
 * Draws a WinForms grid cell with four stacked progress bars and an overall percentage. Each paint
 * merges the progress-values object passed as the cell value into the cell's stored readings. The
 * average of the four readings becomes the percentage text and sets the Complete flag. The base
 * image cell paints only the background and borders, and the bars and text are drawn over them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace noSyClasses
{
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            // Cells added under this column are modelled on this template, so they paint as
            // progress cells.
            CellTemplate = new DataGridViewProgressCell();
        }
    }

    public class DataGridViewProgressCell : DataGridViewImageCell
    {
        private bool IsComplete;

        private static Image emptyImage;

        static DataGridViewProgressCell()
        {
            emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// These are the running readings for this cell. They start at 0, and Paint overwrites them
        /// one field at a time from incoming values.
        /// </summary>
        nosyProgressValues progressVals = new nosyProgressValues();

        public DataGridViewProgressCell()
        {
            // set the ValueType property
            this.ValueType = typeof(int);
        }

        // GetFormattedValue override for setting the DataGridView image
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Whatever the value is, the base image cell gets the shared blank image, so it never
            // tries to render the int or progress object as an image.
            return emptyImage;
        }

        public bool Complete
        {
            get
            {
                return IsComplete;
            }
            set
            {
                IsComplete = value;
            }
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // An int value, such as the default for the declared ValueType, carries no readings,
            // so the stored values are drawn as they are.
            if (value != null && value.GetType().ToString() != "System.Int32")
            {
                nosyProgressValues readings = (nosyProgressValues)value;
                // A reading below 0, such as -1, keeps the stored value, so callers can update one
                // stage at a time.
                if (readings.FileProgress > -1)
                {
                    this.progressVals.FileProgress = readings.FileProgress;
                }

                if (readings.ImageProgress > -1)
                {
                    this.progressVals.ImageProgress = readings.ImageProgress;
                }

                if (readings.CSSProgress > -1)
                {
                    this.progressVals.CSSProgress = readings.CSSProgress;
                }

                if (readings.ScriptProgress > -1)
                {
                    this.progressVals.ScriptProgress = readings.ScriptProgress;
                }
            }

            // This is the mean of the four readings. For example, 100, 100, 100 and 50 give 87.5,
            // which is truncated to 87 below.
            float total = ((float)progressVals.FileProgress + (float)progressVals.ImageProgress + (float)progressVals.CSSProgress + (float)progressVals.ScriptProgress) / 4;
            Int32 progress = (Int32)total;

            // Anything above 99 counts as done. For example, 100, 100, 100 and 98 average 99.5,
            // which truncates to 99 but is shown as 100 and sets Complete.
            if (total > 99)
            {
                progress = 100;
            }

            if (progress == 100)
            {
                this.IsComplete = true;
            }
            else
            {
                this.IsComplete = false;
            }

            Brush backColorBrush = new SolidBrush(cellStyle.BackColor);
            Brush red = new SolidBrush(Color.FromArgb(255, 0, 0));
            Brush amber = new SolidBrush(Color.FromArgb(200, 200, 0));
            Brush green = new SolidBrush(Color.FromArgb(0, 255, 0));
            Brush blue = new SolidBrush(Color.FromArgb(0, 0, 255));

            // Image content is left out, so the base paint draws only background, selection and
            // borders.
            paintParts = paintParts & ~DataGridViewPaintParts.ContentForeground;

            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // Bars start 42 pixels in, after the percentage text, and scale to the cell width less
            // 44. In a 144-pixel cell, a reading of 50 gives a 50-pixel bar. Bars sit at quarter
            // steps of the inner height: red at the top, then green, amber and blue.
            g.FillRectangle(red, cellBounds.X + 42, cellBounds.Y + 2, Convert.ToInt32((float)this.progressVals.FileProgress / 100 * (cellBounds.Width - 44)), 2);
            g.FillRectangle(amber, cellBounds.X + 42, cellBounds.Y + 2 + (cellBounds.Height - 4) / 4 * 2, Convert.ToInt32((float)this.progressVals.ImageProgress / 100 * (cellBounds.Width - 44)), 2);
            g.FillRectangle(green, cellBounds.X + 42, cellBounds.Y + 2 + (cellBounds.Height - 4) / 4, Convert.ToInt32((float)this.progressVals.CSSProgress / 100 * (cellBounds.Width - 44)), 2);
            g.FillRectangle(blue, cellBounds.X + 42, cellBounds.Y + 2 + (cellBounds.Height - 4) / 4 * 3, Convert.ToInt32((float)this.progressVals.ScriptProgress / 100 * (cellBounds.Width - 44)), 2);

            g.DrawString(progress.ToString() + "%", cellStyle.Font, Brushes.Black, cellBounds.X + 6, cellBounds.Y + 2);
        }


    }

    public class nosyProgressValues
    {
        public int FileProgress;
        public int ImageProgress;
        public int CSSProgress;
        public int ScriptProgress;

    }
}
