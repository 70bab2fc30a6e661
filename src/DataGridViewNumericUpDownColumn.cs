/*
 * Provides a grid column whose cells are edited with a numeric spinner. The column's template cell
 * carries Minimum, Maximum, DecimalPlaces and Increment. When editing begins, the grid supplies an
 * editing control of EditType, and InitializeEditingControl copies those limits onto it and loads
 * the cell text, clamped to range. While the user edits, value and text changes mark the control
 * and the current cell dirty. The grid then reads the result back as text with a fixed number of
 * decimals.
 */
namespace CalnoLia
{
    /// <summary>
    /// 設定値一覧の数値入力セル. The cell edits its bound string value through a NumericUpDown
    /// that takes its limits and decimal places from the cell.
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base(new DataGridViewNumericUpDownCell())
        {
        }
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 100;
        public int DecimalPlaces { get; set; }
        public decimal Increment { get; set; } = decimal.One;

        /// <summary>
        /// The grid creates or reuses an editing control of this type whenever a cell of this class
        /// enters edit mode.
        /// </summary>
        public override Type EditType => typeof(NumericUpDownEditingControl);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own TextBox in place of the editing control, so its base
            // is called only on .NET, where it hosts the control in the grid.
            if (Type.GetType("Mono.Runtime") == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }

            if (DataGridView.EditingControl is NumericUpDownEditingControl control)
            {
                // Until this is set, NotifyDirty has no grid to notify.
                control.EditingControlDataGridView = DataGridView;
                control.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
                // Minimum and Maximum are set before Value because NumericUpDown rejects a Value
                // outside its current range.
                control.Minimum = Minimum;
                control.Maximum = Maximum;
                control.DecimalPlaces = DecimalPlaces;
                control.Increment = Increment;
                // 範囲外・数値以外の値は範囲内に丸める
                decimal.TryParse(initialFormattedValue?.ToString(), out decimal value);
                control.Value = Math.Max(Minimum, Math.Min(Maximum, value));
            }
        }

        public override object Clone()
        {
            // The base copy does not carry these four properties, and the grid clones the template
            // cell for new rows, so they are copied here.
            DataGridViewNumericUpDownCell cell = (DataGridViewNumericUpDownCell)base.Clone();
            cell.Minimum = Minimum;
            cell.Maximum = Maximum;
            cell.DecimalPlaces = DecimalPlaces;
            cell.Increment = Increment;
            return cell;
        }
    }

    /// <summary>
    /// A NumericUpDown that implements the grid's editing-control contract.
    /// </summary>
    public class NumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView? EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursor;
        public bool RepositionEditingControlOnValueChange => false;

        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set { Text = value?.ToString(); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // 入力途中の文字列を Value に反映してから返す
            ValidateEditText();
            // For example, with DecimalPlaces 2, a Value of 3.5 is returned as "3.50".
            return Value.ToString("F" + DecimalPlaces);
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked off, so Shift+Up matches the same case as Up.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    // Up and Down spin the value, and Left, Right, Home and End move the caret,
                    // instead of moving the grid's current cell.
                    return true;
                default:
                    // Any other key goes to the control only when the grid does not claim it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                Select(0, Text.Length);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            // Typing changes Text before Value is updated, so both events mark the cell dirty.
            NotifyDirty();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            NotifyDirty();
        }

        private void NotifyDirty()
        {
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}
