using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Obremex.CommonLib.Setting;

namespace Obremex.FileBatch
{
    /// <summary>
    /// 处理模块：程序目录 Template 下的一个定义文件（编号.ini）和它的脚本（编号.cs）。
    /// 定义文件里模块属性以外的键是模块自己的设置。
    /// </summary>
    public class Template
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// 要处理的文件，如 *.jpg
        /// </summary>
        public string FileExt { get; set; }
        public string UserInputText { get; set; }
        public string UserInputTip { get; set; }
        public string ButtonShowName { get; set; }
        public string HelpUrl { get; set; }

        /// <summary>
        /// 模块定义文件，也保存模块自己的设置
        /// </summary>
        public Config Setting { get; private set; }

        private string mScriptFile;
        private bool mHasLicense;

        public static List<Template> GetUsableTemplate(bool isCheckLicense)
        {
            List<Template> templates = new List<Template>();
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template");
            if (!Directory.Exists(folder)) return templates;
            foreach (string file in Directory.GetFiles(folder, "*.ini").OrderBy(f => f))
            {
                Config setting = new Config(file);
                Template t = new Template
                {
                    Number = setting.getValue("Number"),
                    Name = setting.getValue("Name"),
                    Caption = setting.getValue("Caption"),
                    FileExt = setting.getValue("FileExt"),
                    UserInputText = setting.getValue("UserInputText"),
                    UserInputTip = setting.getValue("UserInputTip"),
                    ButtonShowName = setting.getValue("ButtonShowName"),
                    HelpUrl = setting.getValue("HelpUrl"),
                    Setting = setting,
                    mScriptFile = System.IO.Path.ChangeExtension(file, ".cs")
                };
                t.mHasLicense = isCheckLicense && Global.Instance.IsReg(t.Number);
                templates.Add(t);
            }
            return templates;
        }

        public bool HasLicense()
        {
            return mHasLicense;
        }

        /// <summary>
        /// 编译模块脚本（有缓存）并创建它的 Batch；编译失败返回 null
        /// </summary>
        public Batch CreateInstance()
        {
            Assembly assembly = CSharpManager.Instance.Compile(Number, File.ReadAllText(mScriptFile));
            if (assembly == null) return null;
            Type type = assembly.GetTypes().First(x => typeof(Batch).IsAssignableFrom(x));
            Batch batch = (Batch)Activator.CreateInstance(type);
            batch.CurrentTemplate = this;
            return batch;
        }

        public void clear_script_cache()
        {
            CSharpManager.Instance.RemoveCache(Number);
        }

        /// <summary>
        /// 编辑并保存模块自己的设置
        /// </summary>
        public void CallSetting()
        {
            string[] keys = Setting.Keys.Where(k => typeof(Template).GetProperty(k) == null).ToArray();
            new SettingForm(Caption, Setting, keys, keys).ShowDialog();
        }
    }
}
