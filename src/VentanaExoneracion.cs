/*
 * Collects the tax-exemption details for one invoice line and returns them through public
 * properties when the dialog closes with OK. The constructor takes the line amount as text, binds
 * both combo boxes to the Datos key/value collections, and sets the percentage, which fires the
 * recalculation of the exempted amount. Changing the exemption type switches the article and
 * clause boxes between an "opcional" placeholder and blank. Saving checks the fields, clears
 * article and clause for types that don't require them, copies everything into the properties and
 * sets DialogResult; Cancel leaves the properties unset.
 */
using System;
using System.Windows.Forms;

namespace Facturador
{
    public partial class VentanaExoneracion : Form
    {
        /// <summary>
        /// Filled only by buttonGuardar_Click just before DialogResult.OK, so the caller should
        /// read these after ShowDialog returns OK.
        /// </summary>
        public DateTime FechaExoneracion { get; set; }
        public string CodigoTipoExoneracion { get; set; }
        public string NombreTipoExoneracion { get; set; }
        public string NumeroExoneracion { get; set; }
        public string CodigoInstitucionExoneracion { get; set; }
        public string NombreInstitucionExoneracion { get; set; }
        public string NumeroArticulo { get; set; }
        public string NumeroInciso { get; set; }
        public byte PorcentajeExonerado { get; set; }
        public decimal MontoExonerado { get; set; }
        /// <summary>
        /// Raw amount text from the constructor, parsed again on every percentage change as the
        /// base for the exempted amount.
        /// </summary>
        public string MontoObtenido { get; set; }

        public VentanaExoneracion(string monto)
        {
            MontoObtenido = monto;
            InitializeComponent();

            // Overwritten almost at once, because setting the percentage to 13 below raises
            // ValueChanged and writes 13% of this amount into the box.
            textBoxMontoExonerado.Text = monto;

            // Combo items are key/value pairs: the key is the code tested below and stored in
            // CodigoTipoExoneracion, and the value is the visible name.
            comboBoxTipoExoneracion.DataSource = new BindingSource(Datos.exoneracion, null);
            comboBoxTipoExoneracion.DisplayMember = "Value";
            comboBoxTipoExoneracion.ValueMember = "Key";

            comboBoxInstitucionExoneracion.DataSource = new BindingSource(Datos.institucionesExoneracion, null);
            comboBoxInstitucionExoneracion.DisplayMember = "Value";
            comboBoxInstitucionExoneracion.ValueMember = "Key";

            // 13 is also the Maximum set in the designer, so the initial value is the highest
            // allowed; moving away from the default 0 triggers the amount calculation.
            numericUpDownPorcentajeExonerado.Value = 13;

            // Repeats the SelectedIndexChanged rule once ValueMember is set, so the placeholder
            // matches the type selected first.
            if (comboBoxTipoExoneracion.SelectedValue.ToString() == "01" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "04" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "05" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "09" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "10" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "11")
            {
                textBoxArticulo.Text = "opcional";
                textBoxInciso.Text = "opcional";
            }
            else
            {
                textBoxArticulo.Text = "";
                textBoxInciso.Text = "";
            }

            // Colores de la ventana a nivel global
            System.Drawing.Color colorBotones = System.Drawing.Color.FromArgb(
                byte.Parse(Datos.configuracion.Colores.Botones.A),
                byte.Parse(Datos.configuracion.Colores.Botones.R),
                byte.Parse(Datos.configuracion.Colores.Botones.G),
                byte.Parse(Datos.configuracion.Colores.Botones.B)
            );

            buttonCancelar.BackColor = colorBotones;
            buttonGuardar.BackColor = colorBotones;
            this.BackColor = System.Drawing.Color.FromArgb(
                byte.Parse(Datos.configuracion.Colores.Panel.A),
                byte.Parse(Datos.configuracion.Colores.Panel.R),
                byte.Parse(Datos.configuracion.Colores.Panel.G),
                byte.Parse(Datos.configuracion.Colores.Panel.B)
                );

        }
        /// <summary>
        /// Leaves the combo boxes unbound and MontoObtenido null; MontoActual then reads the base
        /// amount as 0.
        /// </summary>
        public VentanaExoneracion()
        {
            InitializeComponent();
        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void VentanaExoneracion_Load(object sender, EventArgs e)
        {

        }

        private void numericUpDownPorcentajeExonerado_ValueChanged(object sender, EventArgs e)
        {
            decimal montoActual = MontoActual(MontoObtenido);
            decimal porcentaje = numericUpDownPorcentajeExonerado.Value;

            // Example: amount "10000" at 13% gives 10000 × 0.13 = 1300, shown as "1300.00000" with
            // five decimals and a dot separator.
            decimal montoExonerado = montoActual * (porcentaje / 100);

            textBoxMontoExonerado.Text = montoExonerado.ToString("F5", System.Globalization.CultureInfo.InvariantCulture);
        }

        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Checks run in order and the first failure shows a message and returns, so the dialog
        /// stays open and no property changes.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            if (textBoxNumeroExoneracion.Text == "")
            {
                MessageBox.Show("Debe incluir el número de exoneración");
                return;
            }
            var codigo = comboBoxTipoExoneracion.SelectedValue?.ToString();
            // A null code is not in the set, so a missing selection is treated as a type that
            // needs no article or clause.
            var requiereIncisoYArticulo = new System.Collections.Generic.HashSet<string> { "02", "03", "06", "07", "08", "99" };
            if (requiereIncisoYArticulo.Contains(codigo))
            {
                if (textBoxInciso.Text == "" || textBoxArticulo.Text == "")
                {
                    MessageBox.Show("El tipo de exoneración seleccionada requiere los datos de número de ley y número de inciso de la exoneración");
                    return;
                }
            }

            // Also removes the "opcional" placeholder, so it never reaches NumeroArticulo or
            // NumeroInciso.
            if (!requiereIncisoYArticulo.Contains(codigo))
            {
                textBoxArticulo.Text = "";
                textBoxInciso.Text = "";
            }

            this.FechaExoneracion = dateTimePickerExoneracion.Value;
            this.CodigoTipoExoneracion = comboBoxTipoExoneracion.SelectedValue.ToString();
            this.NombreTipoExoneracion = comboBoxTipoExoneracion.Text;
            this.NumeroExoneracion = textBoxNumeroExoneracion.Text;
            this.CodigoInstitucionExoneracion = comboBoxInstitucionExoneracion.SelectedValue.ToString();
            this.NombreInstitucionExoneracion = comboBoxInstitucionExoneracion.Text;
            this.NumeroArticulo = textBoxArticulo.Text;
            this.NumeroInciso = textBoxInciso.Text;
            this.PorcentajeExonerado = Convert.ToByte(numericUpDownPorcentajeExonerado.Value);
            // The amount comes back from the text box, not from a new calculation, so a value
            // typed over the computed one is what the caller gets; unreadable text gives 0.
            this.MontoExonerado = ConvertirDecimal(textBoxMontoExonerado.Text);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Replaces every comma with a dot before parsing, so "12,5" gives 12.5, but "1.234,50"
        /// becomes "1.234.50", fails, and returns def.
        /// </summary>
        internal static decimal MontoActual(object value, decimal def = 0m)
        {
            string s = (value?.ToString()) ?? "0";
            // Normaliza decimal usando InvariantCulture (soporta coma o punto)
            return decimal.TryParse(
                s.Replace(",", "."),
                System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture,
                out var d
            ) ? d : def;
        }

        /// <summary>
        /// Same parsing as MontoActual: commas become dots and the text is parsed with the
        /// invariant culture, returning def when parsing fails.
        /// </summary>
        internal static decimal ConvertirDecimal(object value, decimal def = 0m)
        {
            string s = (value?.ToString()) ?? "0";
            // Normaliza decimal usando InvariantCulture (soporta coma o punto)
            return decimal.TryParse(
                s.Replace(",", "."),
                System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture,
                out var d
            ) ? d : def;
        }

        private void comboBoxTipoExoneracion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Types 01, 04, 05, 09, 10 and 11 make article and clause optional; the save check
            // requires them only for 02, 03, 06, 07, 08 and 99.
            if (comboBoxTipoExoneracion.SelectedValue.ToString() == "01" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "04" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "05" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "09" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "10" ||
                comboBoxTipoExoneracion.SelectedValue.ToString() == "11")
            {
                textBoxArticulo.Text = "opcional";
                textBoxInciso.Text = "opcional";
            }
            else
            {
                textBoxArticulo.Text = "";
                textBoxInciso.Text = "";
            }
        }

        /// <summary>
        /// The MouseMove/MouseLeave pairs highlight a button while the pointer is over it and
        /// restore its colour when the pointer leaves.
        /// </summary>
        private void buttonCancelar_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonCancelar);
        }

        private void buttonCancelar_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonCancelar);
        }

        private void buttonGuardar_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonGuardar);

        }

        private void buttonGuardar_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonGuardar);

        }
    }
}
