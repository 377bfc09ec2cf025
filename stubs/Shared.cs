// Stand-in for the host program's shared library: the account, the wrapper form and the plug-in interface.
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    public class Account
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
        {
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}

namespace Obsalin.Shared.Plugins
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        void Stop();
        void ResetCount();
        Task Start();
    }
}

// Stand-in for SunnyUI's edit form: a plain Form.
namespace Sunny.UI
{
    public class UIEditForm : Form
    {
    }
}
