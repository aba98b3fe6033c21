namespace FenveRex.Entities
{
    /// <summary>
    /// 文件版本
    /// </summary>
    public class FileVerInfo
    {

        public string filename { get; set; }//文件名
        public string filetype { get; set; }//文件类型
        public string filerver { get; set; }//版本号
        public string mdate { get; set; }//上传日期
        public string remark { get; set; }//名称
      

    }
}
