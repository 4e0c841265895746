// 图片文字水印：把模块设置里的水印文字写到每张图片上，按原文件名保存到输出目录。
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Obremex.FileBatch;

public class WatermarkBatch : Batch
{
    public override bool Execute(FileInfo file, string outFolder)
    {
        string folder = Obremex.CommonLib.IO.Path.getPhysicalPath(outFolder);
        Obremex.CommonLib.IO.Path.createFolder(folder);
        // A copy in full colour, since grey pictures load as indexed bitmaps that cannot be drawn on.
        using (Image source = Image.FromFile(file.FullName))
        using (Bitmap image = new Bitmap(source))
        {
            using (Graphics g = Graphics.FromImage(image))
            using (Brush brush = new SolidBrush(Color.FromArgb(160, Color.White)))
            {
                g.DrawString(CurrentTemplate.Setting.getValue("水印文字"), Global.Instance.fontDefault, brush, 10, 10);
            }
            using (FileStream fs = File.Create(System.IO.Path.Combine(folder, file.Name)))
            {
                image.Save(fs, ImageFormat.Jpeg);
            }
        }
        return true;
    }
}
