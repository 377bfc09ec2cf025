// The working form: reads OLX search pages for a keyword on a background task and turns each ad's seller into a lead.
using Obsalin.Helper;
using Obsalin.Module;
using Obsalin.Shared;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmCyvoRo : Form
    {
        public readonly AppSession Session;
        readonly OlxModule olx = new OlxModule();
        readonly Random random = new Random();

        public FrmCyvoRo(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Session = new AppSession(account.Code, account.Name, new AppSettings());
            ShowCount();
        }

        public void Start()
        {
            if (Session.IsProcessing) return;
            Session.IsProcessing = true;
            Session.SearchKeyword = txtKeyword.Text;
            Task.Run(() => Harvest());
        }

        public void ResetCount()
        {
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            ShowCount();
        }

        void Harvest()
        {
            var s = Session;
            var cfg = s.Cfg;
            try
            {
                s.Page = 1;
                s.Targets.Clear();
                while (true)
                {
                    var found = olx.Search(s.SearchKeyword, s.Page);
                    s.Targets.AddRange(found.Take(s.TargetLimit - s.Targets.Count));
                    AddLog($"Page {s.Page}: {found.Count} ads");
                    Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                    s.IsStopScroll = found.Count == 0;
                    if (s.IsStopScroll || s.Targets.Count >= s.TargetLimit) break;
                    Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                    s.Page++;
                }
                foreach (var target in s.Targets)
                {
                    Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                    var user = olx.GetUser(target.UserId).data;
                    var lead = new Lead { Id = target.UserId, Name = user.name, Phone = user.phone };
                    int index = s.ListIds.IndexOf(lead.Id);
                    if (string.IsNullOrEmpty(user.phone) && cfg.IsSaveOnlyHasPhone)
                    {
                        s.JmlIgnored++;
                    }
                    else if (index < 0)
                    {
                        s.ListIds.Add(lead.Id);
                        s.Results.Add(lead);
                        s.JmlInsert++;
                    }
                    else
                    {
                        s.Results[index] = lead;
                        s.JmlUpdate++;
                    }
                    AddLog($"{user.name} {user.phone}: {target.Title}");
                }
            }
            catch (Exception e)
            {
                AddLog(e.Message);
            }
            finally
            {
                s.IsProcessing = false;
            }
        }

        void Wait(int min, int max)
        {
            Thread.Sleep(random.Next(min, max + 1) * 1000);
            if (IsDisposed) throw new ObjectDisposedException(nameof(FrmCyvoRo));
        }

        void AddLog(string message)
        {
            Session.Logs.Add(new Log { Message = message });
            if (IsHandleCreated && !IsDisposed) BeginInvoke((Action)RefreshView);
        }

        void RefreshView()
        {
            gridLead.DataSource = Session.Results.ToList();
            lstLog.DataSource = Session.Logs.ToList();
            ShowCount();
        }

        void ShowCount()
        {
            lblCount.Text = $"New: {Session.JmlInsert}  Updated: {Session.JmlUpdate}  Ignored: {Session.JmlIgnored}";
        }

        void btnSetting_Click(object sender, EventArgs e)
        {
            using (var dialog = new FrmCyvoRoSetting(Session.Cfg))
                dialog.ShowDialog(this);
        }
    }
}
