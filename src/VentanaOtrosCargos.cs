/*
 * Other charges of the sale on screen (for example the 10% service tax). Each charge has a type
 * from Datos.codigoOtrosCargos, a description and an amount, given directly or as a percentage of
 * Datos.subTotalNeto. The rows live in Datos.dataTableOtrosCargos, which the sales screen writes
 * into the XML; accepting sets Datos.totalOtrosCargos to the sum of their amounts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Facturador;

namespace GalriVan
{
    public partial class VentanaOtrosCargos : Form
    {
        public VentanaOtrosCargos()
        {
            InitializeComponent();

            // The combo box shows each entry's Value and returns its Key as SelectedValue, so the
            // row added in buttonAgregar_Click keeps both the charge code and its readable name.
            comboBoxTipoCargo.DataSource = new BindingSource(Datos.codigoOtrosCargos, null);
            comboBoxTipoCargo.DisplayMember = "Value";
            comboBoxTipoCargo.ValueMember = "Key";

            // The grid is bound straight to the shared table. Rows added or removed here show at
            // once, and the rows stay in that table after the window closes, so reopening it shows
            // the same charges.
            dataGridViewCargos.DataSource = Datos.dataTableOtrosCargos;
            Funciones.formatoDGV(dataGridViewCargos);

            this.BackColor = Funciones.ColorDe(Datos.configuracion.Colores.Panel);
            Funciones.RestaurarColorBoton(buttonAgregar);
            Funciones.RestaurarColorBoton(buttonEliminar);
            Funciones.RestaurarColorBoton(buttonAceptar);
        }

        /// <summary>
        /// A percentage above zero turns into its amount of the net subtotal.
        /// </summary>
        private void numericUpDownPorcentaje_ValueChanged(object sender, EventArgs e)
        {
            // A percentage of zero leaves the amount as typed, which is how a fixed amount is
            // entered. For example, a net subtotal of 25000 at 10 gives 25000 * 10 / 100 =
            // "2500.00000". The invariant format writes a '.' separator, so the parse in
            // buttonAgregar_Click always reads it back.
            if (numericUpDownPorcentaje.Value > 0)
            {
                textBoxMonto.Text = (Datos.subTotalNeto * numericUpDownPorcentaje.Value / 100m).ToString("0.00000", CultureInfo.InvariantCulture);
            }
        }

        private void buttonAgregar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxDescripcion.Text))
            {
                MessageBox.Show("Debe escribir la descripción del cargo.", "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With only AllowDecimalPoint allowed, a sign, thousands separators or a ',' decimal
            // make the parse fail. For example, "1,5" and "-3" are rejected, while "1.5" passes.
            if (!decimal.TryParse(textBoxMonto.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal monto) || monto <= 0)
            {
                MessageBox.Show("El monto del cargo debe ser un número mayor que cero, con '.' como separador decimal.", "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The values follow the table's column order: code, type name, trimmed description,
            // percentage and amount. The percentage is cast to a byte, and the amount is rounded
            // to the same 5 decimals the percentage path writes.
            Datos.dataTableOtrosCargos.Rows.Add(comboBoxTipoCargo.SelectedValue.ToString(), comboBoxTipoCargo.Text,
                textBoxDescripcion.Text.Trim(), (byte)numericUpDownPorcentaje.Value, Math.Round(monto, 5));
            // The fields are cleared for the next charge. Setting the percentage back to 0 does
            // not fill the amount, because only values above zero do.
            textBoxDescripcion.Text = "";
            textBoxMonto.Text = "";
            numericUpDownPorcentaje.Value = 0;
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            if (dataGridViewCargos.CurrentRow == null || dataGridViewCargos.CurrentRow.IsNewRow)
            {
                MessageBox.Show("Seleccione el cargo que desea eliminar.", "Cargo no seleccionado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The row is removed from the bound table by the grid's current row index, and the
            // grid updates from the table.
            Datos.dataTableOtrosCargos.Rows.RemoveAt(dataGridViewCargos.CurrentRow.Index);
        }

        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            // The total is the sum of every row's MontoCargo, and an empty table gives 0. The cast
            // needs that column to hold decimals, as buttonAgregar_Click stores them.
            Datos.totalOtrosCargos = Datos.dataTableOtrosCargos.Rows.Cast<System.Data.DataRow>().Sum(fila => (decimal)fila["MontoCargo"]);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The hover handlers switch each button between its highlighted color and its restored
        /// color.
        /// </summary>
        private void buttonAgregar_MouseLeave(object sender, EventArgs e) => Funciones.RestaurarColorBoton(buttonAgregar);
        private void buttonAgregar_MouseMove(object sender, MouseEventArgs e) => Funciones.ResaltarColorBoton(buttonAgregar);
        private void buttonEliminar_MouseLeave(object sender, EventArgs e) => Funciones.RestaurarColorBoton(buttonEliminar);
        private void buttonEliminar_MouseMove(object sender, MouseEventArgs e) => Funciones.ResaltarColorBoton(buttonEliminar);
        private void buttonAceptar_MouseLeave(object sender, EventArgs e) => Funciones.RestaurarColorBoton(buttonAceptar);
        private void buttonAceptar_MouseMove(object sender, MouseEventArgs e) => Funciones.ResaltarColorBoton(buttonAceptar);
    }
}
