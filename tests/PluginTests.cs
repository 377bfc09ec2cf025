using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;
using Xunit;

public class PluginTests
{
    static PluginTests()
    {
        Environment.SetEnvironmentVariable("OLX_URL", "http://127.0.0.1:8098/");
        Stubs.OlxServer.Start("http://127.0.0.1:8098/");
    }

    static AppSession Run(AppPlugin plugin, string keyword)
    {
        var form = plugin.FrmPlugin;
        form.Controls.OfType<TextBox>().Single().Text = keyword;
        var cfg = form.Session.Cfg;
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        plugin.Start().Wait();
        for (int i = 0; form.Session.IsProcessing && i < 200; i++) Thread.Sleep(50);
        Assert.False(form.Session.IsProcessing);
        return form.Session;
    }

    [Fact]
    public void HarvestsSellersOfMatchingAds()
    {
        var plugin = new AppPlugin(new Account { Id = 7, Code = "OLX", Name = "Test" }, null);
        Assert.StartsWith("OLX", plugin.Name());
        Assert.EndsWith("7", plugin.Name());

        var s = Run(plugin, "sofa");
        Assert.Equal(3, s.Targets.Count);
        Assert.Equal(new[] { "Budi", "Sari" }, s.Results.Select(l => l.Name));
        Assert.Equal("081234567890", s.Results[0].Phone);
        Assert.Equal(new[] { 2, 1, 0 }, new[] { s.JmlInsert, s.JmlUpdate, s.JmlIgnored });

        Run(plugin, "sofa");
        Assert.Equal(new[] { 2, 4, 0 }, new[] { s.JmlInsert, s.JmlUpdate, s.JmlIgnored });

        plugin.ResetCount();
        Assert.Equal(new[] { 0, 0, 0 }, new[] { s.JmlInsert, s.JmlUpdate, s.JmlIgnored });

        s.Cfg.IsSaveOnlyHasPhone = true;
        s.TargetLimit = 2;
        Run(plugin, "sofa");
        Assert.Equal(2, s.Targets.Count);
        Assert.Equal(new[] { 0, 1, 1 }, new[] { s.JmlInsert, s.JmlUpdate, s.JmlIgnored });

        plugin.Stop();
        Assert.True(plugin.FrmPlugin.IsDisposed);
    }

    [Fact]
    public void UnknownSellerEndsRunWithError()
    {
        var s = Run(new AppPlugin(new Account { Code = "OLX" }, null), "lampu");
        Assert.Empty(s.Results);
        Assert.Contains("404", s.Logs.Last().Message);
    }

    [Fact]
    public void SettingDialogEditsGivenSettings()
    {
        var cfg = new AppSettings();
        var grid = new FrmCyvoRoSetting(cfg).Controls.OfType<PropertyGrid>().Single();
        Assert.Same(cfg, grid.SelectedObject);
    }
}
