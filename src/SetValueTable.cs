using System.Collections.Generic;
using System.Windows.Forms;

namespace CalnoLia
{
    public class SetValueTable
    {
        /// <summary>
        /// The member order must match the constructor's list. Inserting a member here without a
        /// matching row at the same place shifts every later index and breaks the Mono position
        /// step.
        /// </summary>
        public enum Items
        {
            製品種類, ソフトVer,
            応答待ち時間, 参照開度自動復帰,
            ch1_現在開度, ch1_指示開度,
            ch1_現在開度割合, ch1_指示入力割合, ch1_起動入力状態, ch1_基点出し実行, ch1_最大開度,
            ch1_開度変換方式, ch1_開度更新周期, ch1_開度参照先, ch1_総移動パルス, ch1_基点出し回数,
            ch2_現在開度, ch2_指示開度,
            ch2_現在開度割合, ch2_指示入力割合, ch2_起動入力状態, ch2_基点出し実行, ch2_最大開度,
            ch2_開度変換方式, ch2_開度更新周期, ch2_開度参照先, ch2_総移動パルス, ch2_基点出し回数,
        }

        /// <summary>
        /// The constructor fills WriteValue by kind. ReadOnly rows get "―" or a unit text, RW_Value
        /// rows get numeric text such as "0" or "0.0", and RW_Binary rows get a label.
        /// </summary>
        public enum DataKind
        {
            ReadOnly = 0,
            RW_Value = 1,
            RW_Binary = 2,
        }

        /// <summary>
        /// Name holds the ToString() of an Items member, which is what SecretItemsShow matches
        /// against.
        /// </summary>
        public class TableItems
        {
            public string? Name { get; set; }
            public string? ReadValue { get; set; }
            public string? WriteValue { get; set; }
            public DataKind Kind { get; set; }
        }
        // データGridViewに表示するデータ
        private List<TableItems> settings_table; //テーブルデータ

        // 項目の追加
        public SetValueTable()
        {
            // Each ReadValue starts as "―" until a value is written into it. Among the ReadOnly
            // rows, 総移動パルス and 基点出し回数 hold "pulse" and "回" as WriteValue instead of "―". The
            // RW_Binary labels 無効 and 電流入力 are also the names of the 0 members of _RestoreRefPulse
            // and _ReferenceSource.
            settings_table = new List<TableItems>()
            {
                //Read only
                new TableItems() { Name = Items.製品種類.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ソフトVer.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                //Read & Write Data
                new TableItems() { Name = Items.応答待ち時間.ToString(), ReadValue = "―", WriteValue = "0", Kind = DataKind.RW_Value },
                new TableItems() { Name = Items.参照開度自動復帰.ToString(), ReadValue = "―", WriteValue = "無効", Kind = DataKind.RW_Binary },

                new TableItems() { Name = Items.ch1_現在開度.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch1_指示開度.ToString(), ReadValue = "―", WriteValue = "0", Kind = DataKind.RW_Value },
                new TableItems() { Name = Items.ch1_現在開度割合.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch1_指示入力割合.ToString(), ReadValue = "―", WriteValue = "0.0", Kind = DataKind.RW_Value },
                new TableItems() { Name = Items.ch1_起動入力状態.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch1_基点出し実行.ToString(), ReadValue = "―", WriteValue = "OFF", Kind = DataKind.RW_Binary },
                new TableItems() { Name = Items.ch1_最大開度.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch1_開度変換方式.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch1_開度更新周期.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch1_開度参照先.ToString(), ReadValue = "―", WriteValue = "電流入力", Kind = DataKind.RW_Binary },
                new TableItems() { Name = Items.ch1_総移動パルス.ToString(), ReadValue = "―", WriteValue = "pulse", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch1_基点出し回数.ToString(), ReadValue = "―", WriteValue = "回", Kind = DataKind.ReadOnly },

                new TableItems() { Name = Items.ch2_現在開度.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch2_指示開度.ToString(), ReadValue = "―", WriteValue = "0", Kind = DataKind.RW_Value },
                new TableItems() { Name = Items.ch2_現在開度割合.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch2_指示入力割合.ToString(), ReadValue = "―", WriteValue = "0.0", Kind = DataKind.RW_Value },
                new TableItems() { Name = Items.ch2_起動入力状態.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch2_基点出し実行.ToString(), ReadValue = "―", WriteValue = "OFF", Kind = DataKind.RW_Binary },
                new TableItems() { Name = Items.ch2_最大開度.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch2_開度変換方式.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch2_開度更新周期.ToString(), ReadValue = "―", WriteValue = "―", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch2_開度参照先.ToString(), ReadValue = "―", WriteValue = "電流入力", Kind = DataKind.RW_Binary },
                new TableItems() { Name = Items.ch2_総移動パルス.ToString(), ReadValue = "―", WriteValue = "pulse", Kind = DataKind.ReadOnly },
                new TableItems() { Name = Items.ch2_基点出し回数.ToString(), ReadValue = "―", WriteValue = "回", Kind = DataKind.ReadOnly },
            };
        }

        //機能追加による非表示項目の追加
        public void SecretItemsShow(DataGridView dataGridView, bool f_order)
        {
            // Names the six rows that can be hidden and sets their visibility to f_order; every
            // other row is left as it is.
            // Mono also refuses to hide the row at the currency manager's position, so the position
            // is moved to a row that is never hidden.
            if (dataGridView.DataSource != null && Type.GetType("Mono.Runtime") != null)
                dataGridView.BindingContext[dataGridView.DataSource].Position = (int)Items.応答待ち時間;
            // The loop changes the visibility of each matching row as it reaches it, so a grid
            // with duplicate Names has every copy changed.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // The match works only because each Name came from Items.ToString(), so renaming
                // an enum member renames both its row and the text tested here.
                if (row.Cells[0].Value.ToString() != Items.製品種類.ToString() &&
                    row.Cells[0].Value.ToString() != Items.ソフトVer.ToString() &&
                    row.Cells[0].Value.ToString() != Items.ch1_総移動パルス.ToString() &&
                    row.Cells[0].Value.ToString() != Items.ch2_総移動パルス.ToString() &&
                    row.Cells[0].Value.ToString() != Items.ch1_基点出し回数.ToString() &&
                    row.Cells[0].Value.ToString() != Items.ch2_基点出し回数.ToString()) continue;
                // The grid refuses to make a row invisible while that row holds the current cell,
                // so the current cell is cleared before each change.
                dataGridView.CurrentCell = null;
                dataGridView.Rows[row.Index].Visible = f_order;
            }
        }

        // DataGridViewに再描写
        public void UpdateDataGridView(DataGridView dataGridView)
        {
            // Setting null first makes the grid rebind, because assigning the same list reference
            // again would not refresh it.
            dataGridView.DataSource = null;
            // Rebinding recreates the rows visible, so any rows hidden earlier come back until
            // SecretItemsShow is called again.
            dataGridView.DataSource = settings_table;
        }

        // フィールドのプロパティ設定
        public List<TableItems> Settings { get { return settings_table; } }
    }
}
