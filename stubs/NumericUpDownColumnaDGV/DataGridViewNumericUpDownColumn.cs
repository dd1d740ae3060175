/*
 * Stand-in for the NumericUpDownColumnaDGV library (not served by the package registry here): a
 * grid column whose cells are edited with a NumericUpDown. Values are kept as decimals without
 * trailing zeros, so a whole quantity reads back as "2", not "2.00".
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace NumericUpDownColumnaDGV
{
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base(new DataGridViewNumericUpDownCell()) { }

        private DataGridViewNumericUpDownCell Plantilla => (DataGridViewNumericUpDownCell)CellTemplate;

        public decimal Minimum { get => Plantilla.Minimum; set => Plantilla.Minimum = value; }
        public decimal Maximum { get => Plantilla.Maximum; set => Plantilla.Maximum = value; }
        public int DecimalPlaces { get => Plantilla.DecimalPlaces; set => Plantilla.DecimalPlaces = value; }
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 100;
        public int DecimalPlaces { get; set; }

        public override Type EditType => typeof(NumericUpDownEditingControl);
        public override Type ValueType => typeof(decimal);
        public override object DefaultNewRowValue => 0m;

        public override object Clone()
        {
            var copia = (DataGridViewNumericUpDownCell)base.Clone();
            copia.Minimum = Minimum;
            copia.Maximum = Maximum;
            copia.DecimalPlaces = DecimalPlaces;
            return copia;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The text box cell's own setup expects a TextBox editor, so only the style is applied.
            var control = (NumericUpDownEditingControl)DataGridView.EditingControl;
            control.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            control.DecimalPlaces = DecimalPlaces;
            control.Minimum = Minimum;
            control.Maximum = Maximum;
            decimal.TryParse(Convert.ToString(initialFormattedValue, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal valor);
            control.Value = Math.Max(Minimum, Math.Min(Maximum, valor));
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            decimal.TryParse(Convert.ToString(formattedValue, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal valor);
            return Normalizar(Math.Round(Math.Max(Minimum, Math.Min(Maximum, valor)), DecimalPlaces));
        }

        /// <summary>
        /// Drops trailing zeros: 2.00 becomes 2 and 2.50 becomes 2.5.
        /// </summary>
        internal static decimal Normalizar(decimal valor) => valor / 1.0000000000000000000000000000m;
    }

    public class NumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;

        public object EditingControlFormattedValue
        {
            get => DataGridViewNumericUpDownCell.Normalizar(Value).ToString(CultureInfo.InvariantCulture);
            set
            {
                if (decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal valor))
                    Value = Math.Max(Minimum, Math.Min(Maximum, valor));
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll) Select(0, Text.Length);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}
