/*
 * Shows a fixed About dialog built entirely by the designer code.
 */
using System.Windows.Forms;

namespace LAN_802._1x_configurator
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
