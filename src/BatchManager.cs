/*
 * Runs one batch job at a time over a folder tree through a single shared instance. Begin stores
 * the folders and hands ExecuteFunction to a single-thread MultiThreadManager. ExecuteFunction
 * resets the counters, builds a Batch from CurrentTemplate and walks the tree with SearchAllFiles,
 * then marks the job Over and may play a sound or shut the machine down. Pause, Resume and Cancel
 * only set flags and drive the thread manager. SearchAllFiles checks those flags before each file,
 * so they take effect between files, not during one.
 */
using System;
using System.Windows.Forms;
using Obremex.CommonLib;
using Obremex.CommonLib.App;
using Obremex.CommonLib.IO;
using System.Diagnostics;
using Obremex.FileBatch;

namespace Obremex.FileBatch
{
    public class BatchManager
    {
        /// <summary>
        /// Created on first read of Instance, and Init runs once at that moment.
        /// </summary>
        protected static BatchManager _Instance = null;
        public static BatchManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new BatchManager();
                    _Instance.Init();
                }
                return _Instance;
            }
        }

        protected int mWorkingCount;

        /// <summary>
        /// 當前批處理对象
        /// </summary>
        public Batch CurrentBatch { get; set; }

        /// <summary>
        /// 当前批处理状态
        /// </summary>
        public BatchStatus Status { get; set; }

        /// <summary>
        /// 当前批处理是否开启
        /// </summary>
        public bool EnableRun { get; set; }

        /// <summary>
        /// 当前批处理是否暂停
        /// </summary>
        public bool IsPause { get; set; }

        /// <summary>
        /// 处理前的文件夹
        /// </summary>
        public string InFolder { get; set; }

        /// <summary>
        /// 处理生成结果的文件夹
        /// </summary>
        public string OutFolder { get; set; }

        /// <summary>
        /// 当前正在使用的模版
        /// </summary>
        public Template CurrentTemplate { get; set; }

        /// <summary>
        /// 上一次处理的文件结果消息
        /// </summary>
        public string LastMessage { get; set; }


        #region 统计数据

        /// <summary>
        /// 已经处理完成的文件总数
        /// </summary>
        public int FinishedCount { get; set; }

        /// <summary>
        /// 处理失败的总数
        /// </summary>
        public int FailedCount { get; set; }

        /// <summary>
        /// 正在处理数
        /// </summary>
        public int WorkingCount { get; set; }

        /// <summary>
        /// 满足当前筛选条件的文件总数
        /// </summary>
        public int FilterCount { get; set; }

        /// <summary>
        /// 计划要处理的文件总数
        /// </summary>
        public int PlanCount { get; set; }
        #endregion


        //同步处理队列
        private Obremex.CommonLib.App.MultiThreadManager mtmDeal = new Obremex.CommonLib.App.MultiThreadManager();

        //处理文件列表
        protected Obremex.CommonLib.App.DataQuque<FileObject> dqFiles = new Obremex.CommonLib.App.DataQuque<FileObject>();

        
        protected object mDealQuqueLock = new object();
        protected object mWorkingCountLock = new object();
        protected object mFilterCountLock = new object();

        /// <summary>
        /// 开始运行
        /// </summary>
        public void Begin(string inFolder,string outFolder)
        {
            this.EnableRun = true;
            this.IsPause = false;
            this.PlanCount = 0;

            this.InFolder = inFolder;
            this.OutFolder = outFolder;
            // ExecuteFunction gets this manager as its parameter; CurrentTemplate must be set
            // before Begin, since the worker dereferences it.
            this.mtmDeal.UseSingleThread = true;
            this.mtmDeal.AddThread(ExecuteFunction, this, 1, null, null);
            this.mtmDeal.Start();
        }

        public bool ExecuteFunction(object param)
        {
            // An invalid InFolder returns before Status and the counters change, so they keep
            // their values from the previous run.
            if (!Path.IsValid(InFolder))
                return false;
            Status = BatchStatus.Dealing;
            LastMessage = "开始处理，请稍候...";
            FinishedCount = 0;
            FailedCount = 0;

            // This physical path is the root of the walk; subfolder mirroring uses a separate
            // setting.
            string folder = Path.getPhysicalPath(this.InFolder);
            Obremex.CommonLib.App.Global.logs.AddResult("开始查找目录及文件",true);
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(folder);
            
            Batch batch = this.CurrentTemplate.CreateInstance();
            // When CreateInstance yields null, no file is processed, but Status still becomes Over
            // and the sound and shutdown steps still run.
            if (batch != null)
            {
                SearchAllFiles(di, batch);
            }
            Obremex.CommonLib.App.Global.logs.AddResult("处理完成", true);
            Status = BatchStatus.Over;
            // Only the exact setting "1" turns this on; the sound file is looked up under the
            // application's resource folder.
            if (Obremex.CommonLib.App.Global.config.getValue("PlayMedia") == "1")
            {
                string filePath = string.Format("{0}\\resource\\notice.mp3", Application.StartupPath);
                Obremex.CommonLib.MultiMedia.MediaPlayer.Instance.OpenAndPlay(filePath, false);
            }
            if (Obremex.CommonLib.App.Global.config.getValue("AutoShutDown") == "1")
            {
                Process p = new Process();
                // The Windows shutdown command with -s -t 0 powers the machine off with no delay
                // once the batch ends.
                p.StartInfo = new ProcessStartInfo("shutdown.exe", "-s -t 0");
                p.Start();
            }
            return false;
        }


        /// <summary>
        /// 搜索满足条件的所有文件夹
        /// </summary>
        /// <param name="di"></param>
        protected void SearchAllFiles(System.IO.DirectoryInfo di, Batch batch)
        {
            // Subfolder mirroring uses the TargetFolder and SaveFolder settings, not the InFolder
            // and OutFolder properties.
            // Both sides of the prefix cut below use '\', since Mono gives folder names with '/'.
            string inFolder = Path.getPhysicalPath(Obremex.CommonLib.App.Global.config.getStringValue("TargetFolder", "")).Replace('/', '\\');
            string outFolder = Path.getPhysicalPath(Obremex.CommonLib.App.Global.config.getStringValue("SaveFolder", ""));
            bool keepSubfolder = Obremex.CommonLib.App.Global.config.getBoolValue("KeepSubFolder", true);
            
            // GetFiles with a pattern matches only this directory's own files; subdirectories are
            // reached by the recursion below, after all files here are done.
            var files = di.GetFiles(batch.CurrentTemplate.FileExt);
            foreach (var fi in files)
            {
                Obremex.CommonLib.App.Global.logs.AddResult("正在处理文件:" + fi.FullName, true); 
                string fileOutFolder = outFolder;
                //这些都是处理目录层结构的逻辑，一起做掉
                if (keepSubfolder)
                {
                    if (string.IsNullOrEmpty(inFolder) == false)
                    { 
                        string fileFolder = fi.DirectoryName.Replace('/', '\\');
                        if (!fileFolder.EndsWith("\\"))
                            fileFolder = fileFolder + "\\"; 
                        // Every occurrence of the TargetFolder prefix is cut out. For example,
                        // with TargetFolder D:\in\, SaveFolder D:\out and a file in D:\in\a\b,
                        // this yields a\b\ and the output folder D:\out\a\b\. A file directly in
                        // D:\in\ yields an empty string and goes straight to SaveFolder.
                        string subFolder = fileFolder.Replace(inFolder,"");
                        if (string.IsNullOrEmpty(subFolder) == false)
                        {
                            if (!fileOutFolder.EndsWith("\\"))
                                fileOutFolder += "\\";
                            fileOutFolder += subFolder;
                            if (!System.IO.Directory.Exists(fileOutFolder))
                            {
                                Path.createFolder(fileOutFolder);
                            }
                        }
                    }
                }
                // Checked before each file, after its output folder has been created. RunPause
                // blocks here until Resume or Cancel.
                if (IsPause)
                    RunPause();
                // This leaves only the file loop of the current directory; the loop over
                // subdirectories below still runs.
                if (EnableRun == false)
                    break;
                // The count rises for the file in progress and falls after the catch, so it
                // returns to zero whether the file succeeds, fails or throws.
                this.WorkingCount++;
                
                //处理文件
                try
                {
                    // The Delay setting is read again for each file, so a change applies from the
                    // next file on. It is the pause in milliseconds before each Execute, and an
                    // empty value means 10.
                    string delaySetting = Obremex.CommonLib.App.Global.config.getValue("Delay");
                    if(string.IsNullOrEmpty(delaySetting))
                        delaySetting = "10";
                    // A non-numeric Delay makes int.Parse throw here, and the file counts as failed.
                    System.Threading.Thread.Sleep(int.Parse(delaySetting));
                    // Execute returning true counts as finished; false counts as failed without a
                    // log entry.
                    if (batch.Execute(fi, fileOutFolder))
                    {
                        FinishedCount++;
                    }
                    else
                    {
                        FailedCount++;
                    }
                }
                catch (Exception ex)
                {
                    // A file whose Execute throws counts as failed; its message is logged.
                    FailedCount++;
                    Obremex.CommonLib.App.Global.logs.AddDebug(ex.Message, true);
                }
                this.WorkingCount--;
            }
            var folders = di.GetDirectories();
            foreach (var di2 in folders)
            {
                Obremex.CommonLib.App.Global.logs.AddResult("开始处理目录:" + di2.FullName, true); 
                SearchAllFiles(di2, batch);
            }

        }

        public void Cancel()
        {
            // EnableRun is cleared first, so a loop waiting in RunPause and the file loop both see
            // the cancel. RemoveAllThread means the next Begin starts with only its own newly
            // added thread.
            EnableRun = false; 
            this.mtmDeal.Stop();
            this.mtmDeal.RemoveAllThread();
            Status = BatchStatus.Abort;
        }

        public void Pause()
        {
            this.IsPause = true;
            // IsPause is what SearchAllFiles polls between files; the manager is paused as well.
            this.mtmDeal.Pause();
        }

        public void Resume()
        {
            this.IsPause = false;
            this.mtmDeal.Resume();
        }

        /// <summary>
        /// 运行状态暂停，轮询后才继续往下执行
        /// </summary>
        public void RunPause()
        {
            // This polls once a second, so a Resume or Cancel can take up to a second to be
            // noticed.
            while (this.IsPause && this.EnableRun)
            {
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public bool Init()
        {


            return true;
        }
    }
}
