using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmCyvoRoSetting
    {
        PropertyGrid grid;

        void InitializeComponent()
        {
            grid = new PropertyGrid { Dock = DockStyle.Fill };
            Controls.Add(grid);
            ClientSize = new System.Drawing.Size(360, 420);
            Text = "Setting";
        }
    }
}
