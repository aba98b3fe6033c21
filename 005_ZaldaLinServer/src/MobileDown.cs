/*
 * Builds the download files for mobile clients and answers the mobile user lookup. MakeDownFile
 * empties the mobiledata folder. It then writes result0.txt with vendors, operators, customers,
 * barcodes, rights, rgoods details and categories, and writes result1.txt onward with goods in
 * slices of 3000. GetUser reads the userno query value from an HTTP listener context and returns
 * the operator, the receipt and goods settings, and that operator's rights as a JSON string. Every
 * payload carries a status string: "1" on success, or "0" with a msg on failure.
 */
using ZaldaLin.DataAccess;
using FenveRex.Core;
using FenveRex.Entities;
using FenveRex.SQLiteDao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ZaldaLin.Server
{
    public class MobileDown
    {
        public static void MakeDownFile()
        {
            string path_mobiledata = CurConfig.StartupPath + "\\mobiledata";
            // Every file in mobiledata is deleted first, so result files left over from a longer
            // goods list do not survive. The folder must already exist, or GetFiles throws.
            string[] files = Directory.GetFiles(path_mobiledata);
            foreach (string file in files)
            {
                File.Delete(file);
            }
            string filename = CurConfig.StartupPath + "\\rights.xml";
            IList<GoodsInfo> goodslist = new GoodsDao().GetModelList<GoodsInfo>("", "");
            IList<VendorInfo> vendorlist = new BaseDao().GetModelList<VendorInfo>("", "");
            IList<CustInfo> custlist = new BaseDao().GetModelList<CustInfo>("", "");
            IList<OperatorInfo> userlist = new BaseDao().GetModelList<OperatorInfo>("", "");
            IList<BarcodeInfo> barcodelist = new BaseDao().GetModelList<BarcodeInfo>("", "");
            IList<RGoodsDetailInfo> rgoodslist = new BaseDao().GetModelList<RGoodsDetailInfo>("", "");
            IList<CatInfo> classlist = new BaseDao().GetModelList<CatInfo>("", "");
            IList<RightsInfo> righslist = new BaseDao().GetModelList<RightsInfo>("", "");
            JObject jobject = new JObject();
            // Each list is serialized to JSON text first and stored as a string value, so a client
            // has to parse each data field a second time to get the arrays.
            jobject.Add("vendordata", JsonConvert.SerializeObject(vendorlist));
            jobject.Add("userdata", JsonConvert.SerializeObject(userlist));
            jobject.Add("custdata", JsonConvert.SerializeObject(custlist));
            jobject.Add("barcodedata", JsonConvert.SerializeObject(barcodelist));
            jobject.Add("righsdata", JsonConvert.SerializeObject(righslist));
            jobject.Add("rgoodsdata", JsonConvert.SerializeObject(rgoodslist));
            jobject.Add("classdata", JsonConvert.SerializeObject(classlist));

            JObject jobject0 = new JObject();
            jobject0.Add("status", "1");
            jobject0.Add("data", jobject);

            string filename0 = path_mobiledata + "\\result0.txt";
            File.WriteAllText(filename0, jobject0.ToString());

            int size = 3000;
            // With 7000 goods, filecount is 3 and the loop runs from i = 0 to 3. result1 holds
            // items 0–2999, result2 holds 3000–5999, result3 holds 6000–6999, and the empty slice
            // at i = 3 is skipped. An empty goods list produces no goods file at all.
            int filecount = goodslist.Count / size + 1;

            for (int i = 0; i <= filecount; i++)
            {
                jobject = new JObject();
                IList<GoodsInfo> goodslist1 = goodslist.Skip(i * size).Take(size).ToList();
                if (goodslist1.Count == 0)
                { continue; }
                jobject0 = new JObject();
                jobject0.Add("status", "1");

                jobject.Add("goodsdata", JsonConvert.SerializeObject(goodslist1));
                
                jobject0.Add("data", jobject);
                string filename1 = path_mobiledata + "\\result" + (i + 1).ToString() + ".txt";
                File.WriteAllText(filename1, jobject0.ToString());
            }
        }
    }

    public class MobileProcess
    {
        public static string GetUser(System.Net.HttpListenerContext context)
        {
            string responseString = "";
            try
            {
                string userno = context.Request.QueryString["userno"].ToNullString();

                OperatorInfo user = new BaseDao().GetByNo<OperatorInfo>(userno);
                if (user != null)
                {
                    JObject jobject = new JObject();
                    jobject.Add("status", "1");
                    jobject.Add("data", JsonConvert.SerializeObject(user));
                    ReceiptSetInfo receiptset = new SystemSetDao().GetReceiptSet();
                    jobject.Add("receiptset", JsonConvert.SerializeObject(receiptset));
                    jobject.Add("goodsset", JsonConvert.SerializeObject(new SystemSetDao().GetGoodsSet()));
                    // Rights are fetched by the opid of the operator record just found, not by the
                    // userno text.
                    jobject.Add("rightsdata", JsonConvert.SerializeObject(new RightsDao().Get(user.opid)));
                    responseString = jobject.ToString();
                }
                else
                {
                    // The msg means no such user. The catch below logs the exception with its
                    // stack trace and answers with a message saying the query failed.
                    responseString = "{\"status\":\"0\",\"msg\":\"无此用户\"}";
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetUser", ex.Message + ex.StackTrace);
                responseString = "{\"status\":\"0\",\"msg\":\"查询用户失败\"}";
            }
            return responseString;
        }
    }
}
