/*
 * Pairs a file name with an int display index and carries no mapping attributes.
 */
namespace FenveRex.Entities
{
    public class ImageInfo
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string filename { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int index { get; set; }
    }
}
