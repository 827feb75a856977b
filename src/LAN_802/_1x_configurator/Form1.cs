/*
 * Configures a wired network interface for 802.1X sign-in by running cmd.exe commands (sc, net,
 * netsh) and showing each step's outcome as a row in a progress list. On load, a background thread
 * lists interfaces through netsh, fills the combo box and hides the loading panel. The run button
 * starts another background thread that performs six steps in fixed order. Both threads update
 * controls through Invoke, and the localizator supplies the shown texts by key. Step numbers
 * double as row indexes in statusBox, so its rows must start empty for each run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using System.IO;
using System.Xml;
using System.Threading;

using System.Diagnostics;
using System.Text.RegularExpressions;

using Localization;


namespace LAN_802._1x_configurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared by the form's methods to turn text keys into strings in the chosen language.
        /// </summary>
        Localizator localizator = new Localizator();


        /// <summary>
        /// Wraps gb_Progress. Rows are added in step order and updated by zero-based index, so row
        /// i-1 belongs to step i and the closing row is index 6.
        /// </summary>
        private ProgressBox statusBox;

        public Form1(string language)
        {
            InitializeComponent();
            // preLoader is the last control the designer adds, which puts it at the back of the
            // z-order. Bringing it forward lets it cover the credentials group until the interface
            // list is loaded.
            preLoader.BringToFront();
            localizator.LocaleDefault_get();

            // Texts are read only after the language change, so LoadInitLocalization must follow
            // it.
            localizator.LocaleChange(language);
            LoadInitLocalization();

            statusBox = new ProgressBox(gb_Progress);

        }

        /**
         * Načtení lokalizace formuláře.
         */
        void LoadInitLocalization()
        {
            lb_preloader.Text = localizator.LocaleGet("preloaderText");
            gb_credentials.Text = localizator.LocaleGet("credentials");

            lb_interface.Text = localizator.LocaleGet("interface");

            lb_username.Text = localizator.LocaleGet("username");
            lb_password.Text = localizator.LocaleGet("password");
            lb_domain.Text = localizator.LocaleGet("domain");
            btn_run.Text = localizator.LocaleGet("runButton");

            cb_advancedSettings.Text = localizator.LocaleGet("advancedSettings");

            gb_Progress.Text = localizator.LocaleGet("actualProgress");

            // The stored text receives Environment.NewLine as its only parameter, matching the
            // line break in the designer's default text.
            lb_info.Text = localizator.LocaleGet("infoText1", new string[] { Environment.NewLine });
            chb_ShowPw.Text = localizator.LocaleGet("show");
        }

        private Panel preLoader;
        private Label lb_preloader;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private CheckBox chb_ShowPw;

        /**
         * Spuštění příkazu na příkazové řádce.
         */
        private string RunInCMD(string command)
        {
            string output = "";
            using (Process process = new Process())
            {
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                // cmd.exe writes console output in the OEM code page, so decoding with it keeps
                // accented characters intact.
                process.StartInfo.StandardOutputEncoding = System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
                process.StartInfo.FileName = "cmd.exe";
                // /C runs the string once and then closes cmd, which lets commands use pipes and
                // && chaining.
                process.StartInfo.Arguments = "/C " + command;
                process.Start();
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // output pipe. Only standard output is captured; standard error is not redirected.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            return output;
        }

        /**
         * Vrátí seznam síťových interface LAN.
         */
        private List<string[]> getNetworkInterfaces()
        {
            List< string[]> interfaces = new List<string[]>();

            try
            {


                // Each output line becomes one entry. Splitting on '\n' leaves any '\r' at the
                // end, and the regex below never matches it because it is whitespace.
                string[] lines = RunInCMD("netsh interface show interface").Split('\n');
                if (lines.Length >= 3)
                {

                    // Starting at index 3 skips the leading lines (the table header and its dashes
                    // in netsh output), and stopping two short skips the trailing ones. The
                    // four-match check also drops any line that is not a data row.
                    for (int i = 3; i < lines.Length - 2; i++)
                    {
                        // A match is a run of non-blank characters joined by single spaces, so
                        // columns split on two or more spaces while a name with one space stays
                        // whole. Example: "Enabled    Connected    Dedicated    Ethernet 2" gives
                        // "Enabled ", "Connected ", "Dedicated " and "Ethernet 2", which are
                        // trimmed below.
                        MatchCollection matches = Regex.Matches(lines[i], @"([\S]( |))+");
                        if (matches.Count >= 4)
                        {
                            string admin = matches[0].Value.Trim();
                            string state = matches[1].Value.Trim();
                            string type = matches[2].Value.Trim();
                            string name = matches[3].Value.Trim();

                            // Entry layout is {name, admin state, state, type, name}. Callers read
                            // index 0 as the name and index 1 as the admin state.
                            interfaces.Add(new string[5] { name, admin, state, type, name });
                        }
                    }
                }
            }
            catch (Exception) { }

            // If the command or the parsing throws, the rows gathered up to then are returned,
            // possibly none.
            return interfaces;
        }
        /**
         * Načtení síťových interface LAN.
         */
        private void loadNetworkInterfaces()
        {
            foreach (string[] netInterface in getNetworkInterfaces())
            {
                string name = netInterface[0];
                // Invoke runs the lambda on the UI thread and waits for it. name is a
                // per-iteration local, so each call adds its own entry.
                this.Invoke(new MethodInvoker(() => {
                    cbInterface.Items.Add(name);
                }));
            }



            this.Invoke(new MethodInvoker(() => {
                // The interface named exactly "Ethernet" is preselected when present. Otherwise
                // the advanced group is opened so the user can pick one, since a run needs a
                // selection.
                if (cbInterface.Items.Contains("Ethernet"))
                    cbInterface.SelectedIndex = cbInterface.Items.IndexOf("Ethernet");
                else
                    cb_advancedSettings.Checked = true;

                // The loading panel is hidden only after the list is filled and a choice is made.
                preLoader.Visible = false;
            }));
        }



        private void Form1_Load(object sender, EventArgs e)
        {
            // netsh runs on a separate thread so the window stays responsive while the loading
            // panel is shown.
            Thread thread = new Thread(() =>
            {
                loadNetworkInterfaces();
            });
            thread.Start();
        }

        /**
         * Vlastní spuštění nastavení
         */
        private void runSettings(string interfaceName)
        {

            // statusTextKey and statusType are set by each checking step and read inside the
            // synchronous Invoke that follows, so each row shows its own step's values. The OK
            // keys pair with type 2 and the failure keys with type 3.
            string statusTextKey;
            int statusType;
            // Set by any failed check or by an exception in any step, and decides which closing
            // row is added.
            bool hasError = false;

            // Both temp files go under the Temp subfolder of the local application data folder.
            // Case 3 writes the profile, case 4 writes the credentials, and case 6 deletes both.
            string rootTempPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string eapCredentialsPath = rootTempPath + "\\Temp\\EapHostUserCredentials.xml";
            string ethernetProfilePath = rootTempPath + "\\Temp\\LanProfile.xml";



            // Each pass runs one step inside its own try. An exception shows a message box and
            // marks the run failed, and the loop goes on with the next step.
            for (int i = 1; i <= 6; i++)
            {
                try
                {

                    switch (i)
                    {
                        /**
                         * Kontrola, a spuštění služby "dot3svc", nutné pro fungování nastavování LAN 802.1x
                         */
                        case 1:

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.AddItem(localizator.LocaleGet("statusCheckingService"), 1);
                            }));



                            // find keeps only lines containing RUNNING, so the output contains it
                            // only when the service is running.
                            if (!RunInCMD("sc query \"dot3svc\" | find \"RUNNING\"").Contains("RUNNING"))
                            {

                                this.Invoke(new MethodInvoker(() => {
                                    statusBox.UpdateItem(0, localizator.LocaleGet("statusStartingService"), 1);
                                }));


                                RunInCMD("net start dot3svc");

                                this.Invoke(new MethodInvoker(() => {
                                    statusBox.UpdateItem(0, localizator.LocaleGet("statusSettingService"), 1);
                                }));

                                // sc requires the space after "start="; this sets the service to
                                // start automatically.
                                RunInCMD("sc config dot3svc start= auto");
                            }

                            // The state is queried again after the start attempt, so the row
                            // reports the actual result rather than the attempt.
                            if (RunInCMD("sc query \"dot3svc\" | find \"RUNNING\"").Contains("RUNNING"))
                            {
                                statusType = 2;
                                statusTextKey = "statusOKService";
                            }
                            else
                            {
                                statusType = 3;
                                statusTextKey = "statusFailedService";
                                hasError = true;
                            }

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.UpdateItem(0, localizator.LocaleGet(statusTextKey), statusType);
                            }));

                            break;

                        /**
                         * Kontrola, a spuštění LAN interface (v případě, že je interfaca zastavená)
                         */
                        case 2:

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.AddItem(localizator.LocaleGet("statusCheckingInterface"), 1);
                            }));



                            List<string[]> interfaces = getNetworkInterfaces();

                            bool enabled = true;
                            bool interfaceExists = false;
                            foreach (string[]  netInterface in interfaces)
                            {
                                string name = netInterface[0];
                                string state = netInterface[1];
                                // Names are compared exactly and case-sensitively. Several rows
                                // with the same name all count, and any one that is not "Enabled"
                                // marks the interface disabled.
                                if (name == interfaceName)
                                {
                                    interfaceExists = true;
                                    if (state != "Enabled")
                                        enabled = false;
                                }
                            }

                            if (interfaceExists && !enabled)
                            {

                                this.Invoke(new MethodInvoker(() => {
                                    statusBox.UpdateItem(1, localizator.LocaleGet("statusEnablingInterface"), 1);
                                }));


                                // Only an empty standard output from netsh counts as a successful
                                // enable.
                                if (RunInCMD("netsh interface set interface name=\"" + interfaceName + "\" admin=enabled").Trim() == "")
                                    enabled = true;

                            }

                            // Example: a name not found in the list leaves interfaceExists false,
                            // so the row gets the failure key and type 3 even though no enable was
                            // tried.
                            if (interfaceExists && enabled)
                            {
                                statusType = 2;
                                statusTextKey = "statusOKInterface";
                            }
                            else
                            {
                                statusType = 3;
                                statusTextKey = "statusFailedInterface";
                                hasError = true;
                            }

                            Thread.Sleep(3000);

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.UpdateItem(1, localizator.LocaleGet(statusTextKey), statusType);
                            }));

                            break;

                        /**
                         * Nastavení profilu LAN interface
                         */
                        case 3:

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.AddItem(localizator.LocaleGet("statusSettingEthernetProfile"), 1);
                            }));

                            Thread.Sleep(3000);
                            // The profile file is rewritten from scratch on each run.
                            if (File.Exists(ethernetProfilePath))
                                File.Delete(ethernetProfilePath);
                            
                            using (StreamWriter file = new StreamWriter(ethernetProfilePath, false))
                            {
                                // The profile XML is written unchanged from the embedded
                                // resources; only the target interface varies per run.
                                file.WriteLine(Properties.Resources.EthernetProfile);
                            }

                            string result = RunInCMD("netsh lan add profile filename=\"" + ethernetProfilePath + "\" interface=\"" + interfaceName + "\" && echo successfully");

                            statusType = 2;
                            statusTextKey = "statusOKEthernetProfile";
                            // netsh answers in the language of Windows, so cmd echoes "successfully"
                            // only when netsh exits with success.
                            if (!result.Contains("successfully"))
                            {
                                statusType = 3;
                                statusTextKey = "statusFailEthernetProfile";
                                hasError = true;
                            }

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.UpdateItem(2, localizator.LocaleGet(statusTextKey), statusType);
                            }));

                            

                            break;

                        /**
                         * Nastavení uživatelských údajů pro profil LAN interface
                         */
                        case 4:

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.AddItem(localizator.LocaleGet("statusSettingEapCredentials"), 1);
                            }));


                            Thread.Sleep(3000);

                            XmlDocument doc = new XmlDocument();
                            // The template comes from resources, and only four of its elements are
                            // filled in below.
                            doc.LoadXml(Properties.Resources.EapHostUserCredentials);

                            XmlNode rootNode = doc.SelectNodes("/eaphostusercredentials/baseeap")[0];
                            // GetElementsByTagName matches the prefixed name as written, so the
                            // template must use these exact prefixes. A missing element gives
                            // null, and the assignment below then throws into this step's catch.
                            XmlNode routingIdentityNode = doc.GetElementsByTagName("MsPeap:RoutingIdentity")[0];
                            XmlNode usernameNode = doc.GetElementsByTagName("MsChapV2:Username")[0];
                            XmlNode passwordNode = doc.GetElementsByTagName("MsChapV2:Password")[0];
                            XmlNode domainNode = doc.GetElementsByTagName("MsChapV2:LogonDomain")[0];

                            string userName = tb_nick.Text;

                            if (tb_domain.Text.Trim() != "")
                                userName = tb_domain.Text + "\\" + userName;

                            routingIdentityNode.InnerText = userName;
                            // The username element gets the bare name and the domain element gets
                            // the domain text as typed, even when it is blank.
                            usernameNode.InnerText = tb_nick.Text;
                            passwordNode.InnerText = tb_pass.Text;
                            domainNode.InnerText = tb_domain.Text;

                            doc.Save(eapCredentialsPath);

                            Thread.Sleep(3000);

                            // Uses the same echo success marker as the profile step, and applies
                            // the credentials for all users on the chosen interface.
                            string credentialsResult = RunInCMD("netsh lan set eapuserdata filename=\"" + eapCredentialsPath + "\" allusers = yes interface=\"" + interfaceName + "\" && echo successfully");

                            statusType = 2;
                            statusTextKey = "statusOKEapCredentials";
                            if (!credentialsResult.Contains("successfully"))
                            {
                                statusType = 3;
                                statusTextKey = "statusFailEapCredentials";
                                hasError = true;
                            }

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.UpdateItem(3, localizator.LocaleGet(statusTextKey), statusType);
                            }));

                            break;

                        /**
                         * Restart LAN interface
                         */
                        case 5:

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.AddItem(localizator.LocaleGet("statusReconnectingInterface"), 1);
                            }));



                            Thread.Sleep(3000);

                            // The reply is not inspected, so this row gets type 2 whenever the
                            // command returns.
                            RunInCMD("netsh lan reconnect interface=\"" + interfaceName + "\"");


                            this.Invoke(new MethodInvoker(() => {
                                statusBox.UpdateItem(4, localizator.LocaleGet("statusReconnectingInterfaceOK"), 2);
                            }));


                            break;

                        case 6:

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.AddItem(localizator.LocaleGet("cleaningTempProgress"), 1);
                            }));

                            Thread.Sleep(2000);

                            // File.Delete does nothing when a file is absent, so this step also
                            // completes after an earlier step failed before writing its file.
                            File.Delete(eapCredentialsPath);
                            File.Delete(ethernetProfilePath);

                            this.Invoke(new MethodInvoker(() => {
                                statusBox.UpdateItem(5, localizator.LocaleGet("cleaningTempOK"), 2);
                            }));

                            break;
                    }
                }
                catch(Exception ex)
                {
                    hasError = true;
                    MessageBox.Show(ex.ToString());
                }


            }

            // The closing row follows the six step rows and sums up the whole run.
            if (!hasError)
            {
                this.Invoke(new MethodInvoker(() => {
                    statusBox.AddItem(localizator.LocaleGet("youCanConnect"), 2);
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() => {
                    statusBox.AddItem(localizator.LocaleGet("settingsFailed"), 3);
                }));
            }

            // Re-enables the controls that btn_run_Click disabled and clears TopMost once the loop
            // ends.
            this.Invoke(new System.Action(() => {
                btn_run.Enabled = true;
                gb_credentials.Enabled = true;
                gb_Advanced.Enabled = true;
                TopMost = false;
            }));
        }


        /**
         * Tlačítko "Spustit nastavení"
         */
        private void btn_run_Click(object sender, EventArgs e)
        {
            if (cbInterface.SelectedIndex != -1)
            {
                // The progress group sits past the form's right edge at first. The form widens by
                // its width plus 10 (336 + 10 = 346) only while no rows exist, so this test must
                // come before Items.Clear.
                if (statusBox.Items.Count == 0)
                    this.Size = new Size(this.Width + gb_Progress.Width + 10, this.Height);

                // Clearing restarts row indexes at 0 to match the step numbers, and clearing the
                // group removes the old rows' controls.
                statusBox.Items.Clear();
                gb_Progress.Controls.Clear();

                ((Button)sender).Enabled = false;
                gb_credentials.Enabled = false;
                gb_Advanced.Enabled = false;
                // Inputs stay disabled and the window stays on top until runSettings re-enables
                // them at its end.
                TopMost = true;

                // The name is read here on the UI thread and handed to the worker thread.
                string interfaceName = cbInterface.Text;


                Thread thread = new Thread(() =>
                {
                    runSettings(interfaceName);
                });
                thread.Start();
            }
            else
            {
                // The advanced group is opened so the combo box becomes visible. If it is already
                // checked, setting it again raises no event and the form size stays the same.
                MessageBox.Show(localizator.LocaleGet("interfaceNotSelected"), localizator.LocaleGet("error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cb_advancedSettings.Checked = true;
            }
        }



        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void lb_copyright_Click(object sender, EventArgs e)
        {
            About aboutDlg = new About();
            aboutDlg.ShowDialog();
        }

        private void cb_advancedSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                gb_Advanced.Visible = true;
                // gb_Advanced is 72 high, so checking grows the form by 62 and unchecking shrinks
                // it by the same 62, keeping the two sizes paired.
                this.Size = new Size(this.Width, this.Height + gb_Advanced.Height - 10);
            }
            else
            {
                gb_Advanced.Visible = false;
                this.Size = new Size(this.Width, this.Height - gb_Advanced.Height + 10);
            }
        }


        private void credentialsChecker(object sender, EventArgs e)
        {
            // Whitespace counts as content. Emptying either box disables the run button again.
            if (tb_nick.Text != "" && tb_pass.Text != "")
                btn_run.Enabled = true;
            else
                btn_run.Enabled = false;
        }

        private void chb_ShowPw_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_ShowPw.Checked)
                tb_pass.UseSystemPasswordChar = false;
            else
                tb_pass.UseSystemPasswordChar = true;
        }
    }
}
