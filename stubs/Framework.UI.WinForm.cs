// Obremex.Framework.UI.WinForm, the maker's form library (not served by any registry).
// BaseForm is a replacement (a Form whose s() looks texts up through MultiLanguage).
// The sign-in and account dialogs are stand-ins: there is no sign-in service here. LoginFormV1 asks a
// name and signs in locally (OK), or gives Cancel or Ignore (trial); ActiveForm always refuses;
// FeedbackForm, UserModifyPasswordFormV1 and WebFormShow are plain windows.
using System;
using System.Drawing;
using System.Windows.Forms;
using Obremex.CommonLib.Text;

namespace Obremex.Framework.UI.WinForm
{
    public class BaseForm : Form
    {
        public string s(string key, string defaultValue)
        {
            return MultiLanguage.GetString(Name + "." + key, defaultValue);
        }
    }

    /// <summary>Stand-in: a small dialog with a text box and buttons laid out in a row.</summary>
    public class StandInDialog : BaseForm
    {
        protected TextBox tbxInput = new TextBox { Width = 200 };
        protected FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(10) };

        public StandInDialog(string title, string prompt)
        {
            Text = title;
            ClientSize = new Size(320, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            panel.Controls.Add(new Label { Text = prompt, AutoSize = true });
            panel.Controls.Add(tbxInput);
            Controls.Add(panel);
        }

        protected Button AddButton(string text, DialogResult result)
        {
            Button button = new Button { Text = text, DialogResult = result };
            panel.Controls.Add(button);
            return button;
        }
    }

    public class LoginFormV1 : StandInDialog
    {
        public string ForgetPasswordUrl { get; set; }

        public LoginFormV1() : base("登录", "用户名：")
        {
            AcceptButton = AddButton("登录", DialogResult.None);
            ((Button)AcceptButton).Click += delegate
            {
                if (tbxInput.Text.Trim() == "") return;
                Obremex.CommonLib.App.Global.Token = Guid.NewGuid().ToString("N");
                Obremex.CommonLib.App.Global.LoginName = tbxInput.Text.Trim();
                DialogResult = DialogResult.OK;
            };
            AddButton("试用", DialogResult.Ignore);
            CancelButton = AddButton("取消", DialogResult.Cancel);
        }
    }

    public class LoginFormOEM : LoginFormV1
    {
    }

    public class ActiveForm : StandInDialog
    {
        public ActiveForm() : base("激活账号", "激活码：")
        {
            AddButton("激活", DialogResult.None).Click += delegate
            {
                MessageBox.Show("激活失败：激活码无效。");
            };
            CancelButton = AddButton("关闭", DialogResult.Cancel);
        }
    }

    public class FeedbackForm : StandInDialog
    {
        public string Category { get; set; }
        public string Tip { get; set; }

        public FeedbackForm() : base("问题反馈", "")
        {
            AddButton("提交", DialogResult.OK);
        }
    }

    public class UserModifyPasswordFormV1 : StandInDialog
    {
        public UserModifyPasswordFormV1() : base("修改密码", "新密码：")
        {
            CancelButton = AddButton("关闭", DialogResult.Cancel);
        }
    }

    public class WebFormShow : BaseForm
    {
        public string Url { get; set; }

        public WebFormShow(int width, int height)
        {
            ClientSize = new Size(width, height);
            StartPosition = FormStartPosition.CenterParent;
            Load += delegate { Controls.Add(new Label { Text = Url, Dock = DockStyle.Fill }); };
        }
    }
}
