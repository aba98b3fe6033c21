/*
 * Produces image bytes, either read straight from a file or encoded from a loaded Image through a
 * MemoryStream.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FenveRex.Core
{
    public class ImageHelper
    {
        /// <summary>
        /// 读取图片文件的字节；文件不存在时返回空数组
        /// </summary>
        public static byte[] GetImageByte(string filename)
        {
            if (!File.Exists(filename)) return new byte[0];
            return File.ReadAllBytes(filename);
        }

        /// <summary>
        /// 图片按原格式（内存位图按 png）存为字节
        /// </summary>
        public static byte[] GetImageByte(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ImageFormat fmt = image.RawFormat;
                // GDI+ has no encoder for MemoryBmp, so a bitmap built in memory is saved as PNG
                // instead.
                if (fmt.Guid == ImageFormat.MemoryBmp.Guid) fmt = ImageFormat.Png;
                image.Save(ms, fmt);
                return ms.ToArray();
            }
        }
    }
}
