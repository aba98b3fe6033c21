/*
 * Uploads image bytes to a remote endpoint as a one-part multipart/form-data POST and, for
 * receipts, then records the returned file name on a receipt record. The public methods take a
 * file path, an Image or raw bytes. Each builds a query string with the action, shop id, folder
 * name and iswx flag, then hands off to the private Upload method. Upload returns the file name
 * the server sends back. It returns an empty string when the bytes are empty or too large, or when
 * the server replies with a status other than 1, and sets ErrMsg in each of those cases. Callers
 * read the empty string as failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Net;
using Newtonsoft.Json.Linq;
using FenveRex.Core;
using System.IO;
using FenveRex.Entities;

namespace ZaldaLin.DataAccess
{
    /// <summary>
    /// 文件上传操作
    /// </summary>
    public class UpLoad : ServerHttp
    {
        /// <summary>
        /// 上传图片返回文件名,图片路径由服务器自动检测生成
        /// </summary>
        /// <param name="pictype"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string UploadPicByFileName(string pictype,string filename,int iswx)
        {
            // Only the file's extension is kept behind a fixed stem, so C:\pics\photo.png goes up
            // as temp.png. The name returned is the one the server assigns, not the local one.
            byte[] bs = ImageHelper.GetImageByte(filename);
            string jwFileName = ZaldaLin.DataAccess.UpLoad.UpLoadPic(bs, pictype, "temp" + Path.GetExtension(filename),iswx);
            return jwFileName;
        }
        /// <summary>
        /// 修改回执的附件信息
        /// </summary>
        /// <param name="receiptid"></param>
        /// <param name="pictype"></param>
        /// <param name="image">图片</param>
        /// <returns></returns>
        public static bool UpdateLoadReceiptPic(int receiptid, string pictype,Image image,string upfilename,int iswx)
        {
            string picFileName = "";
            // The folder is fixed to receipt. pictype plays no part in the upload and is only
            // forwarded as the busitype of the record update below.
            picFileName = ZaldaLin.DataAccess
                .UpLoad.UpLoadPic(image,"receipt",upfilename,iswx);
            if (picFileName != "")
            {
                // Upload already drops one trailing comma, so this strips a second one if present.
                // A reply of a.jpg,, reaches this point as a.jpg, and is stored as a.jpg.
                if (picFileName.EndsWith(","))
                {
                    picFileName = picFileName.Remove(picFileName.Length - 1);
                }
                // The result reflects the record update, so true means the file was uploaded and
                // the receipt record was updated.
                return UpdateReceiptPicName(receiptid, pictype, picFileName);
            }
            // An empty name means the upload step failed, and ErrMsg already holds its reason. No
            // record update is attempted.
            return false ;
        }
        /// <summary>
        /// 修改回执单附件
        /// </summary>
        /// <param name="receiptid">回执单ID</param>
        /// <param name="busitype">附件类型</param>
        /// <param name="filename">文件名</param>
        /// <returns></returns>
        public static bool UpdateReceiptPicName(int receiptid,string busitype,string filename)
        {
            // All values are sent as strings. Success means a status of exactly 1 in the reply.
            // Any other status copies msg into ErrMsg.
            Dictionary<string, object> h = new Dictionary<string, object>();
            h["opid"] = opid.ToString();
            h["receiptid"] = receiptid.ToString();
            h["filename"] = filename;
            h["busitype"] = busitype;
            var json = PostSave(h, "UpdateReceiptPic", "");
            if (ObjectExtends.ToInt(json["status"]) == 1)
            {
                return true;
            }
            else
            {
                ErrMsg = json["msg"].ToString();
                return false;
            }
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="bs">图片流</param>
        /// <param name="foldname">上传类型：receipt-回执单,product-商品图片，posinfo-POS机具照片</param>
        /// <param name="upfilename">文件名</param>
        /// <returns></returns>
        public static string WXUpLoadPic(byte[] bs, string foldname, string upfilename,int iswx)
        {
            // Unlike UpLoadPic, this always uses WXUpLoadUrl whatever iswx is, though iswx still
            // travels in the query. With shop 12, folder product and iswx 0, the query is
            // ?action=newupload&shopid=12&foldname=product&iswx=0.
            string sPostUrl = WXUpLoadUrl + "?action=newupload&shopid=" + mShop.shopid.ToString() + "&foldname=" + foldname + "&iswx=" + iswx;
            return Upload(bs, sPostUrl, upfilename);
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="bs">图片流</param>
        /// <param name="foldname">上传类型：receipt-回执单,product-商品图片，posinfo-POS机具照片</param>
        /// <param name="upfilename">文件名</param>
        /// <returns></returns>
        public static string UpLoadPic(byte[] bs,string foldname,string upfilename,int iswx)
        {
            string sPostUrl = UpLoadUrl;
            // Any positive iswx switches to the WX endpoint. Zero or a negative value keeps
            // UpLoadUrl, and the raw flag is appended to the query either way.
            if (iswx > 0)
            {
                sPostUrl= WXUpLoadUrl;
            }
            sPostUrl = sPostUrl + "?action=newupload&shopid=" + mShop.shopid.ToString() + "&foldname=" + foldname + "&iswx=" + iswx;
            return Upload(bs, sPostUrl, upfilename);
        }

        private static string Upload(byte[] bs, string url, string upfilename)
        {

            // An empty array fails before any request object is created.
            if (bs.Length == 0)
            {
                ErrMsg = "图片不存在！";
                return "";
            }


            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.AllowAutoRedirect = true;
            request.Method = "POST";

            // The boundary is the current tick count in hex, so it differs between calls. The same
            // value must appear in the Content-Type header and in both delimiter arrays.
            string boundary = System.DateTime.Now.Ticks.ToString("X");
            request.ContentType = "multipart/form-data;charset=utf-8;" + "boundary="
            + boundary;
            // The opening delimiter starts with CRLF before the dashes. The closing one adds two
            // trailing dashes, which ends the multipart body.
            byte[] itemBoundaryBytes = System.Text.Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundaryBytes = System.Text.Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            //请求头部信息   
            StringBuilder sbHeader = new StringBuilder(string.Format("Content-Disposition:form-data;" +
                  "name=\"file\";filename=\"{0}\"\r\nContent-Type:image/jpg\r\n\r\n", upfilename));



            // The part headers name the form field file and declare image/jpg for every upload,
            // whatever extension upfilename carries.
            byte[] postHeaderBytes = System.Text.Encoding.UTF8.GetBytes(sbHeader.ToString());


            // 10485760 bytes is 10 × 1024 × 1024. The check comes before GetRequestStream, so an
            // oversized image never opens a request body.
            if (bs.Length > 10485760)
            {
                ErrMsg = "文件长度不能超过10M";
                return "";
            }
            // The body is written in a fixed order: opening delimiter, part headers, raw image
            // bytes, then the closing delimiter.
            using (Stream memStream = request.GetRequestStream())
            {
                //发送数据
                memStream.Write(itemBoundaryBytes, 0, itemBoundaryBytes.Length);
                memStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
                memStream.Write(bs, 0, bs.Length);

                memStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                memStream.Close();
            }
            //读取响应返回信息
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            // The reply is read as UTF-8 and must parse as a JSON object. A status of 1 carries
            // the stored name in filename.
            Stream stream = response.GetResponseStream();
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            string sRecv = sr.ReadToEnd();
            sr.Close();
            JObject json = JObject.Parse(sRecv);
            if (json["status"].ToInt() == 1)
            {
                string filenameret = ObjectExtends.ToNullString(json["filename"]);
                // One trailing comma is removed, so a.jpg, becomes a.jpg.
                if (filenameret.EndsWith(","))
                {
                    return filenameret.Remove(filenameret.Length - 1);
                }
                return filenameret;
            }
            else
            {
                // For any other status the method falls through to return an empty string, with
                // the server's msg in ErrMsg.
                ErrMsg = ObjectExtends.ToNullString(json["msg"]);
            }
            return "";
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="image">图片</param>
        /// <param name="foldname">上传类型：receipt-回执单,product-商品图片，posinfo-POS机具照片,posinfoing-正在工作中的图片</param>
        /// <param name="upfilename">文件名</param>
        /// <returns></returns>
        public static string UpLoadPic(Image image,string foldname,string upfilename,int iswx)
        {
            // A null image fails here with the same message that Upload uses for empty bytes.
            if (image == null)
            {
                ErrMsg = "图片不存在！";
                return "";
            }
            byte[] bs = FenveRex.Core.ImageHelper.GetImageByte(image);
            return UpLoadPic(bs,foldname, upfilename,iswx);
        }

        /// <summary>
        /// 上传商品图片
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static bool UpLoadProductPic(byte[] bs,int gid)
        {
            // Product uploads always go to UpLoadUrl with iswx=0 and add productid from gid. The
            // returned name is discarded; only whether it is non-empty decides the result.
            string sPostUrl = UpLoadUrl + "?action=newupload&shopid=" + mShop.shopid.ToString() + "&foldname=product"+"&iswx=0&productid="+gid;
            string filename= Upload(bs, sPostUrl, "temp.jpg");
            if (filename != "")
            {
                return true;
            }
            return false;
        }
    }
}
