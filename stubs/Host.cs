// Stand-in for the host program: loads Obsalin.dll, shows its form and gives it a menu of three buttons.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsalin.Shared;
using Obsalin.Shared.Plugins;

namespace Stubs
{
    public static class Host
    {
        [STAThread]
        public static void Main()
        {
            var url = Environment.GetEnvironmentVariable("OLX_URL");
            if (url != null) OlxServer.Start(url);
            var dll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obsalin.dll"));
            var type = dll.GetTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
            var menu = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            var plugin = (IPlugin2)Activator.CreateInstance(type, new Account { Id = 1, Code = "OLX", Name = "Demo" }, menu);
            menu.Controls.Add(Button("Start", async () => await plugin.Start()));
            menu.Controls.Add(Button("Stop", plugin.Stop));
            menu.Controls.Add(Button("Reset", plugin.ResetCount));
            var form = plugin.PluginForm();
            form.Text = plugin.Name();
            form.Controls.Add(menu);
            form.Size = new System.Drawing.Size(800, 500);
            Application.Run(form);
        }

        static Button Button(string text, Action click)
        {
            var button = new Button { Text = text };
            button.Click += (s, e) => click();
            return button;
        }
    }
}
