namespace FenveRex.Entities
{
    /// <summary>
    /// 图片信息
    /// </summary>
   public class ImageInfo
    {
        /// <summary>
        /// 图片名称
        /// </summary>
       public string filename { get; set; }
        /// <summary>
        /// 图片ID
        /// </summary>
       public int index { get; set; }
    }
}
