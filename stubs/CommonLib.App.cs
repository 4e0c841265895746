// Replacement for the maker's shared library Obremex.CommonLib.App (not served by any registry):
// the program-wide settings, licence file and log queues, and the worker thread that runs a batch.
// Written from this program's callers; only the members they use.
using System;
using System.Collections.Generic;
using System.Threading;
using Obremex.CommonLib.Setting;

namespace Obremex.CommonLib.App
{
    public class Global
    {
        /// <summary>程序设置，程序目录下的 config.ini（随程序发布，带默认值）</summary>
        public static Config config = new Config(AppDomain.CurrentDomain.BaseDirectory + "config.ini");

        /// <summary>授权文件，程序目录下的 license.ini（不随程序发布）</summary>
        public static Config license = new Config(AppDomain.CurrentDomain.BaseDirectory + "license.ini");

        public static Logs logs = new Logs();

        public static string ProductCode = "FileBatch";
        public static string MachineCode = Environment.MachineName;
        public static string Token = "";
        public static bool IsTrial = true;
        public static string LoginName = "";
        public static string OfficalWebsite = "http://www.vendor-soft.example";

        public static string GetLicensedSerial()
        {
            return license.getValue("Serial");
        }

        public static DateTime GetExpireDate()
        {
            DateTime date;
            return DateTime.TryParse(license.getValue("ExpireDate"), out date) ? date : DateTime.MinValue;
        }
    }

    /// <summary>
    /// 日志队列：工作线程添加，界面定时器取出。
    /// </summary>
    public class Logs
    {
        private readonly Queue<string> mInfo = new Queue<string>();
        private readonly Queue<string> mDebug = new Queue<string>();
        private readonly Queue<string> mResult = new Queue<string>();

        public void AddResult(string msg, bool withTime)
        {
            Add(mResult, msg, withTime);
        }

        public void AddDebug(string msg, bool withTime)
        {
            Add(mDebug, msg, withTime);
        }

        public List<string> getInfo(int count)
        {
            return Take(mInfo, count);
        }

        public List<string> getDebug(int count)
        {
            return Take(mDebug, count);
        }

        public List<string> getResult(int count)
        {
            return Take(mResult, count);
        }

        private static void Add(Queue<string> queue, string msg, bool withTime)
        {
            lock (queue)
            {
                queue.Enqueue(withTime ? DateTime.Now.ToString("HH:mm:ss ") + msg : msg);
            }
        }

        private static List<string> Take(Queue<string> queue, int count)
        {
            List<string> list = new List<string>();
            lock (queue)
            {
                while (list.Count < count && queue.Count > 0)
                {
                    list.Add(queue.Dequeue());
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Runs the added functions on one background worker thread. A function that returns true is
    /// run again; one that returns false, or throws, is done and removed.
    /// </summary>
    public class MultiThreadManager
    {
        private class Job
        {
            public Func<object, bool> Func;
            public object Param;
        }

        private readonly List<Job> mJobs = new List<Job>();
        private Thread mWorker;
        private volatile bool mPause;
        private volatile bool mStop;

        public bool UseSingleThread { get; set; }

        public void AddThread(Func<object, bool> func, object param, int count, Action<object> onDone, Action<Exception> onError)
        {
            lock (mJobs)
            {
                for (int i = 0; i < count; i++)
                {
                    mJobs.Add(new Job { Func = p => Run(func, p, onDone, onError), Param = param });
                }
            }
        }

        private static bool Run(Func<object, bool> func, object param, Action<object> onDone, Action<Exception> onError)
        {
            try
            {
                if (func(param)) return true;
                if (onDone != null) onDone(param);
            }
            catch (Exception ex)
            {
                Global.logs.AddDebug(ex.ToString(), true);
                if (onError != null) onError(ex);
            }
            return false;
        }

        public void Start()
        {
            lock (mJobs)
            {
                mStop = false;
                if (mWorker != null) return;
                mWorker = new Thread(Work) { IsBackground = true };
                mWorker.Start();
            }
        }

        private void Work()
        {
            while (true)
            {
                Job job;
                lock (mJobs)
                {
                    if (mStop || mJobs.Count == 0)
                    {
                        mWorker = null;
                        return;
                    }
                    job = mJobs[0];
                }
                if (mPause)
                {
                    Thread.Sleep(100);
                    continue;
                }
                if (!job.Func(job.Param))
                {
                    lock (mJobs) mJobs.Remove(job);
                }
            }
        }

        public void Pause()
        {
            mPause = true;
        }

        public void Resume()
        {
            mPause = false;
        }

        /// <summary>停止并等待工作线程结束</summary>
        public void Stop()
        {
            Thread worker;
            lock (mJobs)
            {
                mStop = true;
                mPause = false;
                worker = mWorker;
            }
            if (worker != null && worker != Thread.CurrentThread) worker.Join();
        }

        public void RemoveAllThread()
        {
            lock (mJobs) mJobs.Clear();
        }
    }

    public class DataQuque<T>
    {
    }

    /// <summary>Stand-in: no single-thread task runs in this program, so it never has messages.</summary>
    public class SingleThreadManager
    {
        public bool EnableRun { get; set; }

        public List<string> GetMessage(int count)
        {
            return new List<string>();
        }
    }
}
