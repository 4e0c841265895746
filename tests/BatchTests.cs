using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obremex.FileBatch;
using Xunit;
using AppGlobal = Obremex.CommonLib.App.Global;

namespace Obremex.FileBatch.Tests
{
    /// <summary>
    /// Runs the shipped watermark module through BatchManager on temporary folders, as the 开始 button does.
    /// </summary>
    public class BatchTests : IDisposable
    {
        private readonly string mRoot = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "filebatch-" + Guid.NewGuid().ToString("N"));
        private readonly string mIn;
        private readonly string mOut;
        private readonly Template mTemplate = Template.GetUsableTemplate(true).Single(t => t.Number == "1001");

        public BatchTests()
        {
            mIn = System.IO.Path.Combine(mRoot, "in");
            mOut = System.IO.Path.Combine(mRoot, "out");
            Picture("a.jpg");
            Picture("b.jpg");
            Picture("one/c.jpg");
            Picture("one/two/d.jpg");
            File.WriteAllText(System.IO.Path.Combine(mIn, "note.txt"), "not a picture");
            AppGlobal.config.setValue("KeepSubFolder", "1");
            AppGlobal.config.setValue("Delay", "0");
            AppGlobal.config.setValue("PlayMedia", "0");
            AppGlobal.config.setValue("AutoShutDown", "0");
            AppGlobal.logs.getResult(9999);
        }

        public void Dispose()
        {
            BatchManager.Instance.Cancel();
            Directory.Delete(mRoot, true);
        }

        private void Picture(string name)
        {
            string path = System.IO.Path.Combine(mIn, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            using (Bitmap bitmap = new Bitmap(200, 100))
            {
                bitmap.Save(path, ImageFormat.Jpeg);
            }
        }

        private void Begin(string inFolder = null, string outFolder = null)
        {
            AppGlobal.config.setValue("TargetFolder", inFolder ?? mIn);
            AppGlobal.config.setValue("SaveFolder", outFolder ?? mOut);
            BatchManager.Instance.Status = BatchStatus.Plan;
            BatchManager.Instance.FinishedCount = 0;
            BatchManager.Instance.CurrentTemplate = mTemplate;
            BatchManager.Instance.Begin(inFolder ?? mIn, outFolder ?? mOut);
        }

        private void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Thread.Sleep(50);
            }
        }

        private BatchManager Run(string inFolder = null, string outFolder = null)
        {
            Begin(inFolder, outFolder);
            WaitUntil(() => BatchManager.Instance.Status == BatchStatus.Over && BatchManager.Instance.WorkingCount == 0);
            return BatchManager.Instance;
        }

        private static string Relative(string folder)
        {
            // A folder picked inside the program folder is stored as "\name\...".
            return folder.Substring(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/').Length).Replace('/', '\\') + "\\";
        }

        private static T Field<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private string[] Outputs()
        {
            return Directory.Exists(mOut)
                ? Directory.GetFiles(mOut, "*", SearchOption.AllDirectories).Select(f => f.Substring(mOut.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray()
                : new string[0];
        }

        [Fact]
        public void Start_WatermarksEveryPictureIntoMirroredFolders()
        {
            BatchManager manager = Run();

            Assert.False(mTemplate.HasLicense());
            Assert.Equal(new[] { "a.jpg", "b.jpg", "one/c.jpg", "one/two/d.jpg" }, Outputs());
            Assert.Equal(4, manager.FinishedCount);
            Assert.Equal(0, manager.FailedCount);
            Assert.NotEqual(File.ReadAllBytes(System.IO.Path.Combine(mIn, "a.jpg")), File.ReadAllBytes(System.IO.Path.Combine(mOut, "a.jpg")));
            string log = string.Join("\n", AppGlobal.logs.getResult(9999));
            Assert.Contains("开始查找目录及文件", log);
            Assert.Equal(4, log.Split('\n').Count(l => l.Contains("正在处理文件:")));
            Assert.Contains("开始处理目录:", log);
            Assert.EndsWith("处理完成", log);
        }

        [Fact]
        public void Start_FoldersStoredRelativeToTheProgramFolder_AreUsedThere()
        {
            Assert.Equal(4, Run(Relative(mIn), Relative(mOut)).FinishedCount);

            Assert.Equal(new[] { "a.jpg", "b.jpg", "one/c.jpg", "one/two/d.jpg" }, Outputs());
        }

        [Fact]
        public void MainWindow_KeepsARelativeSaveFolder_AndTheCancelCaptionDuringABatch()
        {
            Directory.CreateDirectory(mOut);
            AppGlobal.config.setValue("TargetFolder", mIn);
            AppGlobal.config.setValue("SaveFolder", Relative(mOut));
            AppGlobal.config.setValue("Delay", "400");
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal(Relative(mOut), AppGlobal.config.getValue("SaveFolder"));

                Button start = Field<Button>(form, "buttonStart");
                ComboBox modules = Field<ComboBox>(form, "cbxTemplate");
                start.PerformClick();
                // A module with its own caption, picked during the batch, leaves the cancel caption.
                ((Template)modules.SelectedItem).ButtonShowName = "加水印";
                modules.SelectedIndex = -1;
                modules.SelectedIndex = 0;
                Assert.Equal("取消", start.Text);
            }
        }

        [Fact]
        public void Start_KeepSubFolderOff_WritesEveryOutputIntoSaveFolder()
        {
            AppGlobal.config.setValue("KeepSubFolder", "0");

            Run();

            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg", "d.jpg" }, Outputs());
        }

        [Fact]
        public void FailingFiles_CountAsFailedAndTheBatchEnds()
        {
            File.WriteAllText(System.IO.Path.Combine(mIn, "one", "broken.jpg"), "not a picture");

            BatchManager manager = Run();
            Assert.Equal(4, manager.FinishedCount);
            Assert.Equal(1, manager.FailedCount);

            AppGlobal.config.setValue("Delay", "abc");
            manager = Run();
            Assert.Equal(0, manager.FinishedCount);
            Assert.Equal(5, manager.FailedCount);
        }

        [Fact]
        public void PauseStopsFurtherFilesUntilResume_CancelStopsTheBatch()
        {
            AppGlobal.config.setValue("Delay", "400");
            Begin();
            WaitUntil(() => BatchManager.Instance.FinishedCount >= 1);
            BatchManager.Instance.Pause();
            Thread.Sleep(1500);
            int paused = BatchManager.Instance.FinishedCount;
            Thread.Sleep(1500);
            Assert.Equal(paused, BatchManager.Instance.FinishedCount);
            Assert.True(paused < 4);
            BatchManager.Instance.Resume();
            WaitUntil(() => BatchManager.Instance.Status == BatchStatus.Over);
            Assert.Equal(4, BatchManager.Instance.FinishedCount);

            Directory.Delete(mOut, true);
            Begin();
            WaitUntil(() => BatchManager.Instance.FinishedCount >= 1);
            BatchManager.Instance.Cancel();
            Assert.Equal(BatchStatus.Abort, BatchManager.Instance.Status);
            int done = Outputs().Length;
            Thread.Sleep(1000);
            Assert.True(done < 4);
            Assert.Equal(done, Outputs().Length);
        }

        [Fact]
        public void SecondBatch_ProcessesEachFileOnce()
        {
            Run();
            AppGlobal.logs.getResult(9999);

            Run();

            string[] log = AppGlobal.logs.getResult(9999).ToArray();
            Assert.Single(log, l => l.Contains("开始查找目录及文件"));
            Assert.Equal(4, log.Count(l => l.Contains("正在处理文件:")));
        }

        [Fact]
        public void ModuleSettingAndScriptChanges_AreUsedByTheNextBatch()
        {
            string text = mTemplate.Setting.getValue("水印文字");
            string script = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "1001.cs");
            string source = File.ReadAllText(script);
            try
            {
                Run();
                byte[] before = File.ReadAllBytes(System.IO.Path.Combine(mOut, "a.jpg"));
                mTemplate.Setting.setValue("水印文字", "another text");
                Run();
                Assert.NotEqual(before, File.ReadAllBytes(System.IO.Path.Combine(mOut, "a.jpg")));

                File.WriteAllText(script, source.Replace("return true;", "return false;"));
                Assert.Equal(4, Run().FinishedCount);
                mTemplate.clear_script_cache();
                Assert.Equal(4, Run().FailedCount);
            }
            finally
            {
                mTemplate.Setting.setValue("水印文字", text);
                File.WriteAllText(script, source);
                mTemplate.clear_script_cache();
            }
        }
    }
}
