/*
 * Reads master data (categories, suppliers, goods, bundle components and extra barcodes) from one
 * of several retail back-office databases and maps it onto the shared FenveRex entity types. Most
 * methods take a system code (KMZY, ZBW, SISS, TIGER, HS, HN, SOTO, PANDA or FX), pick that
 * system's tables and column names in a switch, and return null for a code they have no case for.
 * Every query goes through GetData, which opens a new SQL Server connection from the static
 * connStr, so connStr has to be assigned before any other call. The mappers fill most entity
 * fields with fixed defaults and convert a few per-system flags, such as sale mode and the
 * weighed-goods marker. Codes are kept aligned across methods; for example, ZBW bundle goods get
 * "01" appended in both GetGoodsInfo and GetPacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Data.Common;
using FenveRex.Entities;
using FenveRex.Core;
using Newtonsoft.Json;

namespace ZaldaLin.Tools
{
    /// <summary>
    /// Holds only static members, so the class is never instantiated and every method shares the
    /// one connStr. Each public Get* method runs its own query, so a caller that loads categories,
    /// vendors and goods opens a separate connection for each load.
    /// </summary>
    public  class DataTools
    {

        /// <summary>
        /// Connection string used by every GetData call. It is static, so one value serves the
        /// whole process. It is read as a SQL Server connection string because GetData always asks
        /// for the System.Data.SqlClient provider. It must be set before any Get* method runs.
        /// </summary>
        public static string connStr { get; set; }

        /// <summary>
        /// Runs one SELECT against the source database and returns the filled DataSet. The
        /// connection is opened and closed on each call. Callers read Tables[0], which Fill creates
        /// even when there are no rows. When the source cannot be read (wrong server, database or
        /// query) the error is logged and null is returned.
        /// </summary>
        public static System.Data.DataSet GetData(string sql)
        {
            try
            {
                // The settings object only pairs the connection string with a provider invariant
                // name. GetData uses it to look up the factory and then reads the string back when
                // it configures the connection.
                var settings = new ConnectionStringSettings("sqlserver", connStr, "System.Data.SqlClient");
                // GetFactory resolves the provider by invariant name from the registered provider
                // list. If SqlClient is not registered, it throws ArgumentException, and the catch
                // below turns that into a logged error and a null result.
                DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
                // The using block disposes the connection even when Open or Fill throws, so a
                // failed query does not leave a connection open in the pool.
                using (DbConnection conn = factory.CreateConnection())
                {
                    conn.ConnectionString = settings.ConnectionString;
                    conn.Open();
                    // The command gets the SQL text exactly as passed in, with no parameters.
                    // Callers that embed values must escape them first, as the HS goods query does
                    // for storeno.
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    // The adapter is created from the same factory, so its type matches the
                    // connection. Fill uses the command's connection because SelectCommand is set
                    // to it.
                    DbDataAdapter da = factory.CreateDataAdapter();
                    da.SelectCommand = cmd;
                    DataSet ds = new DataSet();
                    // Fill creates one DataTable for each result set the SQL returns. That is why
                    // callers can index Tables[0] even for an empty result. The connection is
                    // already open, so Fill leaves it open.
                    da.Fill(ds);
                    da.Dispose();
                    // Closes the connection explicitly before returning. Leaving the using block
                    // would also dispose it, so this step only releases the connection a moment
                    // earlier.
                    conn.Close();
                    return ds;
                }
            }
            catch (Exception ex)
            {
                // The log entry holds the failing SQL followed by the exception message and stack
                // trace. The statement that failed can therefore be found from the log alone,
                // since the caller sees only null.
                Log.Error("GetData", sql + "\r\n" + ex.Message + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// 获得商品目录数据
        /// </summary>
        public static IList<FenveRex.Entities.CatInfo> GetCatData(string systype)
        {
            // A null result means the system code is not supported, while an empty list means the
            // source table has no rows. Callers can tell the two apart.
            IList<FenveRex.Entities.CatInfo> cats = new List<FenveRex.Entities.CatInfo>();
            string catTable;
            // KMZY and ZBW fall into one branch because both store categories in bi_t_item_cls
            // with the same column names.
            switch (systype)
            {
                case "KMZY":
                case "ZBW":
                    catTable = "bi_t_item_cls";
                    {
                        // Rows come back ordered by category number, and the list keeps that
                        // order, so catno values appear in ascending source order.
                        DataTable dt = GetData("select * from " + catTable + " order by item_clsno").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["item_clsno"].ToNullString(),
                                name = dr["item_clsname"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // SISS uses the t_bd_ prefix but the same item_clsno and item_clsname columns as
                // the KMZY/ZBW branch.
                case "SISS":
                    {
                        DataTable dt = GetData("select * from t_bd_item_cls order by item_clsno").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["item_clsno"].ToNullString(),
                                name = dr["item_clsname"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // TIGER stores categories in ba_cls_info under class_no and class_name. Its goods
                // branch reads the matching class_no column for catno.
                case "TIGER":
                    {
                        DataTable dt = GetData("select * from ba_cls_info order by class_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["class_no"].ToNullString(),
                                name = dr["class_name"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // HS categories come from gclass. HS goods take catno from the same clscode
                // column, so goods link to these rows by code.
                case "HS":
                    {
                        DataTable dt = GetData("select * from  gclass order by clscode").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["clscode"].ToNullString(),
                                name = dr["clsname"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // HN category rows use classno and name. The HN goods branch takes catno from
                // classno.
                case "HN":
                    {
                        DataTable dt = GetData("select * from  class order by classno").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["classno"].ToNullString(),
                                name = dr["name"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // SOTO has no separate category table here: departments from BAS_DEPT serve as
                // categories. The SOTO goods query also sets catno from the department number
                // (DPTNO), so goods and categories match.
                case "SOTO":
                    {
                        DataTable dt = GetData("select * from BAS_DEPT order by dptno").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["dptno"].ToNullString(),
                                name = dr["dptname"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // PANDA categories come from gs_item_class. PANDA goods read catno from the same
                // itemclscode column.
                case "PANDA":
                    {
                        DataTable dt = GetData("select * from gs_item_class order by itemclscode").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["itemclscode"].ToNullString(),
                                name = dr["classname"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // FX uses departments from depitem as categories. FX goods take catno from
                // depcode, so both sides use the department code.
                case "FX":
                    {
                        DataTable dt = GetData("select * from depitem order by depcode").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.CatInfo()
                            {
                                catno = dr["depcode"].ToNullString(),
                                name = dr["depname"].ToNullString()
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                // Any other code, including null, gets null rather than an empty list.
                default:
                    return null;
            }

        }

        /// <summary>
        /// 获得供应商目录数据
        /// </summary>
        public static IList<VendorInfo> GetVendorData(string systype)
        {
            // The list holds vendors despite its name. Each case fills it and returns it, and the
            // default branch returns null instead.
            IList<VendorInfo> cats = new List<VendorInfo>();
            switch (systype)
            {
                case "KMZY":
                    {
                        // The supcust table is filtered to rows whose supcust_flag is 'S', so
                        // other kinds of partner are left out. Vendors come back ordered by
                        // supcust_no.
                        DataTable dt = GetData("select * from  bi_t_supcust_info  where supcust_flag='S' order by supcust_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            // KMZY marks the sale mode in check_out_flag. The next lines turn it
                            // into the common code used for salemode.
                            string xss = dr["check_out_flag"].ToNullString();
                            // Only 'D' maps to 9; every other value, including an empty one, maps
                            // to 1. For example, 'D' gives salemode 9 and 'A' gives 1.
                            if (xss == "D")
                            {
                                xss = "9";
                            }
                            else
                            {
                                xss = "1";
                            }
                            // checkway and status are always "1" for KMZY. Landline and mobile
                            // come from two different columns (sup_tel1 and sup_tel).
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["supcust_no"].ToNullString(),
                                name = dr["sup_name"].ToNullString(),
                                tel = dr["sup_tel1"].ToNullString(),
                                address = dr["sup_addr"].ToNullString(),
                                mobile = dr["sup_tel"].ToNullString(),
                                linkman = dr["sup_man"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status="1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "ZBW":
                    {
                        // ZBW reads the same supcust table and filter as KMZY but takes the sale
                        // mode from a different column.
                        DataTable dt = GetData("select * from  bi_t_supcust_info  where supcust_flag='S' order by supcust_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            // For ZBW, sale_no decides the mode: 'C' becomes 9 and anything else
                            // becomes 1.
                            string xss = dr["sale_no"].ToNullString();
                            if (xss == "C")
                            {
                                xss = "9";
                            }
                            else
                            {
                                xss = "1";
                            }
                            // Here both tel and mobile are read from sup_tel, so the two fields
                            // hold the same value for ZBW vendors.
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["supcust_no"].ToNullString(),
                                name = dr["sup_name"].ToNullString(),
                                tel = dr["sup_tel"].ToNullString(),
                                address = dr["sup_addr"].ToNullString(),
                                mobile = dr["sup_tel"].ToNullString(),
                                linkman = dr["sup_man"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "SISS":
                    {
                        // SISS uses t_bd_supcust_info with the same 'S' filter. Its sale mode is
                        // in sale_way and its mobile number is in its own mobile column.
                        DataTable dt = GetData("select * from t_bd_supcust_info where supcust_flag='S' order by supcust_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string xss = dr["sale_way"].ToNullString();
                            // As with KMZY, 'D' becomes 9 and everything else becomes 1.
                            if (xss == "D")
                            {
                                xss = "9";
                            }
                            else
                            {
                                xss = "1";
                            }
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["supcust_no"].ToNullString(),
                                name = dr["sup_name"].ToNullString(),
                                tel = dr["sup_tel"].ToNullString(),
                                address = dr["sup_addr"].ToNullString(),
                                mobile = dr["mobile"].ToNullString(),
                                linkman = dr["sup_man"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "TIGER":
                    {
                        // TIGER's vendor table has no supplier/customer flag, so every row in
                        // ba_sup_info is returned, ordered by sup_no.
                        DataTable dt = GetData("select * from ba_sup_info  order by sup_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string xss = dr["sup_type"].ToNullString();
                            // sup_type "2" maps to salemode 9 and every other type maps to 1. For
                            // example, type "1" gives 1.
                            if (xss == "2")
                            {
                                xss = "9";
                            }
                            else
                            {
                                xss = "1";
                            }
                            // Phone, address and contact person come from the TIGER columns with
                            // the _h and _b suffixes, and the mobile number comes from mobile_no.
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["sup_no"].ToNullString(),
                                name = dr["sup_name"].ToNullString(),
                                tel = dr["sup_tel_h"].ToNullString(),
                                address = dr["sup_address_b"].ToNullString(),
                                mobile = dr["mobile_no"].ToNullString(),
                                linkman = dr["sup_linkman_h"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "HS":
                    {
                        // HS vendors come from the vendor table ordered by vendorcode. There is no
                        // filter, so every row becomes a vendor.
                        DataTable dt = GetData("select * from vendor   order by vendorcode").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string xss = dr["jymode"].ToNullString();
                            // jymode "2" becomes 9 and every other value becomes 1, the same rule
                            // as TIGER.
                            if (xss == "2")
                            {
                                xss = "9";
                            }
                            else
                            {
                                xss = "1";
                            }
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["vendorcode"].ToNullString(),
                                name = dr["vendorname"].ToNullString(),
                                tel = dr["phone"].ToNullString(),
                                address = dr["address"].ToNullString(),
                                mobile = dr["mobile1"].ToNullString(),
                                linkman = dr["manager"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "HN":
                    {
                        DataTable dt = GetData("select * from vendor   order by vendorno").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            // HN's vmode is converted with ToInt and used as is, with no
                            // remapping. Whatever number the source holds becomes salemode; for
                            // example, 9 stays 9 and 1 stays 1.
                            string xss = dr["vmode"].ToNullString();
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["vendorno"].ToNullString(),
                                name = dr["name"].ToNullString(),
                                tel = dr["tel"].ToNullString(),
                                address = dr["address"].ToNullString(),
                                mobile = dr["mobile"].ToNullString(),
                                linkman = dr["linkman"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "SOTO":
                    {
                        // Each company row gets a subtype taken from the highest subtype among its
                        // DOC_HT_Bf rows. A company with no such rows gets NULL there. No filter
                        // is applied, so every BAS_COMPANY row becomes a vendor.
                        DataTable dt = GetData("select a.*, ( select MAX(subtype) from DOC_HT_Bf where COMID=a.comid) subtype from    BAS_COMPANY a").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string xss = dr["subtype"].ToNullString();
                            // Only subtype "3" is rewritten, to 9. Other values pass through
                            // unchanged, so "2" gives salemode 2 and "1" gives 1. The SOTO goods
                            // branch maps 2 to 1, but this branch does not.
                            if (xss == "3")
                            {
                                xss = "9";
                            }
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["comno"].ToNullString(),
                                name = dr["name"].ToNullString(),
                                tel = dr["tel"].ToNullString(),
                                address = dr["addr"].ToNullString(),
                                mobile = dr["mobile"].ToNullString(),
                                linkman = dr["cpsn"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "PANDA":
                    {
                        // PANDA filters suppliers on Suppered = 's' and orders them by supcode.
                        DataTable dt = GetData("select * from sys_supinfo where Suppered='s' order by supcode").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string xss = dr["saleway"].ToNullString();
                            // saleway 'C' becomes 9 and any other value becomes 1.
                            if (xss == "C")
                            {
                                xss = "9";
                            }
                            else
                            {
                                xss = "1";
                            }
                            // PANDA also fills userdefno, from the spell column. Most other
                            // systems leave it unset.
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["supcode"].ToNullString(),
                                name = dr["sup_name"].ToNullString(),
                                tel = dr["tel"].ToNullString(),
                                address = dr["address"].ToNullString(),
                                mobile = dr["mobile"].ToNullString(),
                                linkman = dr["contact"].ToNullString(),
                                userdefno = dr["spell"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "FX":
                    {
                        // FX vendors come from supply with no filter, ordered by supcode.
                        DataTable dt = GetData("select * from supply order by supcode").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string xss = dr["suptype"].ToNullString();
                            // For FX, suptype "1" maps to 9 and any other value maps to 1. For
                            // example, suptype "0" gives salemode 1.
                            if (xss == "1")
                            {
                                xss = "9";
                            }
                            else
                            {
                                xss = "1";
                            }
                            // As in the PANDA branch, userdefno is filled here, from aidcode.
                            var cat = new FenveRex.Entities.VendorInfo()
                            {
                                vendorno = dr["supcode"].ToNullString(),
                                name = dr["supname"].ToNullString(),
                                tel = dr["phoneno"].ToNullString(),
                                address = dr["address"].ToNullString(),
                                mobile = dr["mobilephoneno"].ToNullString(),
                                linkman = dr["linkman"].ToNullString(),
                                userdefno = dr["aidcode"].ToNullString(),
                                checkway = "1",
                                salemode = xss.ToInt(),
                                status = "1"
                            };
                            cats.Add(cat);
                        }
                        return cats;
                    }
                default:
                    return null;
            }

        }

        /// <summary>
        /// 获得商品数据
        /// </summary>
        public static IList<GoodsInfo> GetGoodsInfo(string systype, string storeno)
        {
            // storeno is used only by the KMZY branch (copied into each item) and the HS branch
            // (choosing which store's prices to join). Other systems ignore it.
            IList<GoodsInfo> cats = new List<GoodsInfo>();

            switch (systype)
            {
                case "KMZY":
                    {
                        // KMZY goods use item_no as goodsno and item_subno as barcode. GetPacks
                        // KMZY lists item_no on its header side, matching this goodsno.
                        DataTable dt = GetData("select * from bi_t_item_info  order by item_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            // flag2 marks weighed goods: 'Z' gives isweight "1", 'J' gives "2",
                            // and anything else leaves "0".
                            string jxmode = dr["flag2"].ToNullString();
                            string isweight = "0";
                            if (jxmode.Equals("Z"))
                                isweight = "1";
                            if (jxmode.Equals("J"))
                                isweight = "2"; 
                                
                            // Most fields are fixed defaults: zero ids, deptno "1", salemode 1,
                            // packratio 1 with packunit equal to saleunit, and both dates set to
                            // the load time. Only the codes, names, prices, unit and vendor number
                            // come from the source row.
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["item_no"].ToNullString(),
                                barcode = dr["item_subno"].ToNullString(),
                                catid = 0,
                                catno = dr["item_clsno"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["sale_price"].ToDecimal(),
                                memberprice = dr["vip_price"].ToDecimal(),
                                lastprice = dr["price"].ToDecimal(),
                                points = 0,
                                name = dr["item_name"].ToNullString(),
                                spec = dr["item_size"].ToNullString(),
                                salemode = 1,
                                saleprice = 0.0M,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["unit_no"].ToNullString(),
                                packratio = 1,
                                packunit = dr["unit_no"].ToNullString(),
                                goodstype = "0",
                                stand = "1",
                                validdays = 0,

                                vendorid = 0,
                                vendorno = dr["sup_no"].ToNullString(),
                                status = "1",

                                grade = "合格",
                                parea = "见包装",
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = isweight,
                                model = "",
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = "",
                                remno = "",
                                wqty=0,
                                storeno=storeno
                                
                            };

                            // Any nonzero isweight counts as weighed, so both "1" and "2" get a
                            // plu. For KMZY the plu is the whole barcode, not shortened the way
                            // SISS and TIGER shorten it.
                            if (cat.isweight.ToInt() > 0)
                            {
                                cat.plu = cat.barcode;
                            }
                                cats.Add(cat);
                        }
                        return cats;
                    }
                case "ZBW":
                    {
                        // ZBW reads the same item table as KMZY but uses item_subno as goodsno and
                        // the barcode column as barcode. The ZBW branches of GetPacks and GetBars
                        // also key on item_subno.
                        DataTable dt = GetData("select * from bi_t_item_info  order by item_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string jxmode = dr["item_flag"].ToNullString();
                            // item_flag values up to 2 are kept as the weight flag, and anything
                            // above 2 is reset to "0". For example, "2" stays "2" and "5" becomes
                            // "0".
                            if (jxmode.ToInt() > 2)
                            {
                                jxmode = "0";
                            }
                            // Field defaults match the KMZY branch except remno, which takes
                            // item_subname. storeno is not set here.
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["item_subno"].ToNullString(),
                                barcode = dr["barcode"].ToNullString(),
                                catid = 0,
                                catno = dr["item_clsno"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["sale_price"].ToDecimal(),
                                memberprice = dr["vip_price"].ToDecimal(),
                                lastprice = dr["price"].ToDecimal(),
                                points = 0,
                                name = dr["item_name"].ToNullString(),
                                spec = dr["item_size"].ToNullString(),
                                salemode = 1,
                                saleprice = 0.0M,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["unit_no"].ToNullString(),
                                packratio = 1m,
                                packunit = dr["unit_no"].ToNullString(),
                                goodstype = "0",
                                stand = "1",
                                validdays = 0,

                                vendorid = 0,
                                vendorno = dr["sup_no"].ToNullString(),
                                status = "1",

                                grade = "合格",
                                parea = "见包装",
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = jxmode,
                                model = "",
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = "",
                                remno = dr["item_subname"].ToNullString()
                            };
                            ///重量商品
                            if (cat.isweight.ToInt() > 0)
                            {
                                // ZBW weighed goods use the full barcode as plu, with no trimming.
                                cat.plu = cat.barcode;
                            }
                            ///虚拟组套
                            string xnzt = dr["combine_sta"].ToNullString();   //虚拟组套
                            // Goods with combine_sta "3" get "01" appended, so "100234" becomes
                            // "10023401". GetPacks ZBW builds its bundle codes as item_subno +
                            // '01', so bundle headers match these goods codes.
                            if (xnzt == "3")
                            {
                                cat.goodsno += "01";
                            }
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "SISS":
                    {
                        // Starting value for the renumbering counter, kept when the lookup below
                        // returns no usable row.
                        long no = 1;
                        // Only values for which SQL Server's ISNUMERIC returns 1 are considered,
                        // so text codes do not affect the counter's start.
                        var nodt = GetData("select MAX(item_subno) no from t_bd_item_info where ISNUMERIC(item_subno)=1");
                        // The counter is read only when the query succeeded and returned a row.
                        // Otherwise renumbering starts from the default.
                        if (nodt != null && nodt.Tables[0].Rows.Count > 0)
                        {
                            no = nodt.Tables[0].Rows[0]["no"].ToLong();
                        }
                        // SISS swaps the two codes compared with KMZY: item_subno becomes goodsno
                        // and item_no becomes barcode.
                        DataTable dt = GetData("select * from t_bd_item_info  order by item_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string isweight = "0";
                            // num3 is optional in SISS databases. When the column is missing,
                            // every item stays non-weighed ("0").
                            if (dt.Columns.Contains("num3"))
                            {
                                isweight = dr["num3"].ToInt().ToString();
                            }
                            // stand is not assigned in this branch, so it keeps whatever default
                            // GoodsInfo gives it.
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["item_subno"].ToNullString(),
                                barcode = dr["item_no"].ToNullString(),
                                catid = 0,
                                catno = dr["item_clsno"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["sale_price"].ToDecimal(),
                                memberprice = dr["vip_price"].ToDecimal(),
                                lastprice = dr["price"].ToDecimal(),
                                points = 0,
                                name = dr["item_name"].ToNullString(),
                                spec = dr["item_size"].ToNullString(),
                                salemode = 1,
                                saleprice = 0.0M,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["unit_no"].ToNullString(),
                                packratio = 1,
                                packunit = dr["unit_no"].ToNullString(),
                                goodstype = "0",
                               
                                validdays = 0,

                                vendorid = 0,
                                vendorno = dr["sup_no"].ToNullString(),
                                status = "1",

                                grade = "合格",
                                parea = "见包装",
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = isweight,
                                model = "",
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = "",
                                remno = dr["item_rem"].ToNullString()
                            };
                            ///重量商品
                            if (cat.isweight.ToInt() > 0)
                            {
                                // Weighed SISS goods start from the full barcode as plu.
                                cat.plu = cat.barcode;
                                // Codes longer than five characters are cut to their last five.
                                // For example, "2012345678" gives "45678", while "123" is kept
                                // whole.
                                if (cat.plu != null && cat.plu.Length > 5)
                                {
                                    cat.plu = cat.plu.Substring(cat.plu.Length - 5);
                                }
                            }
                            // Duplicate item_subno values get a fresh code taken from the running
                            // counter, so every goodsno in the result stays unique. The counter
                            // starts at the largest numeric item_subno and is raised before each
                            // use, so the first replacement is the number after that maximum, not
                            // the maximum itself. For example, if the max is 12345, the first
                            // duplicate becomes "00012346" and the next "00012347".
                            var p = cats.FirstOrDefault(p2 => p2.goodsno == cat.goodsno);
                            if (p != null)
                            {
                                no++;
                                // PadLeft only adds leading zeros up to eight characters and never
                                // cuts a longer number, so 123456789 stays nine digits.
                                cat.goodsno = no.ToString().PadLeft(8, '0');
                            }
                            cats.Add(cat);
                           
                        }
                        return cats;
                    }
                case "TIGER":
                    {
                        // The subquery adds a computed saleunit column holding the unit name from
                        // ba_unit_info. It is NULL when the item's unit_no has no match, and it is
                        // used for both saleunit and packunit.
                        DataTable dt = GetData("select *,saleunit=(select unit_name from ba_unit_info where unit_no=item.unit_no) from item  order by item_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string isweight = "0";
                            // weight_flag is converted to a number and back to text, so the stored
                            // flag is always a plain integer string.
                            isweight = dr["weight_flag"].ToInt().ToString();
                            // TIGER takes lastprice from in_price and catno from class_no, the
                            // same column the TIGER category query reads.
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["item_no"].ToNullString(),
                                barcode = dr["item_subno"].ToNullString(),
                                catid = 0,
                                catno = dr["class_no"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["sale_price"].ToDecimal(),
                                memberprice = dr["vip_price"].ToDecimal(),
                                lastprice = dr["in_price"].ToDecimal(),
                                points = 0,
                                name = dr["item_name"].ToNullString(),
                                spec = dr["item_size"].ToNullString(),
                                salemode = 1,
                                saleprice = 0.0M,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["saleunit"].ToNullString(),
                                packratio = 1,
                                packunit = dr["saleunit"].ToNullString(),
                                goodstype = "0",
                               
                                validdays = 0,

                                vendorid = 0,
                                vendorno = dr["sup_no"].ToNullString(),
                                status = "1",

                                grade = "合格",
                                parea = "见包装",
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = isweight,
                                model = "",
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = "",
                                remno = ""
                            };
                            ///重量商品
                            if (cat.isweight.ToInt() > 0)
                            {
                                // Weighed TIGER goods use the barcode as plu and keep its last
                                // five characters, the same rule as SISS.
                                cat.plu = cat.barcode;
                                try
                                {
                                    if (cat.plu != null && cat.plu.Length > 5)
                                    {
                                        cat.plu = cat.plu.Substring(cat.plu.Length - 5);
                                    }

                                }
                                catch
                                {

                                }
                            }
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "HS":
                    {
                        // Only the listed columns are selected. The goods fields read further down
                        // (keepdays, isweight, cargoNo and the prices) must all be in this list.
                        String sql = "select a.plucode,a.pluname,a.clscode,a.barcode,a.depcode,a.spec,a.unit,a.CargoNo,a.ProdArea,a.VendorCode,a.KeepDays,a.isweight,";
                        // The left join keeps every goods row, even one with no goodsorg prices
                        // for this store; its price columns are then NULL. storeno is quoted by
                        // doubling single quotes, so "A'1" becomes "A''1", and null is treated as
                        // empty.
                        sql += "b.price,b.vipprice,b.pfprice,b.ojprice from goods a  left join goodsorg b on  a.plucode=b.plucode and b.OrgCode='" + (storeno ?? "").Replace("'", "''") + "'";
                        DataTable dt = GetData(sql).Tables[0]; 
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Column names are looked up without case sensitivity when there is no
                            // exact match, so "keepdays" and "cargoNo" resolve to the selected
                            // KeepDays and CargoNo.
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["plucode"].ToNullString(),
                                barcode = dr["barcode"].ToNullString(),
                                catid = 0,
                                catno = dr["clscode"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["price"].ToDecimal(),
                                memberprice = dr["vipprice"].ToDecimal(),
                                lastprice = dr["ojprice"].ToDecimal(),
                                points = 0,
                                name = dr["pluname"].ToNullString(),
                                spec = dr["spec"].ToNullString(),
                                salemode = 1,
                                saleprice = 0,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["unit"].ToNullString(),
                                packratio = 1,
                                packunit = dr["unit"].ToNullString(),
                                goodstype = "0",
                                stand = "1",
                                validdays = dr["keepdays"].ToInt(),

                                vendorid = 0,
                                vendorno = dr["vendorcode"].ToNullString(),
                                status = "1",

                                grade = "合格",
                                parea = "见包装",
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = dr["isweight"].ToNullString(),
                                model = dr["cargoNo"].ToNullString(),
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = "",
                                remno = ""
                            };
                            // Goods with no barcode fall back to their plucode, so later barcode
                            // lookups still have a value.
                            if (string.IsNullOrEmpty(cat.barcode))
                            {
                                cat.barcode = cat.goodsno;
                            }
                            // For HS the scale code is the goods code itself, not the barcode, and
                            // it is not trimmed.
                            if (cat.isweight.ToInt() > 0)
                            {
                                cat.plu = cat.goodsno;
                            }
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "HN":
                    {
                        // HN's goods table uses nearly the common field names. deptno, stand,
                        // grade, parea, model, remark and saleprice are read from the row instead
                        // of fixed.
                        DataTable dt = GetData("select * from goods order by goodsno").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["goodsno"].ToNullString(),
                                barcode = dr["barcode"].ToNullString(),
                                catid = 0,
                                catno = dr["classno"].ToNullString(),
                                deptid = 0,
                                deptno = dr["groupno"].ToNullString(),
                                retailprice = dr["retailprice"].ToDecimal(),
                                memberprice = dr["memberprice"].ToDecimal(),
                                lastprice = dr["lastprice"].ToDecimal(),
                                points = 0,
                                name = dr["name"].ToNullString(),
                                spec = dr["spec"].ToNullString(),
                                salemode = 1,
                                saleprice = dr["saleprice"].ToDecimal(),
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["saleunit"].ToNullString(),
                                packratio = 1,
                                packunit = dr["packunit"].ToNullString(),
                                goodstype = "0",
                                stand = dr["stand"].ToNullString(),
                                validdays = dr["validdate"].ToInt(),

                                vendorid = 0,
                                vendorno = dr["vendorno"].ToNullString(),
                                status = "1",

                                grade = dr["grade"].ToNullString(),
                                parea = dr["parea"].ToNullString(),
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = dr["isweight"].ToNullString(),
                                model = dr["model"].ToNullString(),
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = dr["remark"].ToNullString(),
                                remno = ""
                            };
                            // An empty barcode is replaced by the goods number before the plu step
                            // below, which reads the barcode.
                            if (string.IsNullOrEmpty(cat.barcode))
                            {
                                cat.barcode = cat.goodsno;
                            }
                            // The plu is the five characters at positions 3 to 7 of the barcode.
                            // For example, "2812345000019" gives "2812345" and then "12345".
                            // Weighed goods with a barcode of seven characters or fewer get no
                            // plu.
                            if (cat.isweight.ToInt() > 0 && cat.barcode.Length > 7)
                            {
                                cat.plu = cat.barcode.Substring(0, 7).Substring(2);
                            }
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "SOTO":
                    {
                        StringBuilder strb = new StringBuilder();
                        // a.* brings in the contract header columns, including subtype, which
                        // becomes salemode below.
                        strb.Append("select a.*,f.COMNO,c.PLUNO,c.vday,");
                        strb.Append("e.BCD,c.PLUNAME,c.rank,c.CUR_CSPRC,c.SLPRC,c.SPEC,c.UNIT,c.VIPPRC,");
                        strb.Append("c.MARK,g.DPTNO,c.ADDR,c.PLU    ");
                        // Goods come from contract documents joined to their detail lines, items,
                        // barcodes, supplier companies and departments. An item with several
                        // barcodes, or listed in several contracts, comes back once per
                        // combination, so the same pluno can appear in several rows.
                        strb.Append(" from DOC_HT_BF A inner join DOC_HT_PLUDT B on A.DOCNO = B.DOCNO ");
                        strb.Append(" inner join BAS_PLU_MAIN C on B.PLUID = C.PLUID ");
                        strb.Append(" inner join BAS_PLU_BCD  E on B.PLUID = E.PLUID  ");
                        strb.Append("  inner join BAS_COMPANY  F on A.COMID = F.COMID ");
                        strb.Append("  inner join BAS_DEPT g on c.DPTID=g.DPTID   ");
                        // Only lines whose header and detail are both valid and not disabled, and
                        // whose PLUID is positive, are included.
                        strb.Append(" where A.IS_VALID = 1 and A.IS_DISABLE = 0 and B.IS_VALID = 1 and B.IS_DISABLE = 0 and B.PLUID > 0 ");

                        DataTable dt = GetData(strb.ToString()).Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            // salemode starts as the contract subtype and is remapped below. stand
                            // and grade both come from rank, and the plu is read directly from the
                            // item's PLU column.
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["pluno"].ToNullString(),
                                barcode = dr["bcd"].ToNullString(),
                                catid = 0,
                                catno = dr["dptno"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["slprc"].ToDecimal(),
                                memberprice = dr["vipprc"].ToDecimal(),
                                lastprice = dr["cur_csprc"].ToDecimal(),
                                points = 0,
                                name = dr["pluname"].ToNullString(),
                                spec = dr["spec"].ToNullString(),
                                salemode = dr["subtype"].ToInt(),
                                saleprice = 0,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["unit"].ToNullString(),
                                packratio = 1,
                                packunit = dr["unit"].ToNullString(),
                                goodstype = "0",
                                stand = dr["rank"].ToNullString(),
                                validdays = dr["vday"].ToInt(),

                                vendorid = 0,
                                vendorno = dr["comno"].ToNullString(),
                                status = "1",

                                grade = dr["rank"].ToNullString(),
                                parea = dr["addr"].ToNullString(),
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = dr["mark"].ToNullString(),
                                model = "",
                                opid = 0,
                                ordertype = "1",
                                plu = dr["plu"].ToNullString(),
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remno = ""
                            };

                            // Subtype 3 becomes sale mode 9 and subtype 2 becomes 1; any other
                            // value is kept. For example, subtype 1 stays 1.
                            if (cat.salemode == 3) // 折价 
                            {
                                cat.salemode = 9;
                            }
                            if (cat.salemode == 2) 
                            {
                                cat.salemode = 1;
                            }
                            // The barcode fallback runs before the weighed check, which overwrites
                            // the barcode anyway for weighed goods.
                            if (string.IsNullOrEmpty(cat.barcode))
                            {
                                cat.barcode = cat.goodsno;
                            }

                            if (cat.isweight.ToInt() > 0)
                            {
                                // The scale code is left-padded with zeros to five characters, so
                                // "123" becomes "00123". The barcode is then replaced by it, so
                                // weighed goods are identified by the padded plu.
                                cat.plu = cat.plu.PadLeft(5, '0');
                                cat.barcode = cat.plu;
                            }
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "PANDA":
                    {
                        // PANDA items come from sys_iteminfo ordered by itemnum.
                        DataTable dt = GetData("select * from sys_iteminfo  order by itemnum").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string isweight = "0";
                            // num3 carries the weight flag and is converted to an integer string,
                            // as in the SISS branch.
                            isweight = dr["num3"].ToInt().ToString();
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["itemnum"].ToNullString(),
                                barcode = dr["itemcode"].ToNullString(),
                                catid = 0,
                                catno = dr["itemclscode"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["rprice"].ToDecimal(),
                                memberprice = dr["vipprice"].ToDecimal(),
                                lastprice = dr["iprice"].ToDecimal(),
                                points = 0,
                                name = dr["itemname"].ToNullString(),
                                spec = dr["spec"].ToNullString(),
                                salemode = 1,
                                saleprice = 0,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["unit"].ToNullString(),
                                packratio = 1,
                                packunit = dr["unit"].ToNullString(),
                                goodstype = "0",
                                stand = "1",
                                validdays = 0,

                                vendorid = 0,
                                vendorno = dr["mainsupcode"].ToNullString(),
                                status = "1",

                                grade = "合格",
                                parea = dr["origin"].ToNullString(),
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = isweight,
                                model = "",
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = "",
                                remno = dr["spell"].ToNullString()
                            };
                            ///重量商品
                            if (cat.isweight.ToInt() > 0)
                            {
                                // Weighed PANDA goods use the barcode as plu, shortened to its
                                // last five characters when longer.
                                cat.plu = cat.barcode;
                                try
                                {
                                    if (cat.plu != null && cat.plu.Length > 5)
                                    {
                                        cat.plu = cat.plu.Substring(cat.plu.Length - 5);
                                    }

                                }
                                catch
                                {
                                    //出错就传整个码
                                }
                            }
                            // A second item with a goods number already in the list keeps its row,
                            // but its goodsno is set to empty instead of being renumbered as in
                            // SISS. Only the first occurrence keeps the code.
                            var p = cats.FirstOrDefault(p2 => p2.goodsno == cat.goodsno);
                            if (p != null)
                            {
                                cat.goodsno = "";
                            }
                            // remno longer than 30 characters is cut to 30 characters. Shorter
                            // values are unchanged.
                            if (cat.remno != null && cat.remno.Length > 30)
                            {
                                cat.remno = cat.remno.Substring(1, 30);
                            }
                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "FX":
                    {
                        // FX goods come from product ordered by prodcode. scaletype supplies the
                        // weight flag, prodadr the origin and aidcode the remno.
                        DataTable dt = GetData("select * from product  order by prodcode").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            string isweight = "0";
                            isweight = dr["scaletype"].ToInt().ToString();
                            var cat = new FenveRex.Entities.GoodsInfo()
                            {
                                goodsno = dr["prodcode"].ToNullString(),
                                barcode = dr["barcode"].ToNullString(),
                                catid = 0,
                                catno = dr["depcode"].ToNullString(),
                                deptid = 0,
                                deptno = "1",
                                retailprice = dr["price"].ToDecimal(),
                                memberprice = dr["vipprice1"].ToDecimal(),
                                lastprice = dr["oprice"].ToDecimal(),
                                points = 0,
                                name = dr["prodname"].ToNullString(),
                                spec = dr["spec"].ToNullString(),
                                salemode = 1,
                                saleprice = 0.0M,
                                saleprice2 = 0,
                                saleprice3 = 0,
                                saleunit = dr["unit"].ToNullString(),
                                packratio = 1,
                                packunit = dr["unit"].ToNullString(),
                                goodstype = "0",
                                stand = "1",
                                validdays = 0,

                                vendorid = 0,
                                vendorno = dr["supcode"].ToNullString(),
                                status = "1",

                                grade = "合格",
                                parea = dr["prodadr"].ToNullString(),
                                inputdate = DateTime.Now,
                                mdate = DateTime.Now,
                                brandno = "",

                                brandid = 0,

                                isamt = "0",

                                navratio = 0,
                                isdis = "1",
                                isfresh = "0",
                                ispoints = "1",
                                isstock = "1",
                                isweight = isweight,
                                model = "",
                                opid = 0,
                                ordertype = "1",
                                psprice = 0,
                                shielfid = "",
                                subgid = 0,
                                subqty = 0,
                                intaxratio = 0,
                                outtaxratio = 0,
                                remark = "",
                                remno = dr["aidcode"].ToNullString()
                            };
                            // Empty barcodes fall back to the product code before the plu step.
                            if (string.IsNullOrEmpty(cat.barcode))
                            {
                                cat.barcode = cat.goodsno;
                            }
                            ///重量商品
                            if (cat.isweight.ToInt() > 0)
                            {
                                // For FX the plu comes from the goods code, not the barcode, and
                                // keeps its last five characters. For example, "00012345" gives
                                // "12345".
                                cat.plu = cat.goodsno;
                                try
                                {
                                    if (cat.plu != null && cat.plu.Length > 5)
                                    {
                                        cat.plu = cat.plu.Substring(cat.plu.Length - 5);
                                    }

                                }
                                catch
                                {
                                    //出错就传整个码
                                }
                            }
                            // Duplicate product codes are blanked the same way as in the PANDA
                            // branch.
                            var p = cats.FirstOrDefault(p2 => p2.goodsno == cat.goodsno);
                            if (p != null)
                            {
                                cat.goodsno = "";
                            }
                            // The same 30-character limit on remno as in the PANDA branch.
                            if (cat.remno != null && cat.remno.Length > 30)
                            {
                                cat.remno = cat.remno.Substring(1, 30);
                            }
                            cats.Add(cat);
                        }
                        return cats;
                    }
                default:
                    return null;
            }

        }


        /// <summary>
        /// 获得包装商品
        /// </summary>
        public static DataTable GetKMZYPackGoods()
        {
            // Returns the raw unit rows of bi_t_item_unit with their source column names and does
            // no mapping. It has no system check, so it only works against a KMZY-style database.
            DataTable p = GetData("  SELECT item_no, unit_no,unit_factor,  item_subno,sale_price,base_price,vip_price   FROM bi_t_item_unit ").Tables[0];
            return p;
        }


        /// <summary>
        /// 获得捆绑商品
        /// </summary>
        public static IList<RGoodsDetailInfo> GetPacks(string systype)
        {
            // Each entry links a bundle or pack code (rgoodsno) to one component goods code and
            // its quantity. A bundle with several components gives several entries. TIGER and
            // PANDA have no case here and get null.
            IList<RGoodsDetailInfo> cats = new List<RGoodsDetailInfo>();
            switch (systype)
            {
                case "SISS":
                    {
                        // SISS bundle links come straight from the combine/split table:
                        // comb_item_no is the bundle and item_no the component.
                        DataTable dt = GetData("select * from t_bd_item_combsplit  ").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new RGoodsDetailInfo()
                            {
                                rgoodsno = dr["comb_item_no"].ToNullString(),
                                goodsno = dr["item_no"].ToNullString(),
                                qty = dr["item_qty"].ToDecimal()
                            };

                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "KMZY":
                    {
                        // The comma join acts as an inner join, so only unit rows whose item
                        // exists in bi_t_item_info are returned. Each gives the item_no (KMZY's
                        // goodsno), its item_subno and the unit factor as quantity.
                        DataTable dt = GetData("  SELECT a.item_no,    a.unit_factor,  b.item_subno,a.sale_price,a.base_price,a.vip_price   FROM bi_t_item_unit a,bi_t_item_info b WHERE a.item_no = b.item_no").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new RGoodsDetailInfo()
                            {
                                rgoodsno = dr["item_no"].ToNullString(),
                                goodsno = dr["item_subno"].ToNullString(),
                                qty = dr["unit_factor"].ToDecimal()
                            };

                            cats.Add(cat);
                        }
                        return cats;

                    }
                case "ZBW":
                    {
                        // The bundle code is the master item's item_subno plus '01', matching the
                        // codes GetGoodsInfo gives ZBW goods with combine_sta "3". Components use
                        // item_subno, which is ZBW's goodsno.
                        DataTable dt = GetData("select a.item_subno + '01' item_no ,b.item_subno ,c.pack_num from bi_t_item_info a,bi_t_item_info b,bi_t_item_pack_detail c where a.item_no=c.master_no and b.item_no=c.item_no ").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new RGoodsDetailInfo()
                            {
                                rgoodsno = dr["item_no"].ToNullString(),
                                goodsno = dr["item_subno"].ToNullString(),
                                qty = dr["pack_num"].ToDecimal()
                            };

                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "HS":
                    {
                        // HS pack rows map packcode to the pack, plucode to the component and
                        // counts to the quantity.
                        DataTable dt = GetData("select * from plupack  ").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new RGoodsDetailInfo()
                            {
                                rgoodsno = dr["packcode"].ToNullString(),
                                goodsno = dr["plucode"].ToNullString(),
                                qty = dr["counts"].ToDecimal()
                            };

                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "HN":
                    {
                        // HN's rgoodsdetail already uses the common column names, so it is copied
                        // field for field.
                        DataTable dt = GetData("select * from rgoodsdetail  ").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new RGoodsDetailInfo()
                            {
                                rgoodsno = dr["rgoodsno"].ToNullString(),
                                goodsno = dr["goodsno"].ToNullString(),
                                qty = dr["qty"].ToDecimal()
                            };

                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "SOTO":
                    {
                        // Both sides are barcodes, not item numbers: B gives the pack's barcode
                        // and C the component's. Items with several barcodes therefore produce one
                        // row for each barcode pair.
                        DataTable dt = GetData("select B.BCD packno, C.BCD goodsno , A.CVS_QTY   from BAS_PLU_CVS A inner join BAS_PLU_BCD B on A.PLUID = B.PLUID    inner join BAS_PLU_BCD C on A.PID   = C.PLUID  ").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new RGoodsDetailInfo()
                            {
                                rgoodsno = dr["packno"].ToNullString(),
                                goodsno = dr["goodsno"].ToNullString(),
                                qty = dr["CVS_QTY"].ToDecimal()
                            };

                            cats.Add(cat);
                        }
                        return cats;
                    }
                case "FX":
                    {
                        // FX bundles map bindcode to the bundle, prodcode to the component and
                        // countn to the quantity.
                        DataTable dt = GetData("select  * from prodbind ").Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            var cat = new RGoodsDetailInfo()
                            {
                                rgoodsno = dr["bindcode"].ToNullString(),
                                goodsno = dr["prodcode"].ToNullString(),
                                qty = dr["countn"].ToDecimal()
                            };

                            cats.Add(cat);
                        }
                        return cats;
                    }
                default:
                    return null;
            }

        }

        /// <summary>
        /// Returns the extra-barcode table as a raw DataTable, not as entities. The SQL aliases
        /// name the columns goodsno and barcode, except for HN, whose own column names pass
        /// through. Systems without a case get null.
        /// </summary>
        public static DataTable GetBars(string systype)
        {
            switch (systype)
            {
                case "SISS":
                    {
                        // The alias form name=column is SQL Server syntax; it renames item_no and
                        // item_barcode to goodsno and barcode.
                        DataTable dt = GetData("select goodsno=item_no,barcode=item_barcode from t_bd_item_barcode order by item_no ").Tables[0];
                        return dt;
                    }
                case "KMZY":
                    {
                        // KMZY keys barcodes by item_no, the same column its goods branch uses for
                        // goodsno.
                        DataTable dt = GetData("select goodsno=item_no,barcode=item_barcode from bi_t_item_barcode order by item_no").Tables[0];
                        return dt;

                    }
                case "ZBW":
                    {
                        // ZBW joins back to the item table so each barcode is keyed by item_subno,
                        // which is ZBW's goodsno.
                        DataTable dt = GetData(" select goodsno=a.item_subno,b.barcode from bi_t_item_info a,  bi_t_item_barcode b where a.item_no=b.item_no order by a.item_subno").Tables[0];
                        return dt;
                    }
                case "HS":
                    {
                        // HS barcodes are keyed by plucode, the code HS goods use as goodsno.
                        DataTable dt = GetData("select goodsno=plucode,barcode=barcode from barcoderef ").Tables[0];
                        return dt;
                    }
                case "HN":
                    {
                        // HN returns every column of barcodes unchanged, so callers depend on that
                        // table's own column names.
                        DataTable dt = GetData("select * from barcodes ").Tables[0];
                        return dt;
                    }
                default:
                    return null;
            }
        }

    }
}
