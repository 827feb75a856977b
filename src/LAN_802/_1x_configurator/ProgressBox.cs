using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LAN_802._1x_configurator
{
    /**
     * Seznam kroků nastavení v group boxu.
     */
    class ProgressBox
    {
        // One label a row; the row's place follows from its index.
        public List<Label> Items = new List<Label>();

        private GroupBox box;

        public ProgressBox(GroupBox box)
        {
            this.box = box;
        }

        public void AddItem(string text, int type)
        {
            Label item = new Label();
            item.Location = new Point(10, 20 + Items.Count * 26);
            item.Size = new Size(box.Width - 20, 24);
            Items.Add(item);
            box.Controls.Add(item);
            UpdateItem(Items.Count - 1, text, type);
        }

        // Type 1 is working (blue), 2 done (green), 3 failed (red).
        public void UpdateItem(int index, string text, int type)
        {
            Items[index].Text = text;
            Items[index].ForeColor = type == 3 ? Color.Red : type == 2 ? Color.Green : Color.Blue;
        }
    }
}
