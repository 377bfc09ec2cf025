/*
 * Opens an edit dialog whose grid shows the given settings object's properties.
 */
using Obsalin.Helper;
using Obsalin.Module;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmCyvoRoSetting : Sunny.UI.UIEditForm 
    {
        public FrmCyvoRoSetting(AppSettings settings)
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates grid.
            grid.SelectedObject = settings;
        }
    }
}
