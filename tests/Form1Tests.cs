/*
 * Drives Form1 end to end: each test seeds state files in its own folder named by CMD_STUB_STATE,
 * opens the form in the Czech locale, pumps the message loop until the UI settles, then checks
 * control texts and colours and the files the run left. Dialogs are handled by queuing a callback
 * with BeginInvoke before the action that opens them, so the callback runs inside that dialog's
 * loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LAN_802._1x_configurator;
using Localization;
using Xunit;

// Each test opens Form1 as Program does, with the stand-in cmd.exe from stubs/ first on PATH and a state folder of its own.
public class Form1Tests
{
    /// <summary>
    /// Resolved four levels above the test binary folder.
    /// </summary>
    static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
    /// <summary>
    /// Created up front so the final check of a run, which lists .xml files here, does not throw on
    /// a missing folder.
    /// </summary>
    static readonly string Temp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Temp");
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own Guid-named folder.
    /// </summary>
    string state = Path.Combine(Path.GetTempPath(), "cmd-stub-test-" + Guid.NewGuid());

    static Form1Tests()
    {
        // Runs once per process; child processes started later inherit this PATH, so a bare cmd
        // resolves to the stubs folder first.
        Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Directory.CreateDirectory(Temp);
    }

    public Form1Tests()
    {
        // Set per test before any form starts a process, because children read the variable at
        // start-up.
        Environment.SetEnvironmentVariable("CMD_STUB_STATE", state);
        Directory.CreateDirectory(state);
    }

    // Opens the window on the given interfaces ("admin state type name", "_" for a space in the name) and waits until the list is loaded.
    Form1 Open(params string[] interfaces)
    {
        // Each entry becomes one tab-separated line, e.g. "Disabled Disconnected Dedicated
        // Ethernet_2" turns into "Disabled\tDisconnected\tDedicated\tEthernet 2\n".
        File.WriteAllText(Path.Combine(state, "interfaces"), string.Join("", interfaces.Select(i => i.Replace(' ', '\t').Replace('_', ' ') + "\n")));
        var form = new Form1("cs-CZ");
        form.Show();
        // The interface list loads without blocking, so the test pumps messages for up to 20
        // seconds until the preloader hides.
        Pump(() => !Find(form, "preLoader").Visible, 20);
        return form;
    }

    /// <summary>
    /// Searches nested controls; Single throws if the name is missing or repeated, which fails the
    /// test.
    /// </summary>
    static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

    /// <summary>
    /// Polls every 10 ms while handling pending messages; the final assertion turns a timeout into
    /// a test failure instead of a hang.
    /// </summary>
    static void Pump(Func<bool> done, int seconds)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    [Fact]
    public void StartShowsCzechTextsFromLocaleResources()
    {
        var form = Open("Enabled Connected Dedicated Ethernet");
        Assert.Equal("Spustit nastavení", Find(form, "btn_run").Text);
        Assert.Equal("Uživatelské údaje", Find(form, "gb_credentials").Text);
        Assert.Equal("V průběhu procesu nastavování se může zobrazit " + Environment.NewLine + "dialog na zadání údajů, tento dialog ignorujte.", Find(form, "lb_info").Text);
        var localizator = new Localizator();
        localizator.LocaleDefault_get();
        Assert.True(localizator.LocaleChange("cs-CZ"));
        var keys = localizator.locale_texts.Keys.ToList();
        // The Czech table and the default table must hold the same 34 keys in the same order,
        // since Assert.Equal compares sequences item by item.
        Assert.Equal(34, keys.Count);
        Assert.Equal(keys, localizator.locale_default_texts.Keys);
        // Checks top-level controls and their direct children for a raw key shown as text, which
        // would mean a missing translation.
        Assert.DoesNotContain(form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Append(c)), c => keys.Contains(c.Text));
        form.Dispose();
    }

    [Fact]
    public void LocalizatorFallsBackToDefaultLocaleThenKey()
    {
        var localizator = new Localizator();
        localizator.LocaleDefault_get();
        Assert.True(localizator.LocaleChange("cs-CZ"));
        Assert.Equal("Zobrazit", localizator.LocaleGet("show"));
        // With the key gone from the current table, the lookup falls back to the default table and
        // then to the key itself.
        localizator.locale_texts.Remove("show");
        Assert.Equal("Show", localizator.LocaleGet("show"));
        Assert.Equal("noSuchKey", localizator.LocaleGet("noSuchKey"));
        // The array fills the spot where the form's label has a newline after "zobrazit ".
        Assert.Contains("zobrazit |dialog", localizator.LocaleGet("infoText1", new[] { "|" }));
        Assert.False(localizator.LocaleChange("xx-XX"));
    }

    [Fact]
    public void RunIsEnabledOnlyWithUserNameAndPassword()
    {
        var form = Open("Enabled Connected Dedicated Ethernet");
        Find(form, "tb_nick").Text = "jan";
        // A name alone is not enough, and clearing it later disables the button again.
        Assert.False(Find(form, "btn_run").Enabled);
        Find(form, "tb_pass").Text = "heslo";
        Assert.True(Find(form, "btn_run").Enabled);
        Find(form, "tb_nick").Text = "";
        Assert.False(Find(form, "btn_run").Enabled);
        form.Dispose();
    }

    [Fact]
    public void ShowPasswordUnmasksAndMasks()
    {
        var form = Open("Enabled Connected Dedicated Ethernet");
        var password = (TextBox)Find(form, "tb_pass");
        ((CheckBox)Find(form, "chb_ShowPw")).Checked = true;
        Assert.False(password.UseSystemPasswordChar);
        ((CheckBox)Find(form, "chb_ShowPw")).Checked = false;
        Assert.True(password.UseSystemPasswordChar);
        form.Dispose();
    }

    [Fact]
    public void AdvancedSettingsShowsPanelAndResizesWindow()
    {
        var form = Open("Enabled Connected Dedicated Ethernet");
        var panel = Find(form, "gb_Advanced");
        int height = form.Height;
        ((CheckBox)Find(form, "cb_advancedSettings")).Checked = true;
        Assert.True(panel.Visible);
        // The window grows by the panel height less 10, e.g. a 100-pixel panel adds 90 pixels, and
        // shrinks back exactly when unchecked.
        Assert.Equal(height + panel.Height - 10, form.Height);
        ((CheckBox)Find(form, "cb_advancedSettings")).Checked = false;
        Assert.False(panel.Visible);
        Assert.Equal(height, form.Height);
        form.Dispose();
    }

    [Fact]
    public void CopyrightLineOpensAbout()
    {
        var form = Open("Enabled Connected Dedicated Ethernet");
        About about = null;
        // The click only returns once About is closed, so the queued callback must run inside
        // About's modal loop to find it and press OK.
        form.BeginInvoke(new MethodInvoker(() =>
        {
            about = Application.OpenForms.OfType<About>().Single();
            ((Button)about.Controls.Find("btn_ok", false).Single()).PerformClick();
        }));
        // OnClick is protected, so reflection raises the label's Click event directly.
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Find(form, "lb_copyright"), new object[] { EventArgs.Empty });
        Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == Find(form, "lb_copyright").Text);
        Assert.False(about.Visible);
        form.Dispose();
    }

    [Fact]
    public void ClosingTheWindowEndsTheProgram()
    {
        var form = Open("Enabled Connected Dedicated Ethernet");
        bool timedOut = false;
        // If closing the form does not end the message loop, this 10-second timer stops it and
        // marks the test as failed.
        var guard = new System.Windows.Forms.Timer { Interval = 10000 };
        guard.Tick += (s, e) => { timedOut = true; Application.ExitThread(); };
        guard.Start();
        form.BeginInvoke(new MethodInvoker(form.Close));
        // A loop with no form ends only through ExitThread, so returning before the timer proves
        // that closing the form stopped it.
        Application.Run();
        guard.Dispose();
        Assert.False(timedOut);
    }

    [Fact]
    public void InterfaceListSelectsEthernetElseOpensAdvancedSettings()
    {
        var form = Open("Enabled Connected Dedicated Ethernet", "Disabled Disconnected Dedicated Ethernet_2");
        var list = (ComboBox)Find(form, "cbInterface");
        Assert.Equal(new object[] { "Ethernet", "Ethernet 2" }, list.Items.Cast<object>());
        Assert.Equal("Ethernet", list.SelectedItem);
        Assert.False(((CheckBox)Find(form, "cb_advancedSettings")).Checked);
        form.Dispose();

        form = Open("Enabled Connected Dedicated LAN_2");
        // With no interface named Ethernet nothing is selected and the advanced panel opens so the
        // user can pick one.
        Assert.Equal(-1, ((ComboBox)Find(form, "cbInterface")).SelectedIndex);
        Assert.True(((CheckBox)Find(form, "cb_advancedSettings")).Checked);
        form.Dispose();
    }

    // Types the credentials, clicks Run and waits until the form is unlocked; returns the progress rows.
    Control[] Run(Form1 form, Action beforeRun = null)
    {
        Find(form, "tb_nick").Text = "jan";
        Find(form, "tb_pass").Text = "heslo";
        beforeRun?.Invoke();
        ((Button)Find(form, "btn_run")).PerformClick();
        // The credentials group is locked as soon as the click returns; the run is over when Run
        // is enabled again, within 60 seconds.
        Assert.False(Find(form, "gb_credentials").Enabled);
        Pump(() => Find(form, "btn_run").Enabled, 60);
        Assert.True(Find(form, "gb_credentials").Enabled);
        return Find(form, "gb_Progress").Controls.Cast<Control>().ToArray();
    }

    [Fact]
    public void RunConfiguresServiceInterfaceProfileAndCredentials()
    {
        // Starts the service stopped on manual start so the run must both start it and switch it
        // to automatic.
        File.WriteAllText(Path.Combine(state, "dot3svc"), "STOPPED DEMAND_START\n");
        var form = Open("Disabled Disconnected Dedicated Ethernet");
        var rows = Run(form);
        // Seven progress rows, all green, with the closing row saying the user can connect.
        Assert.Equal(7, rows.Length);
        Assert.All(rows, row => Assert.Equal(Color.Green, row.ForeColor));
        Assert.Equal("Hotovo, můžete se připojit.", rows[6].Text);
        Assert.Equal("RUNNING AUTO_START", File.ReadAllText(Path.Combine(state, "dot3svc")).Trim());
        Assert.StartsWith("Enabled\t", File.ReadAllText(Path.Combine(state, "interfaces")));
        Assert.True(File.Exists(Path.Combine(state, "profile-Ethernet.xml")));
        var credentials = new XmlDocument();
        credentials.Load(Path.Combine(state, "eapuserdata-Ethernet.xml"));
        Assert.Equal("Skola\\jan", credentials.GetElementsByTagName("MsPeap:RoutingIdentity")[0].InnerText);
        Assert.Equal("heslo", credentials.GetElementsByTagName("MsChapV2:Password")[0].InnerText);
        Assert.Equal("Ethernet", File.ReadAllText(Path.Combine(state, "reconnects")).Trim());
        // Temporary XML files written during the run must be deleted by the end.
        Assert.Empty(Directory.GetFiles(Temp, "*.xml"));
        // On a Czech Windows netsh's replies are in Czech.
        File.WriteAllText(Path.Combine(state, "language"), "cs");
        Assert.All(Run(form), row => Assert.Equal(Color.Green, row.ForeColor));
        form.Dispose();
    }

    [Fact]
    public void RunWithNoInterfaceWarnsAndOpensAdvancedSettings()
    {
        var form = Open("Enabled Connected Dedicated LAN_2");
        ((CheckBox)Find(form, "cb_advancedSettings")).Checked = false;
        Find(form, "tb_nick").Text = "jan";
        Find(form, "tb_pass").Text = "heslo";
        string warning = null;
        form.BeginInvoke(new MethodInvoker(() =>
        {
            // The warning is the last window opened; its title is captured before closing it so
            // the click can return.
            var box = Application.OpenForms.Cast<Form>().Last();
            warning = box.Text;
            box.Close();
        }));
        ((Button)Find(form, "btn_run")).PerformClick();
        Assert.Equal("Chyba", warning);
        Assert.True(((CheckBox)Find(form, "cb_advancedSettings")).Checked);
        form.Dispose();
    }

    [Fact]
    public void RunOnAnInterfaceThatIsGoneFails()
    {
        var form = Open("Enabled Connected Dedicated Ethernet");
        // The interface list is emptied after loading but before the click, so the chosen adapter
        // has vanished by run time.
        var rows = Run(form, () => File.WriteAllText(Path.Combine(state, "interfaces"), ""));
        Assert.Equal(Color.Green, rows[0].ForeColor);
        // The service row stays green, while the failed interface step and the next two rows turn
        // red and the last row reports failure.
        Assert.Equal(new[] { Color.Red, Color.Red, Color.Red }, rows.Skip(1).Take(3).Select(row => row.ForeColor));
        Assert.Equal("Rozhraní se nepodařilo zapnout.", rows[1].Text);
        Assert.Equal("Nastavení se nezdařilo.", rows[6].Text);
        form.Dispose();
    }
}
