/*
 * Builds a touch keypad of eleven buttons in a 3-column, 4-row grid that fills the control, and
 * relays every button click through one event so the host needs a single handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralralio.NORVIRA
{
    /// <summary>
    /// On-screen keypad with the digits 0-9 and C. A click raises OnUserControlButtonClicked with
    /// the clicked Button as the sender.
    /// </summary>
    public partial class KeyPad : UserControl
    {
        public delegate void ButtonClickedEventHandler(object sender, EventArgs e);

        public event ButtonClickedEventHandler OnUserControlButtonClicked;

        public KeyPad()
        {
            // TableLayoutPanel fills row by row, so this order gives rows 1-2-3, 4-5-6, 7-8-9,
            // then C and 0, leaving the last cell empty.
            string[] keys = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "C", "0" };
            TableLayoutPanel grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 4 };
            for (int i = 0; i < 3; i++)
                grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            for (int i = 0; i < 4; i++)
                grid.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            foreach (string key in keys)
            {
                // Name is "btn" plus the key, e.g. "btnC"; TabStop false keeps the keys out of the
                // tab order.
                Button button = new Button
                {
                    Text = key,
                    Name = "btn" + key,
                    Dock = DockStyle.Fill,
                    Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold),
                    BackColor = Color.White,
                    TabStop = false
                };
                button.Click += Button_Click;
                grid.Controls.Add(button);
            }
            Controls.Add(grid);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is dropped; otherwise a handler can read the key from
            // the sender Button's Text or Name.
            if (OnUserControlButtonClicked != null)
                OnUserControlButtonClicked(sender, e);
        }
    }
}
