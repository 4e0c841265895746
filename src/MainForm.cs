/*
 * Runs the main window of a batch file processor: the user picks a processing module, a source
 * folder and a save folder, then starts, pauses, resumes or cancels a batch run by
 * BatchManager.Instance. The form gets no callbacks from the batch. Three WinForms timers poll
 * shared state on the UI thread instead. timer1 moves Global.logs entries into the log box each
 * second, timerCheckStatus turns BatchManager status and counts into the progress bar and button
 * captions each second, and timerCheckOther refreshes the free-space label each minute. Folder
 * settings live in Global.config. Login state in Global.Token and Global.IsTrial decides the user
 * label and, through update_license, reloads the module list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obremex.CommonLib.App;
using Obremex.ThirdPart.WinForm.Control;
using Obremex.CommonLib.IO;
using Obremex.CommonLib.Text;
using Obremex.Framework.UI.WinForm;
using Obremex.Framework.WebServiceCaller;
using Obremex.Framework.Cloud;
using Obremex.CommonLib.Setting;
using Obremex.CommonLib.Hardware;


namespace Obremex.FileBatch
{
    public partial class MainForm : BaseForm
    {
       
        protected int _countDeal;
        
        /// <summary>
        /// Its queued messages are read only while its EnableRun is true, one per timer1 tick, and
        /// shown in _showForm.
        /// </summary>
        private SingleThreadManager _stTemplate = new SingleThreadManager();
        protected object eventLock = new object();
        protected bool _IsNeedReloadTemplate;
        private object _spiderRegexLock = new object();
        /// <summary>
        /// Cleared on each start and set once the troubleshooting page has opened, so that page
        /// appears at most once per batch.
        /// </summary>
        private bool showResult = false;

        /// <summary>
        /// Made a child of this window in MainForm_Load. It displays the messages timer1 pulls from
        /// _stTemplate.
        /// </summary>
        private ShowForm _showForm = new ShowForm();
        public MainForm()
        {
            InitializeComponent();
        }

       

        /// <summary>
        /// Order matters. update_license fills the module combo box, which raises its
        /// SelectedIndexChanged. Assigning tbxSaveFolder.Text raises TextChanged, which runs the
        /// first free-space check at once rather than a minute later.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // A Form must stop being top-level before it can be given a Parent; setting Parent on
            // a top-level form throws.
            _showForm.TopLevel = false;
            _showForm.Parent = this;
            this.timer1.Start();

            this.timerCheckStatus.Start();

            // setTitle later overwrites this caption in another format after login or logoff.
            this.Text= Application.ProductName + " - " + Application.ProductVersion;

            // Reads the login state and loads the module list. buttonStart_Click needs a selected
            // Template, so this must come before any start.
            update_license();

            // A missing source folder falls back to the bundled sample folder, but that fallback
            // is not saved. A missing save folder falls back to Temp, and that one is saved. A value
            // starting with a backslash is relative to the program folder and checked there.
            string targetFolder = Global.config.getValue("TargetFolder");
            string saveFolder = Global.config.getValue("SaveFolder");
            if (!System.IO.Directory.Exists(Path.getPhysicalPath(targetFolder)))
            {
                targetFolder = string.Format("{0}\\Resource\\Sample\\", Application.StartupPath);
            }
            this.tbxTargetFolder.Text = targetFolder;

            if (!System.IO.Directory.Exists(Path.getPhysicalPath(saveFolder)))
            {
                saveFolder= string.Format("{0}\\Temp\\", Application.StartupPath);
                Global.config.setValue("SaveFolder", saveFolder, true);
            }
            this.tbxSaveFolder.Text = saveFolder;

            timerCheckOther.Start();
        }


        /// <summary>
        /// Gets the usable modules, passing isCheckLicense through. On an empty result it shows a
        /// message and returns, leaving whatever list the combo box already had. Otherwise it binds
        /// the list, shows Name and keys by Number, and reselects the module whose Number was saved
        /// under CurrentTemplateMaterialNumber. If that number matches no item, SelectedValue reads
        /// null and the first module is chosen.
        /// </summary>
        private void LoadLocalTemplate(bool isCheckLicense)
        {
            List<Template> templates = Template.GetUsableTemplate(isCheckLicense);
            if (templates.Count == 0)
            {
                MessageBox.Show("未能找到可用的模块，无法获得模块信息。");
                return;
            }

            cbxTemplate.DataSource = templates;
            cbxTemplate.DisplayMember = "Name";
            cbxTemplate.ValueMember = "Number";
            cbxTemplate.SelectedValue = Global.config.getValue("CurrentTemplateMaterialNumber");
            if (cbxTemplate.SelectedValue == null)
            {
                cbxTemplate.SelectedIndex = 0;
            }
        }
      

        //false 表示试用
        public bool IsReg()
        {
            // Registration is checked by module number, so with no current module in BatchManager
            // the user is treated as a trial user.
            if (BatchManager.Instance.CurrentTemplate == null) return false;
            return Global.Instance.IsReg(BatchManager.Instance.CurrentTemplate.Number);
           
        }

        public void checkReg()
        {
            this.IsReg();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The start button doubles as cancel: its caption is "取消" while a batch runs. A module's
            // ButtonShowName replaces the caption only while no batch runs.
            if (buttonStart.Text == "取消")
            {
                if (MessageBox.Show("确定要取消吗？", "", MessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    this.Stop(true);
                }
                return;
            }

            // The module check comes first, so a missing module is reported even when the folder
            // is also invalid.
            Template t = this.cbxTemplate.SelectedItem as Template;
            if (t == null)
            {
                MessageBox.Show("尚未选择模块，请确认程序为最新版本且所选模块授权尚未过期。如仍无法解决，请联系客服。");
                return;
            }

            if (!System.IO.Directory.Exists(Path.getPhysicalPath(tbxTargetFolder.Text)))
            {
                MessageBox.Show("目录不存在，请重新选择。");
                return;
            }

            // Stored before the batch begins, so the next launch reselects this module in
            // LoadLocalTemplate even if the run is cancelled.
            Global.config.setValue("CurrentTemplateMaterialNumber", t.Number, true);

            string strThreadCount = Global.config.getValue("SpiderThreadCount");
            if (!string.IsNullOrEmpty(strThreadCount))
            {
                int.Parse(strThreadCount);
            }
            // Lets the troubleshooting page open again when this batch ends.
            this.showResult = false;
            // timerCheck_Tick returns early while CurrentTemplate is null, so the current module
            // must be set here for progress to be shown.
            BatchManager.Instance.CurrentTemplate = t;
            // The folder texts are passed as displayed, so either may still be a relative value
            // that starts with a backslash.
            BatchManager.Instance.Begin(tbxTargetFolder.Text, tbxSaveFolder.Text);
            this.SaveConfig();
            buttonPause.Enabled = true;
            // Resets the caption to "暂停" so the toggle in buttonPause_Click_1 starts in the
            // running state even if the last batch ended while paused.
            buttonPause.Text = "暂停";
            buttonStart.Text = "取消";
        }

        /// <summary>
        /// Cancels the batch and restores the buttons immediately, without waiting for the status
        /// timer. On a later tick timerCheck_Tick may replace the manual-cancel text with its own
        /// status text.
        /// </summary>
        private void Stop(bool isManualStop)
        {
            BatchManager.Instance.Cancel();
           
            buttonStart.Text = "开始";
            buttonPause.Enabled = false;
            if (isManualStop)
            {
                this.lblProgressInfo.Text = "已手动取消";
            }
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            BatchManager.Instance.Pause();
        }

        /// <summary>
        /// Runs on the UI thread, so tbxLogs can be appended to directly. Each tick asks the three
        /// Global.logs sources for entries, passing 999 each time. Info and result entries end with
        /// one line break, and debug entries end with a blank line, which sets them apart.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_stTemplate.EnableRun)
            {
                List<string> infos = _stTemplate.GetMessage(1);
                if (infos.Count > 0)
                {
                    _showForm.ShowMessage(infos[0]);
                }
            }

            List<string> strs = Global.logs.getInfo(999);
            foreach (string str in strs)
            {
                tbxLogs.AppendText(str + "\r\n");
            }

            List<string> debuginfo = Global.logs.getDebug(999);
            foreach (string str in debuginfo)
            {
                tbxLogs.AppendText(str + "\r\n\r\n");
            }

            List<string> resultinfo = Global.logs.getResult(999);
            foreach (string str in resultinfo)
            {
                tbxLogs.AppendText(str + "\r\n");
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {           
        }

        /// <summary>
        /// The config is saved before the question is asked, so the source folder is written even
        /// when the user answers No and the window stays open. The batch is cancelled only after
        /// Yes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveConfig();

            if (MessageBox.Show("确定要停止线程并关闭程序吗？", "", MessageBoxButtons.YesNo)
                    == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            BatchManager.Instance.Cancel();
        }

        protected void AddMessage(string msg)
        {
        }
       
        private void llPowerby_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor-info.example/");
        }

        private void cbxDealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }       

        private void cbxPlugIn_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
      
        /// <summary>
        /// Only TargetFolder is written here. The save folder and the module number are written
        /// when they change, with setValue's third argument. save() then writes the whole config.
        /// </summary>
        private void SaveConfig()
        {                                
            Global.config.setValue("TargetFolder", this.tbxTargetFolder.Text);            
            Global.config.save();
        }        

        private void llTaoBao_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://itserv.taobao.com/");
        }
      
        private void btnRegister_Click(object sender, EventArgs e)
        {
        }
      
        private void btnCallSetting_Click(object sender, EventArgs e)
        {

        }
     
        private void cbxPlugIn_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void btnPreDownload_Click(object sender, EventArgs e)
        {
        }

        private void cbxTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the module clears the compiled script cache. The tip and caption are
            // changed only when the module gives them, so values from the previous module can
            // remain; the caption is kept at "取消" while a batch runs.
            Template t= cbxTemplate.SelectedItem as Template;
            if (t == null) return;

            CSharpManager.Instance.ClearCache();

            string strUserInputTip = t.UserInputText;
            if (!string.IsNullOrEmpty(strUserInputTip))
            {
                lblUserInputTip.Text = strUserInputTip;
                // The label turns link blue only when the module also has help text, which signals
                // that hovering shows it through lblUserInputTip_MouseEnter.
                if (!string.IsNullOrEmpty(t.UserInputTip))
                {
                    lblUserInputTip.ForeColor = Color.FromArgb(0, 117, 232);
                }
                else
                {
                    lblUserInputTip.ForeColor = SystemColors.ControlText;
                }
            }
            if (!string.IsNullOrEmpty(t.ButtonShowName) && this.buttonStart.Text != "取消")
            {
                this.buttonStart.Text = t.ButtonShowName;
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A value that starts with a backslash is relative to the program folder and is resolved
        /// before it is opened. An empty result opens nothing.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            string folder = "";
            if (tbxSaveFolder.Text.StartsWith("\\"))
            {
                folder = Path.getPhysicalPath(tbxSaveFolder.Text);
            }
            else
            {
                folder= tbxSaveFolder.Text;
            }
            if (string.IsNullOrEmpty(folder)) return;
            Desktop.Open(folder);
        }

        /// <summary>
        /// The dialog opens at the stored save folder. A relative value gets the program folder as
        /// prefix: a stored "\Out" with StartupPath "C:\App" becomes "C:\App\Out".
        /// </summary>
        private void btnSelectSaveFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            string temp = Global.config.getValue("SaveFolder");
            if (temp.StartsWith("\\"))
            {
                dlg.SelectedPath = Application.StartupPath + temp;
            }
            else
            {
                dlg.SelectedPath = temp;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The program folder prefix is stripped so a folder inside it is stored relative,
                // starting with a backslash, and stays valid if the program is moved. The code that
                // reads the folders turns such values back into full paths.
                tbxSaveFolder.Text = dlg.SelectedPath.Replace(Application.StartupPath, "");
                // Setting the text raises tbxSaveFolder_TextChanged, which checks free space on
                // the newly chosen drive.
                Global.config.setValue("SaveFolder", tbxSaveFolder.Text, true);
            }
        }

        private void tbxTargetFolder_MouseDown(object sender, MouseEventArgs e)
        {
            
           
        }

        private void llAdvanceSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void llRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// The caption holds the pause state. "暂停" means running, so a click pauses and the caption
        /// flips to "恢复"; the other caption resumes and flips back. The new caption is computed
        /// from the old one after the call. timerCheck_Tick reads the same caption to decide
        /// whether to animate the bar.
        /// </summary>
        private void buttonPause_Click_1(object sender, EventArgs e)
        {
            if (buttonPause.Text == "暂停")
            {
                BatchManager.Instance.Pause();
            }
            else
            {
                BatchManager.Instance.Resume();
            }

            buttonPause.Text = (buttonPause.Text == "暂停" ? "恢复" : "暂停");
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Also runs for the first assignment in MainForm_Load, so the free-space label is filled
        /// at startup.
        /// </summary>
        private void tbxSaveFolder_TextChanged(object sender, EventArgs e)
        {
            this.CheckDiskFreeSpace();
        }

        private void lvBuyTemplate_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawText();
        }

        private void lvBuyTemplate_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lvBuyTemplate_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void llSoftwareUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Desktop.Open("http://www.vendor-soft.example/filebatch.htm");
        }

        private void llMachineCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        //检查任务是否完成
        private void timerCheck_Tick(object sender, EventArgs e)
        {
            // Plan is the idle state. The Abort branch below sets it again after handling a stop,
            // so an idle form is left untouched on each tick.
            switch (BatchManager.Instance.Status)
            {
                case BatchStatus.Plan:
                    return;
                case BatchStatus.Abort:
                    lblProgressInfo.Text = "已终止";
                    break;
                default:
                    break;
            }

            if (BatchManager.Instance.CurrentTemplate == null)
            {
                return;
            }

            // In Dealing, the progress is shown either as real counts or, before any count exists,
            // as an animation.
            switch (BatchManager.Instance.Status)
            {
                case BatchStatus.Dealing:
                    {
                        int finishedCount = BatchManager.Instance.FinishedCount;
                        int planCount = BatchManager.Instance.PlanCount;
                        int failedCount = BatchManager.Instance.FailedCount;
                        int workingCount = BatchManager.Instance.WorkingCount;

                        // Example: 30 finished, 60 planned, 5 failed and 5 working give a total of
                        // 100. The bar is set to 35 of 100 and the label reads "30% - (30/100)",
                        // because the percentage counts only successes while the bar also counts
                        // failures.
                        int totalCount = finishedCount + planCount + failedCount + workingCount;
                        //需要将计划处理的数目也加入进度条中
                        if (planCount > 0 || workingCount > 0 || finishedCount > 0 || failedCount > 0)
                        {
                            if (totalCount > 0)
                            {
                                tSmartProgressBar1.Maximum = totalCount;
                                tSmartProgressBar1.Value = finishedCount+failedCount;
                                lblProgressInfo.Text = string.Format("{0}% - ({1}/{2})", Math.Round(finishedCount * 1.0 / totalCount * 100, 2), finishedCount, totalCount);
                            }
                        }
                        else
                        {
                            // In this branch no count is positive, so the bar runs as a busy
                            // animation. It steps by 10 each second and wraps to 0 after passing
                            // 100. It stops moving while the pause caption shows the paused state.
                            string strPauseInfo = "";
                            if (buttonPause.Text == "暂停")
                            {
                                tSmartProgressBar1.Value += 10;
                                if (tSmartProgressBar1.Value > 100)
                                    tSmartProgressBar1.Value = 0;
                            }
                            else
                            {
                                strPauseInfo = " - 已暂停";
                            }
                            tSmartProgressBar1.Maximum = 100;
                            lblProgressInfo.Text = string.Format("分析中：{0}/{1}", finishedCount, finishedCount + planCount + workingCount)+strPauseInfo;
                        }
                    }
                    break;
                // Over and Failed are handled the same way. The tick returns while any worker is
                // still running, so the final counts are complete when they are shown.
                case BatchStatus.Over:
                case BatchStatus.Failed:
                    int iWorkingCount = BatchManager.Instance.WorkingCount;
                    if (iWorkingCount>0) return;
                    int iFinishedCount= BatchManager.Instance.FinishedCount;
                    int iFailedCount = BatchManager.Instance.FailedCount;
                    
                    tSmartProgressBar1.Maximum = 100;
                    tSmartProgressBar1.Value = 100;
                    lblProgressInfo.Text = string.Format("已完成，成功：{0}，失败：{1}，过滤：{2}。",iFinishedCount, iFailedCount,BatchManager.Instance.FilterCount);

                    buttonPause.Enabled = false;
                    buttonStart.Text = "开始";

                    // With iWorkingCount at zero here, the test is finished < PlanCount. For
                    // example, 8 finished of 10 planned opens the page if the module is licensed.
                    // showResult is set before ShowDialog because the modal loop keeps dispatching
                    // timer ticks, and a tick during the dialog would otherwise open a second
                    // page.
                    if (!showResult&& iFinishedCount+iWorkingCount < BatchManager.Instance.PlanCount
                        && BatchManager.Instance.CurrentTemplate.HasLicense())
                    {
                        string path = string.Format("{0}\\resource\\trobule.htm", Application.StartupPath);
                        showResult = true;

                        new WebFormShow(550, 400) { Text="问题排除", Url = path }.ShowDialog();
                    }
                    break;
                // After the display is reset, the status goes back to Plan, so later ticks return
                // at the first switch and "已终止" stays on screen.
                case BatchStatus.Abort:
                    lblProgressInfo.Text = "已终止";
                    tSmartProgressBar1.Maximum = 100;
                    tSmartProgressBar1.Value = 0;
                    buttonPause.Enabled = false;
                    buttonStart.Text = "开始";

                    BatchManager.Instance.Status = BatchStatus.Plan;
                    break;
            }         
        }

        /// <summary>
        /// Shows free space on the save folder's drive. Because * binds tighter than &lt;&lt;, the
        /// limits are 1024&lt;&lt;20 (1 GiB) and 1024&lt;&lt;10 (1 MiB). Above 1 GiB the space is
        /// shown in GB with two decimals in gray, e.g. 5368709120 bytes shows 5GB. Between 1 MiB
        /// and 1 GiB it is shown in whole MB in blue, e.g. 524288000 shows 500MB. Below 1 MiB it is
        /// shown in KB in red.
        /// </summary>
        private void CheckDiskFreeSpace()
        {
            if(string.IsNullOrEmpty(tbxSaveFolder.Text)) return;

            string path = tbxSaveFolder.Text;
            // Same rule as the other folder handlers: a leading backslash means relative to the
            // program folder.
            if (path.StartsWith("\\"))
            {
                path = Application.StartupPath + path;
            }

            string driver =Path.getDriver(path);
            // When no drive is found, the label keeps its previous text.
            if (string.IsNullOrEmpty(driver)) return;
            string freeInfo = driver.ToUpper() + "盘剩余空间：";
            
            ulong freespace=AtapiDevice.GetFreeSpace(driver);
            if (freespace > 1024 * 1<<20)
            {
                freeInfo += (Math.Round(freespace*1.0/(1<<30),2)).ToString() + "GB";

                this.lblFreeDiskSpace.ForeColor = Color.FromArgb(98,98,98);
            }
            else if(freespace > 1024 * 1<<10)
            {
                freeInfo += (Math.Round(freespace * 1.0 / (1<<20))).ToString() + "MB，建议先暂停，清理磁盘后再恢复。";
                this.lblFreeDiskSpace.ForeColor = Color.Blue;
            }
            else
            {
                freeInfo += (Math.Round(freespace * 1.0 / ( 1<<10))).ToString() + "KB，磁盘空间严重不足，请立即清理磁盘！";
                this.lblFreeDiskSpace.ForeColor = Color.Red;
            }
            lblFreeDiskSpace.Text = freeInfo;
        }

        /// <summary>
        /// Runs every minute, so the label follows disk use while a batch writes files.
        /// </summary>
        private void timerCheckOther_Tick(object sender, EventArgs e)
        {
            this.CheckDiskFreeSpace();
        }

        private void tbxTargetFolder_MouseEnter(object sender, EventArgs e)
        {
            this.tbxTargetFolder.Focus();
            this.tbxTargetFolder.SelectAll();
        }

        private void tbxTargetFolder_MouseHover(object sender, EventArgs e)
        {
            this.tbxTargetFolder.SelectAll();
        }

        private void llBuyNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://itserv.taobao.com/category-911151839.htm");
        }

        /// <summary>
        /// Shows the selected module's help text. The designer sets AutoPopDelay very large, so the
        /// tip stays visible until MouseLeave hides it.
        /// </summary>
        private void lblUserInputTip_MouseEnter(object sender, EventArgs e)
        {
            Template t = cbxTemplate.SelectedItem as Template;
            if (t == null) return;
            this.toolTipHelp.Show(t.UserInputTip, this.lblUserInputTip, this.lblUserInputTip.Location.X, this.lblUserInputTip.Location.Y);
        }

        private void lblUserInputTip_MouseLeave(object sender, EventArgs e)
        {
            this.toolTipHelp.Hide(this.lblUserInputTip);
        }

        /// <summary>
        /// With DrawMode OwnerDrawVariable, this event gives every row a height of 20 pixels.
        /// DrawItem offsets the text by 3 pixels to fit that height.
        /// </summary>
        private void cbxTemplate_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Index -1 is raised when there is no item to draw, so nothing is drawn. Unlicensed
        /// modules are drawn in gray but can still be selected. The default brush is disposed
        /// before the gray one replaces it. The Caption is drawn, not the Name bound as
        /// DisplayMember.
        /// </summary>
        private void cbxTemplate_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index <0 ) return;
            e.DrawBackground();

            e.DrawFocusRectangle();

            System.Drawing.Brush fontBrush = new System.Drawing.SolidBrush(e.ForeColor);

            Template t = this.cbxTemplate.Items[e.Index] as Template;
            if (t == null) return;
           
            if (!t.HasLicense())
            {
                fontBrush.Dispose();
                fontBrush = new System.Drawing.SolidBrush(Color.FromArgb(160,160,160));
            }
            
            e.Graphics.DrawString(t.Caption, e.Font, fontBrush, e.Bounds.X, e.Bounds.Y+3);
            fontBrush.Dispose();
        
        }

        private void tsmiFeedback_Click(object sender, EventArgs e)
        {
            string category = "Feedback";
            // On OK the form is assumed to have sent the feedback under the "Feedback" category;
            // only a confirmation is shown here.
            FeedbackForm feedback = new FeedbackForm() { Category=category,Tip="若需要答复，客服会回复至您邮箱。", Text="问题反馈" };
            if (feedback.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("反馈已提交，若需要答复，客服会回复至您的注册邮箱。");
            }
        }

        private void tsmiUseAsk_Click(object sender, EventArgs e)
        {
            string path = string.Format("{0}/resource/online.htm", Application.StartupPath);
            new WebFormShow(350,200) { Text = "在线咨询", Url = path }.ShowDialog();
        }

        private void tsmiSetting_Click(object sender, EventArgs e)
        {
            new SettingForm().ShowDialog();
        }

        private void tsmiWebSite_Click(object sender, EventArgs e)
        {
            Desktop.Open("http://www.vendor-soft.example/filebatch.htm");
        }

        private void tsmiTaobao_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://itserv.taobao.com/");
        }

        private void llHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(this.cbxTemplate.SelectedItem!=null)
            { 
                Template t = this.cbxTemplate.SelectedItem as Template;
                if (!string.IsNullOrEmpty(t.HelpUrl))
                {
                    System.Diagnostics.Process.Start(t.HelpUrl);
                }
            }
        }

        private void tsmiReDownload_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the selected module's own settings through its CallSetting.
        /// </summary>
        private void llMethodSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.cbxTemplate.SelectedItem != null)
            {
                Template t = this.cbxTemplate.SelectedItem as Template;
                t.CallSetting();
            }
        }

        /// <summary>
        /// Works like btnSelectSaveFolder_Click but for the source folder. It calls setValue
        /// without the third argument; SaveConfig writes this value again on start and on close.
        /// </summary>
        private void btnSelectTargetFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            string temp=Global.config.getValue("TargetFolder");
            if (temp.StartsWith("\\"))
            {
                dlg.SelectedPath = Application.StartupPath + temp;
            }
            else
            {
                dlg.SelectedPath = temp;
            }
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.tbxTargetFolder.Text = dlg.SelectedPath.Replace(Application.StartupPath, "");
                Global.config.setValue("TargetFolder", tbxTargetFolder.Text);
            }
        }

        /// <summary>
        /// A login token is required. The server's reply word decides the outcome: only "ok" opens
        /// the form, known refusals get their own message, and any other reply is reported as a
        /// network error.
        /// </summary>
        private void tsmiAppraise_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Global.Token))
            {
                MessageBox.Show("为保障评价的真实性，非授权用户无法参与评价");
                return;
            }

            string category = "Appraise";
            string retstr = User.Instance.CheckFeedback(Global.Token, category);

            //允许： ok;不允许:repeat
            switch (retstr)
            {
                case "input_valid":
                    MessageBox.Show("输入错误");
                    return;
                case "repeat":
                    MessageBox.Show("一年之内只允许评价一次");
                    return;
                case "logoff":
                    MessageBox.Show("您已离线，请重新登录");
                    return;
                case "error":
                    MessageBox.Show("网络错误，请稍候再试");
                    return;
                case "ok":
                    break;
                default:
                    MessageBox.Show("网络错误，请稍候再试");
                    return;
            }

            FeedbackForm feedback = new FeedbackForm() { Category = category,Tip="审核通过后自动延长授权时间，限评一次。", Text = "软件评价" };
            if (feedback.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("评价已提交，管理员审核通过后自动为您增加时间");
            }
        }

        private void tsmiModifyPassword_Click(object sender, EventArgs e)
        {
            UserModifyPasswordFormV1 frm = new UserModifyPasswordFormV1();
            frm.ShowDialog();

        }

        private void tsmiHelpOnline_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.help-site.example/picture-help.htm");
        }

        private void tsmiBuy_Click(object sender, EventArgs e)
        {
            Desktop.Open("http://www.vendor-soft.example/filebatch-buy.htm");
        }

        //设置标题
        private void setTitle()
        {
            string txt = "";

            Text =string.Format("{0} - 版本：{1}  {2}",Application.ProductName, Application.ProductVersion,txt);
        }

        private void tsmiOpenAppFolder_Click(object sender, EventArgs e)
        {          
            Desktop.Open(Application.StartupPath);
        }

        private void tsmiCooperation_Click(object sender, EventArgs e)
        {
            Desktop.Open("http://www.vendor-soft.example/cooperation.htm");
        }

        /// <summary>
        /// The link toggles on Global.Token. On logoff the server logout is sent with the token
        /// before it is cleared. update_license then rebuilds the user label and the module list in
        /// trial state, and setTitle resets the caption.
        /// </summary>
        private void llLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (string.IsNullOrEmpty(Global.Token))
            {
                Login();
            }
            else
            {
                if (MessageBox.Show(s("text.confirm.logoff", "确定要注销吗？"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    User.Instance.Logout(Global.Token);

                    llLogin.Text = MultiLanguage.GetString(this.Name + ".llLogin", "登录");
                    Global.IsTrial = true;
                    Global.Token = "";
                    update_license();
                    setTitle();
                }
            }
        }

        /// <summary>
        /// Logged in and licensed shows the login name and the days left. Logged in on trial shows
        /// the trial text with the name. Without a token, the trial text is written again with an
        /// empty name, overriding the earlier branch. The method always ends by reloading the
        /// module list with the license check, so the list follows the login state.
        /// </summary>
        private void update_license()
        {
            if (!string.IsNullOrEmpty(Global.Token) && !Global.IsTrial)
            {
                Global.GetLicensedSerial();
                DateTime expireDate = Global.GetExpireDate();
                // TimeSpan.Days drops the partial day: an expiry 3 days 20 hours away shows 3, and
                // a past expiry shows zero or a negative number.
                lblUserInfo.Text = string.Format(this.s("lic.tip","{0} 余{1}天"), Global.LoginName, (expireDate - DateTime.Now).Days);
            }
            else
            {
                lblUserInfo.Text = string.Format(this.s("trial.tip","{0} 试用会员，功能受限"), Global.LoginName);
            }

            if (!string.IsNullOrEmpty(Global.Token))
            {
                llLogin.Text = MultiLanguage.GetString(this.Name + ".llLogin.logoff", "注销");
            }
            else
            {
                this.lblUserInfo.Text = string.Format(this.s("trial.tip", "{0} 试用版功能受限"), "");
                llLogin.Text = MultiLanguage.GetString(this.Name + ".llLogin", "登录");
            }
            this.LoadLocalTemplate(true);
        }

        /// <summary>
        /// OEM builds use their own login form. After OK, UpdateLicenseCode decides whether the
        /// user is licensed or on trial, and update_license refreshes the label and modules. Ignore
        /// only marks trial, with no reload. The title is reset in every case.
        /// </summary>
        private void Login()
        {
            DialogResult ret = DialogResult.Cancel;
            if (OEMManager.Instance.isOEM)
            {
                LoginFormOEM loginform = new LoginFormOEM();
                ret = loginform.ShowDialog();
            }
            else
            {
                LoginFormV1 login = new LoginFormV1() { ForgetPasswordUrl = string.Format("{0}/member/forgetpassword.aspx", Global.OfficalWebsite) };
                ret = login.ShowDialog();
            }
            if (ret == DialogResult.OK)
            {
                if (User.Instance.UpdateLicenseCode(Global.ProductCode, "2", OEMManager.Instance.Number))
                {
                    Global.IsTrial = false;
                    llLogin.Text = MultiLanguage.GetString(this.Name + ".llLogin.logoff", "注销");
                }
                else
                {
                    Global.IsTrial = true;
                    MessageBox.Show(s("text.trial.tip","试用版功能受限"));
                }

                update_license();
            }
            else if (ret == DialogResult.Ignore)
            {
                Global.IsTrial = true;
            }
            setTitle();
        }

        /// <summary>
        /// Clears the log box and also the selected module's script cache.
        /// </summary>
        private void llClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.tbxLogs.Clear();
            if (this.cbxTemplate.SelectedItem != null)
            {
                Template t = this.cbxTemplate.SelectedItem as Template;
                t.clear_script_cache();
            }
        }

        private void tsmiActivation_Click(object sender, EventArgs e)
        {
            ActiveForm frm = new ActiveForm();
            frm.ShowDialog();
        }
    }
}
