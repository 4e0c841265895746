using System.Windows.Forms;

namespace Obremex.FileBatch
{
    /// <summary>
    /// 主窗体内显示消息的子窗体
    /// </summary>
    public class ShowForm : Form
    {
        private Label lblMessage = new Label { Dock = DockStyle.Fill };

        public ShowForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            Controls.Add(lblMessage);
        }

        public void ShowMessage(string message)
        {
            lblMessage.Text = message;
            Show();
            BringToFront();
        }
    }
}
