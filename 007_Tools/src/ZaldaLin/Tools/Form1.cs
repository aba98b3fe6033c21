/*
 * Copies categories, vendors, goods, extra barcodes and pack bindings from a chosen source
 * database into the local store, with progress shown on the form. Form1_Load reads the shop and
 * store and configures ServerHttp. btn_test_Click sets the static DataTools connection string and
 * enables button1. button1_Click maps the selected radio button to a systype code that DataTools
 * uses to pick its source queries, then runs the checked steps in a fixed order. Failed records go
 * to JSON text files, and button3_Click retries the goods file line by line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Threading.Tasks;
using FenveRex.Core;
using ZaldaLin.Tools;
using FenveRex.Entities;
using ZaldaLin.DataAccess;
using Newtonsoft.Json;

namespace ZaldaLin.Tools
{
	/// <summary>
	/// Description of Form1.
	/// </summary>
	public class Form1 : Form
	{
		/// <summary>
		/// Set in Form1_Load; its shopid is written onto categories, vendors, goods and barcodes
		/// before they are saved, so the form must finish loading before any import runs.
		/// </summary>
		ShopInfo mShop;
		StoreInfo mStore;
		string systype = "";
		/// <summary>
		/// Failed goods are appended here as one JSON object per line. The file is never cleared,
		/// so one left by an earlier run also triggers the failure message at the end of
		/// ImportGoods.
		/// </summary>
		string goodsfile = CurConfig.StartupPath + "\\goods.txt";
		IList<GoodsInfo> list2 = new List<GoodsInfo>();
		public Form1()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The order of steps matters. ImportGoods refuses to run without saved categories and
		/// vendors, and the multi-barcode and pack steps resolve goods numbers through LocalServer,
		/// so they come after the goods step and the download.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
			if (radioButton_km.Checked) {
				systype = "KMZY";
			} else if (radioButton_hisense.Checked) {
				systype = "HS";
			} else if (radioButton_siss.Checked) {
				systype = "SISS";
			} else if (radioButton_hn.Checked) {
				systype = "HN";
			} else if (radioButton_tigger.Checked) {
				systype = "TIGER";
			}else if (radioButton_soto.Checked) {
				systype = "SOTO";
			}else if (radioButton_panda.Checked) {
				systype = "PANDA";
			}else if (radioButton_zbw.Checked) {
				systype = "ZBW";
			}else if (radioButton_fx.Checked) {
				systype = "FX";
			} else {
				MessageBox.Show("请先选择系统！");
				return;
			}
			
			if (checkBox_cat.Checked) {
				//导入类别数据
				ImportCat();
			}
			if (checkBox_vendor.Checked) {
				//导入供应商数据
				ImportVendor();
			}
			if (checkBox_goods.Checked) {
				//导入商品数据
				ImportGoods(t_orgcode.Text.Trim());
			}
			if (checkBox_multibar.Checked || checkBox_pack.Checked) {
				//等本地服务下载完新商品，多条码和打包商品才能找到它们
				LocalServer.GoToDown("all");
			}
			if (checkBox_multibar.Checked) {
				//导入多条码
				ImportMultiBar();
			}
			if (checkBox_pack.Checked) {
				//导入打包商品
				ImportPack();
			}
			
		}
		
		
		/// <summary>
		/// Turns the configured per-level code widths into cumulative prefix lengths. It gives each
		/// source category a level from its code length, then links it to its parent by that
		/// parent's prefix. Example: nos {2,2,2} becomes {2,4,6}; code "0102" has length 4, so it
		/// is level 2 with parent "01".
		/// </summary>
		void ImportCat()
		{
			GoodsSetInfo config = Sys.GetGoodsSet();
			int[] catnolen = config.catSetInfo.nos;
			if (catnolen.Length < 1) {
				MessageBox.Show("请先设置类别层次");
				return;
			}
			// Running sum: each entry becomes the full code length at that level, so entry n-1 is
			// the parent prefix length for level n.
			for (int i = 0; i < catnolen.Length; i++) {
				if (i != 0) {
					catnolen[i] += catnolen[i-1];//设置真是长度
				}
				
			}
			
			IList<CatInfo> list = DataTools.GetCatData(systype);
			IList<CatInfo> errlist = new List<CatInfo>();
			
			int count = list.Count;
			progressBar1.Maximum = count;
			//设置级数
			foreach (CatInfo item in list) {
				// Only the first six levels are matched. A code whose length fits no level is
				// treated as level 1 and gets no parent lookup.
				int catlen0 = item.catno.Trim().Length;
				if (catlen0 == catnolen[0]) {
					item.levels = 1;
				} else if(catnolen.Length > 1 && catlen0 == catnolen[1]){
					item.levels = 2;
				} else if(catnolen.Length > 2 && catlen0 == catnolen[2]){
					item.levels = 3;
				} else if(catnolen.Length > 3 && catlen0 == catnolen[3]){
					item.levels = 4;
				} else if(catnolen.Length > 4 && catlen0 == catnolen[4]){
					item.levels = 5;
				} else if(catnolen.Length > 5 && catlen0 == catnolen[5]){
					item.levels = 6;
				} else {
					item.levels = 1;
				}
				
			}
				
			int i2 = 0;
			
			// upid is set only when a category with the prefix code is found among the saved
			// categories. Otherwise the item keeps whatever upid it was read with.
			foreach (CatInfo item in list) {
				item.shopid = mShop.shopid;
				item.mdate = DateTime.Now;
				string str = "";
				CatInfo catup ;
				switch (item.levels) {
					case 2:
						str = item.catno.Substring(0,catnolen[0].ToInt());
						catup = Info.GetModelByNo<CatInfo>("category",str);
						if (catup != null) {
							item.upid = catup.catid;
						}
						break;
					case 3:
						str = item.catno.Substring(0,catnolen[1].ToInt());
						catup = Info.GetModelByNo<CatInfo>("category",str);
						if (catup != null) {
							item.upid = catup.catid;
						}
						break;
					case 4:
						str = item.catno.Substring(0,catnolen[2].ToInt());
						catup = Info.GetModelByNo<CatInfo>("category",str);
						if (catup != null) {
							item.upid = catup.catid;
						}
						break;
					case 5:
						str = item.catno.Substring(0,catnolen[3].ToInt());
						catup = Info.GetModelByNo<CatInfo>("category",str);
						if (catup != null) {
							item.upid = catup.catid;
						}
						break;
					case 6:
						str = item.catno.Substring(0,catnolen[4].ToInt());
						catup = Info.GetModelByNo<CatInfo>("category",str);
						if (catup != null) {
							item.upid = catup.catid;
						}
						break;
						case 1:
						break;
						
					default:
						break;
				}
				//增加
				int i1 = 0;
				// The progress bar advances only on successful saves, so it stops short of Maximum
				// when some saves fail.
				if (Info.Save<CatInfo>("category", item, out i1)) {
					progressBar1.Value = i2;
					i2 ++;
				} else {
					errlist.Add(item);
				}
				
				Application.DoEvents();
			
			}
			
			// Written relative to the working directory as a single JSON array, unlike goodsfile,
			// which uses StartupPath and one object per line.
			if (errlist.Count > 0) {
				File.WriteAllText("cat.txt", JsonConvert.SerializeObject(errlist));
				MessageBox.Show("部分类别失败记录在文件:cat.txt");
			}
			
			label_msg.Text = "类别导入完成";
		}
		
		/// <summary>
		/// Saves each source vendor with codeid zeroed, mdate set to now and the current shopid;
		/// the failures are collected into vendor.txt.
		/// </summary>
		void ImportVendor()
		{
			IList<VendorInfo> list = DataTools.GetVendorData(systype);
			IList<VendorInfo> errlist = new List<VendorInfo>();
			int count = list.Count;
			int i = 0;
			progressBar1.Maximum = count;
			foreach (VendorInfo item in list) {
				item.codeid = 0;
				item.mdate = DateTime.Now;
				item.shopid = mShop.shopid;
				int id = 0;
				if (Info.Save<VendorInfo>("vendor", item, out id)) {
					i += 1;
				} else {
					errlist.Add(item);
				}
				progressBar1.Value = i;
				Application.DoEvents();
			}
			
			if (errlist.Count > 0) {
				File.WriteAllText("vendor.txt", JsonConvert.SerializeObject(errlist));
				MessageBox.Show("部分供应商失败记录在文件:vendor.txt");
			}
			
			label_msg.Text = "供应商导入完成";
		}
		
		/// <summary>
		/// storeno is the organisation code typed into t_orgcode. Reference tables are read once up
		/// front, and each goods code (category, dept, vendor, brand) is resolved to an id by exact
		/// match.
		/// </summary>
		void ImportGoods(string storeno)
		{
			//导入商品数据
			try {
				IList<GoodsInfo> list = DataTools.GetGoodsInfo(systype,storeno);
				IList<CatInfo> catlist = Info.GetModelList<CatInfo>("category", WhereStr.GetAllCon());
				IList<DeptInfo> deptlist = Info.GetModelList<DeptInfo>("dept", WhereStr.GetAllCon());
				IList<VendorInfo> vendorlist = Info.GetModelList<VendorInfo>("vendor", WhereStr.GetAllCon());
				IList<BrandInfo> brandlist = Info.GetModelList<BrandInfo>("brand", WhereStr.GetAllCon());
				// Categories, depts and vendors are required because unmatched goods fall back to
				// row 0 of each list. Brands are optional and have no fallback.
				if (catlist.Count == 0) {
					MessageBox.Show("请先导入类别！");
					return;
				}
				if (deptlist.Count == 0) {
					MessageBox.Show("请先增加课组！");
					return;
				}
				if (vendorlist.Count == 0) {
					MessageBox.Show("请先导入供应商！");
					return;
				}
				int count = list.Count;
				progressBar1.Maximum = count;
				// Resets the shared completion counter used for the bar and the rate message.
				k = 0;
				DateTime t1 = DateTime.Now ;
				label_msg.Text = "共"+count+"条记录";
				foreach (GoodsInfo item in list) {
					item.mdate = DateTime.Now;
					// A missing goods number is generated from the category code. Numbers longer
					// than 13 characters keep their first 13, so "123456789012345" becomes
					// "1234567890123".
					if (string.IsNullOrEmpty(item.goodsno)) {
						item.goodsno = Info.CreateNo("goods", item.catno);
					}
					if (item.goodsno.Length > 13) {
						item.goodsno = item.goodsno.Substring(0, 13);
					}
					item.shopid = mShop.shopid;
					
					//判断是否已经存在
					if (LocalServer.GetGoodsByBacode(item.goodsno) != null) {
						//已经存在
						k ++;
						progressBar1.Value =k;
						
						Application.DoEvents();
						continue;
					}
					
					if (!string.IsNullOrEmpty(item.catno)) {
						CatInfo cat = catlist.FirstOrDefault(p=>p.catno == item.catno);
						if (cat != null) {
							item.catid = cat.catid;
						}
					}
					// No category match leaves catid at 0, so the first category is used. Both id
					// and code are overwritten so the two stay consistent.
					if (item.catid == 0 ) {
						item.catid = catlist[0].catid;
						item.catno = catlist[0].catno;
					}
					if (!string.IsNullOrEmpty(item.deptno)) {
						DeptInfo cat = deptlist.FirstOrDefault(p=>p.deptno == item.deptno);
						if (cat != null) {
							item.deptid = cat.deptid;
						}
					}
					if (item.deptid == 0) {
						item.deptid = deptlist [0].deptid;
						item.deptno = deptlist [0].deptno;
					}
					
					if (!string.IsNullOrEmpty(item.vendorno)) {
						VendorInfo cat = vendorlist.FirstOrDefault(p=>p.vendorno == item.vendorno);
						if (cat != null) {
							item.vendorid = cat.vendorid;
							// salemode is copied only when the vendor code matches. Value 9 then
							// marks the goods as non-stock below.
							item.salemode = cat.salemode;
						}
					}
					if (item.vendorid == 0) {
						item.vendorid =vendorlist[0].vendorid;
						item.vendorno = vendorlist[0].vendorno;
					}
					
					if (!string.IsNullOrEmpty(item.brandno)) {
						BrandInfo cat = brandlist.FirstOrDefault(p=>p.brandno == item.brandno);
						if (cat != null) {
							item.brandid = cat.brandid;
						}
					}
					//寄售商品处理
					if (item.salemode == 9) {
						item.isstock = "0";//非库存商品
					}
					//		散装商品多个码
					if (item.isweight.ToInt() > 0 && string.IsNullOrEmpty(item.plu) && item.barcode.Length == 5) {
						item.plu = item.barcode;
					}
					var errno = 0;
					// When multi-threaded import is off, each item is saved inside this loop. When
					// it is on, the loop only fills in fields, and saving is left to
					// ParallelGoods.
					if (!checkBox_multi.Checked) {
						//判断在不在库
						GoodsInfo gm = LocalServer.GetGoodsByBacode(item.goodsno);
						if (gm != null) {
							//已经存在
							k ++;
							progressBar1.Value =k;
							
							Application.DoEvents();
							continue;
						}
						
						if (Info.SaveGoods(true , item, null, 0, out errno)) {
							k ++;
						} else {
							File.AppendAllText(goodsfile, JsonConvert.SerializeObject(item)+"\r\n");
						}
						TimeSpan ts = DateTime.Now - t1;
						progressBar1.Value = k;
						// Rate is completed count over elapsed seconds. Example: k = 500 after 20
						// s shows 25 per second.
						label_msg.Text = "耗时:"+ts.TotalSeconds.ToInt()+"秒,进度:"+k+"/"+list.Count +"每秒："+ (k/ts.TotalSeconds).ToInt()+"条";
						
						Application.DoEvents();
					}

				
				}

				
				// Receives the whole list, including items the loop skipped as already existing.
				if (checkBox_multi.Checked) {
					ParallelGoods(list);
				}
				
				
				
				
				if (File.Exists(goodsfile)) {
					MessageBox.Show("部分商品失败记录在文件:goods.txt");
					btn_goods.Visible = true;
				}
				
				
				label_msg.Text = "商品导入完成!";
			} catch(Exception e) {
				MessageBox.Show("导出商品错误:" + e.Message);
				Log.Error("importgoods", e.Message + e.StackTrace);
			}
			
		
		}
		/// <summary>
		/// Pumps the message loop so the label repaints while the UI thread is busy.
		/// </summary>
		void SetMsg(string msg)
		{
			label_msg.Text = msg;
			Application.DoEvents();
		}
		void BatchTask(IList<GoodsInfo> list)
		{

			//获取记录条数
			int count = list.Count;

			int batchSize = 1000;

			int takeCount = count / batchSize + 1;

			for (int i = 0; i < takeCount; i++)
			{
				var batch = list.Skip(i * batchSize).Take(batchSize).ToList();
			}


		}
		/// <summary>
		/// Incremented by the inline goods save path and by SaveGoods; ImportGoods resets it to 0.
		/// </summary>
		int k=0;    //已完成数量
		/// <summary>
		/// Parallel.ForEach blocks the caller until every item is processed, with up to one worker
		/// per processor and a new ItemProcessor per item. Progress uses a local counter, and UI
		/// updates are posted back with BeginInvoke because worker threads must not touch controls
		/// directly.
		/// </summary>
		void ParallelGoods(IList<GoodsInfo> list)
		{

			var cts = new CancellationTokenSource();

			try
			{
				int k=0;
				DateTime t1 = DateTime.Now;
				ParallelOptions options = new ParallelOptions()
				{
					MaxDegreeOfParallelism = Environment.ProcessorCount,  //线程个数，和环境有关。
					CancellationToken = cts.Token
				};
				
				Parallel.ForEach(list, options, (item, loopState) =>
				{
					ItemProcessor processor = new ItemProcessor();
					if(loopState.ShouldExitCurrentIteration)
						return;
					// Interlocked gives each item a distinct count from 1 to list.Count, and
					// Maximum was set to list.Count in ImportGoods, so the value stays in range.
					int done = Interlocked.Increment(ref k);
					processor.Process(item);
					
					TimeSpan ts = DateTime.Now - t1;
					//设置进度条
					this.BeginInvoke(new EventHandler(delegate
					                             {
					                             	progressBar1.Value = done;
					                             	SetMsg("耗时:"+ts.TotalSeconds.ToInt()+"秒,进度:"+done+"/"+list.Count +"每秒："+ (done/ts.TotalSeconds).ToInt()+"条");
					                             })); //隐式的 EventHandler委托

					if (options.CancellationToken.IsCancellationRequested)
					{
						
						loopState.Break();
					}
				});
				// the progress the workers queued is shown before the caller reports the import done
				Application.DoEvents();

			}
			catch (OperationCanceledException)
			{
				Log.Error("ParallelGoods", "Processing was cancelled.");
			}
			finally
			{
				cts.Dispose();
			}
		}

	
		void SaveGoods(object goodsdata)
		{
			try {
				GoodsInfo model = (GoodsInfo)goodsdata;
				var errno = 0;
				if (Info.SaveGoods(true , model, null, 0, out errno)) {
					k ++;
				} else {
					File.AppendAllText(goodsfile, JsonConvert.SerializeObject(model)+"\r\n");
				}
				threadCount --;
			} catch (Exception e) {
				threadCount --;
				Log.Error("SaveGoods thread", e.Message+e.StackTrace);
			}
		
			
		}
		int threadCount; //线程个数
		void SaveGoodsThread(object o)
		{
			GoodsInfo item = (GoodsInfo)o;
			//保存商品基础资料
			var errno = 0;
			Info.SaveGoods(true , item, null, 0, out errno);
		}
		/// <summary>
		/// Keeps source rows whose goods number resolves locally as quantity-1 barcodes, sorts them
		/// by gid, then saves each gid's barcodes in one SaveBarcodes call. Example: gid 7 with
		/// barcodes A and B plus gid 9 with C gives two calls.
		/// </summary>
		void ImportMultiBar()
		{
			label_msg.Text = "正在导入多条码...";
			Application.DoEvents();
			DataTable dt = DataTools.GetBars(systype);
			IList<BarcodeInfo> barlist = new List<BarcodeInfo>();
			int i = 0;
			progressBar1.Maximum = dt.Rows.Count;
			foreach (DataRow item in dt.Rows) {
				string goodsno = item["goodsno"].ToNullString();
				GoodsInfo ginfo = LocalServer.GetGoodsByBacode(goodsno);
				if (ginfo != null) {
					BarcodeInfo bar = new BarcodeInfo(){gid = ginfo.gid,barcode = item["barcode"].ToNullString(),shopid = mShop.shopid,mdate = DateTime.Now,qty = 1};
					barlist.Add(bar);
				}
				
			}
			barlist = barlist.OrderBy(p=>p.gid).ToList();
			
			IList<int> goodslist = new List<int>();
			i = 0;
			foreach (BarcodeInfo item in barlist) {
				i ++;
				// FirstOrDefault returns 0 when the gid is absent, so the check treats any gid of
				// 0 or less as not yet saved.
				if(goodslist.FirstOrDefault(p => p == item.gid) <= 0)
				{
					var list2 = barlist.Where(p => p.gid == item.gid).ToList();
					if (list2 != null && list2.Count > 0) {
						Info.SaveBarcodes(item.gid, list2);
						goodslist.Add(item.gid);
						// i counts barcodes rather than goods, so the bar jumps by the size of
						// each group.
						progressBar1.Value = i;
						Application.DoEvents();
					}
				}
					
			}

			
			label_msg.Text = "多条码导入完成！";
			
		}
		/// <summary>
		/// Each row becomes a new goods record cloned from its parent through a JSON round trip, so
		/// the parent object is not altered. The clone gets gid 0, a fresh number, the row's
		/// barcode, prices and unit, goodstype "1", non-stock, and subgid and subqty pointing at
		/// the parent.
		/// </summary>
		void ImportKMZYPack()
		{
			DataTable dt = DataTools.GetKMZYPackGoods();
			int i = 0;
			progressBar1.Maximum = dt.Rows.Count;
			foreach (DataRow item in dt.Rows) {
				GoodsInfo ginfo = LocalServer.GetGoodsByBacode(item["item_no"].ToNullString());
				// Rows whose parent is not found are neither saved nor counted, so the bar may end
				// below Maximum.
				if (ginfo != null) {
					GoodsInfo m = JsonConvert.DeserializeObject<GoodsInfo>(JsonConvert.SerializeObject(ginfo));
					m.gid = 0;
					m.goodsno = Info.CreateNo("goods", m.catno);
					m.barcode = item["item_subno"].ToNullString();
					m.retailprice = item["sale_price"].ToDecimal();
					m.memberprice = item["vip_price"].ToDecimal();
					m.lastprice = item["base_price"].ToDecimal();
					m.saleunit = item["unit_no"].ToNullString();
					m.packunit = m.saleunit;
					m.packratio = 1;
					m.goodstype = "1";
					m.isstock = "0";
					m.subgid = ginfo.gid;
					m.subqty = item["unit_factor"].ToDecimal();
					var errno = 0;
					IList<RGoodsDetailInfo> detail = new List<RGoodsDetailInfo>();
					if (Info.SaveGoods(true , m, detail, 0, out errno)) {
						label_msg.Text = m.barcode +"-" +errno;
					} else {
						label_msg.Text = ServerHttp.ErrMsg;
					}
					i++;
					progressBar1.Value = i;
					Application.DoEvents();
				}
			}
			label_msg.Text = "绑定完成！";
		}
		/// <summary>
		/// Builds one table of pack-to-component links and saves it in a single call. Pairs where
		/// either goods number is unknown locally are dropped.
		/// </summary>
		void ImportPack()
		{
			label_msg.Text = "正在做打包绑定...";
			if (systype == "KMZY") {
				ImportKMZYPack();
				return;
			}
			Application.DoEvents();
			IList<RGoodsDetailInfo> list = DataTools.GetPacks(systype);
			DataTable dt = new DataTable();
			dt.Columns.Add("gid");
			dt.Columns.Add("subgid");
			dt.Columns.Add("subqty");
			dt.Columns.Add("goodstype");
			
			foreach (RGoodsDetailInfo item in list) {
				
				GoodsInfo m = LocalServer.GetGoodsByBacode(item.rgoodsno);
				GoodsInfo m2 = LocalServer.GetGoodsByBacode(item.goodsno);
				if (m != null && m2 != null) {
					var row = dt.NewRow();
					// gid is the pack goods found by rgoodsno, and subgid is the component found
					// by goodsno, with the source quantity.
					row["gid"] = m.gid;
					row["subgid"] = m2.gid;
					row["subqty"] = item.qty;
					row["goodstype"] = "1";
					dt.Rows.Add(row);
				
				}
			}
			
			if (dt.Rows.Count > 0) {
				Info.SavePackGoods(dt);
			}
			
			label_msg.Text = "绑定完成！";
		}
		/// <summary>
		/// Reads the depts before the shop. ServerHttp's static shop, store and shopid are assigned
		/// before SetUrl is called. A default dept is offered only when none exist, because
		/// ImportGoods requires at least one.
		/// </summary>
		void Form1_Load(object sender, EventArgs e)
		{		
			MessageBox.Show("使用本工具前，请先开启云帆零售服务！");
			IList<DeptInfo> dlist = LocalServer.GetModelList<DeptInfo>("dept","");
			
			
			mShop = LocalServer.GetShop();
			mStore = LocalServer.GetStore();
			ServerHttp.shopid = mShop.shopid;
			ServerHttp.mShop = mShop;
			ServerHttp.mStore = mStore;
			ServerHttp.SetUrl();
			
			label_shop.Text = mShop.name;
			//增加一个默认课组
			if (dlist == null || dlist.Count == 0) {
				if (MessageBox.Show("是否插入默认课组？","提示",MessageBoxButtons.YesNo) == DialogResult.Yes) {
					DeptInfo info = new DeptInfo(){deptno = "1", name ="超市", mdate = DateTime.Now,shopid = mShop.shopid};
					int result = 0;
					Info.Save<DeptInfo>("dept", info, out result);
					// Success is judged by the id returned in result, not by Save's return value.
					if (result >0) {
						MessageBox.Show("默认课组增加成功！");
					} else {
						MessageBox.Show("默认课组增加,请先设置再使用本工具！");
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a SQL Server login from the four text boxes into the static DataTools.connStr and
		/// runs a one-row probe. button1 is enabled only when a DataSet comes back.
		/// </summary>
		void btn_test_Click(object sender, EventArgs e)
		{
    		DataTools.connStr = "Data Source="+ t_server.Text + ";Initial Catalog="+ t_dbname.Text + ";Integrated Security=False;User="+ t_logid.Text + ";Pwd="+ t_pwd.Text.Trim() + ";";
			string sql = "select top 1 * from sysobjects";
			DataSet ds = DataTools.GetData(sql);
			if (ds != null) {
				MessageBox.Show("测试连接成功！");
				button1.Enabled = true;
			}
		}
		
		/// <summary>
		/// Reads goods.txt from the working directory as one JSON array, retries each entry with
		/// mode 1, and writes those that still fail to goods2.txt.
		/// </summary>
		void button_list_Click(object sender, EventArgs e)
		{
			string gstr = File.ReadAllText("goods.txt");
			IList<GoodsInfo> list = JsonConvert.DeserializeObject<List<GoodsInfo>>(gstr);
			IList<GoodsInfo> list2 = new List<GoodsInfo>();
			int count = list.Count;
			int i = 0;
			progressBar1.Maximum = count;
			foreach (GoodsInfo item in list) {
				int errno = 0;
				if(!Info.SaveGoods(true,item,null,1,out errno)){
					list2.Add(item);
				}
				i ++;
				progressBar1.Value = i;
				label_msg.Text = i.ToString() +"/"+count.ToString() ;
				
				Application.DoEvents();
			}
			
			File.WriteAllText("goods2.txt", JsonConvert.SerializeObject(list2));
			label_msg.Text = "完成";
		}
		
		void button2_Click(object sender, EventArgs e)
		{
			new  Form_del().Show();
		}
		
		/// <summary>
		/// Retries goodsfile one JSON object per line, skipping goods numbers that already exist.
		/// Items that still fail are appended as comma-separated rows after a header line.
		/// </summary>
		void button3_Click(object sender, EventArgs e)
		{
			label_msg.Text = "正在导入goods.txt";
			IList<GoodsInfo> list2 = new List<GoodsInfo>();
			string [] arr = File.ReadAllLines(CurConfig.StartupPath+"\\goods.txt");
			progressBar1.Maximum = arr.Length;
			int i = 0;
			foreach (string item in arr) {
				GoodsInfo model = JsonConvert.DeserializeObject<GoodsInfo>(item);
				int errno = 0;
				i ++;
				if (!Info.Exists("goods",model.goodsno)) {
					if(!Info.SaveGoods(true,model,null,1,out errno)){
						list2.Add(model);
					}
					
					progressBar1.Value = i;
					// Pauses one second per attempted item, so 300 lines take at least five
					// minutes.
					Thread.Sleep(1000);
					Application.DoEvents();
				}
				
				
			}
			
			label_msg.Text = "goods.txt 导入完成！";
			
			if (list2.Count > 0) {
				string path = CurConfig.StartupPath +"\\商品.txt";
				string str ="代码,条码,名称,规格,单位,类别,供应商,课组,零售价,会员价,进价,散称\r\n";
				
				// The file is appended, so each run adds another header line before its rows.
				File.AppendAllText(path,str);
				foreach (GoodsInfo item in list2) {
					str = item.goodsno +"," +
							item.barcode +"," +
							item.name +"," +
							item.spec +"," +
							item.saleunit +"," +
							item.catno +"," +
							item.vendorno +"," +
							item.deptno +"," +
							item.retailprice +"," +
							item.memberprice +"," +
							item.lastprice +"," +
							item.isweight +"\r\n";
					File.AppendAllText(path,str);
				}
				
				MessageBox.Show("部分失败商品在"+path);
			}
			
		}
		
		/// <summary>
		/// Copies the remark column from source goods onto matching local goods and saves them with
		/// false as the first argument. The goods numbers of rows that throw are collected into the
		/// output file.
		/// </summary>
		void button4_Click(object sender, EventArgs e)
		{
			DataTable dt = DataTools.GetData("select * from goods where remark is not null order by goodsno").Tables[0];
			IList<string> list = new List<string>();
			foreach (DataRow item in dt.Rows) {
				try {
					GoodsInfo goodsInfo = Info.GetModelByNo<GoodsInfo>("goods", item["goodsno"].ToNullString());
					if (goodsInfo != null) {
						goodsInfo.remark = item["remark"].ToNullString();
					}
					int errno = 0;
					Info.SaveGoods(false, goodsInfo, null, 0, out errno);
				} catch (Exception) {
					list.Add(item["goodsno"].ToNullString());
				}
				
			}
			
			File.WriteAllText("d:\\g.txt", JsonConvert.SerializeObject(list));
		}
		
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton radioButton_km;
		private System.Windows.Forms.RadioButton radioButton_hisense;
		private System.Windows.Forms.RadioButton radioButton_siss;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox checkBox_cat;
		private System.Windows.Forms.CheckBox checkBox_vendor;
		private System.Windows.Forms.CheckBox checkBox_goods;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_shop;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_msg;
		private System.Windows.Forms.RadioButton radioButton_tigger;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox t_dbname;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox t_pwd;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox t_logid;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox t_server;
		private System.Windows.Forms.Button btn_test;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox t_orgcode;
		private System.Windows.Forms.CheckBox checkBox_pack;
		private System.Windows.Forms.CheckBox checkBox_multibar;
		private System.Windows.Forms.Button btn_delete;
		private System.Windows.Forms.Button btn_goods;
		private System.Windows.Forms.RadioButton radioButton_hn;
		private System.Windows.Forms.RadioButton radioButton_soto;
		private System.Windows.Forms.CheckBox checkBox_multi;
		private System.Windows.Forms.RadioButton radioButton_panda;
		private System.Windows.Forms.RadioButton radioButton_zbw;
		private System.Windows.Forms.RadioButton radioButton_fx;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// button1 starts disabled until a connection test succeeds. btn_delete opens Form_del
		/// through button2_Click, and btn_goods runs the goods.txt retry in button3_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButton_km = new System.Windows.Forms.RadioButton();
			this.radioButton_hisense = new System.Windows.Forms.RadioButton();
			this.radioButton_siss = new System.Windows.Forms.RadioButton();
			this.button1 = new System.Windows.Forms.Button();
			this.checkBox_cat = new System.Windows.Forms.CheckBox();
			this.checkBox_vendor = new System.Windows.Forms.CheckBox();
			this.checkBox_goods = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label_shop = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_msg = new System.Windows.Forms.Label();
			this.radioButton_tigger = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton_fx = new System.Windows.Forms.RadioButton();
			this.radioButton_zbw = new System.Windows.Forms.RadioButton();
			this.radioButton_panda = new System.Windows.Forms.RadioButton();
			this.radioButton_soto = new System.Windows.Forms.RadioButton();
			this.radioButton_hn = new System.Windows.Forms.RadioButton();
			this.btn_test = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.t_dbname = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.t_pwd = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.t_logid = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.t_server = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.t_orgcode = new System.Windows.Forms.TextBox();
			this.checkBox_pack = new System.Windows.Forms.CheckBox();
			this.checkBox_multibar = new System.Windows.Forms.CheckBox();
			this.btn_delete = new System.Windows.Forms.Button();
			this.btn_goods = new System.Windows.Forms.Button();
			this.checkBox_multi = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButton_km
			// 
			this.radioButton_km.AutoSize = true;
			this.radioButton_km.Location = new System.Drawing.Point(119, 36);
			this.radioButton_km.Name = "radioButton_km";
			this.radioButton_km.Size = new System.Drawing.Size(88, 19);
			this.radioButton_km.TabIndex = 0;
			this.radioButton_km.TabStop = true;
			this.radioButton_km.Text = "科脉智赢";
			this.radioButton_km.UseVisualStyleBackColor = true;
			// 
			// radioButton_hisense
			// 
			this.radioButton_hisense.AutoSize = true;
			this.radioButton_hisense.Location = new System.Drawing.Point(255, 36);
			this.radioButton_hisense.Name = "radioButton_hisense";
			this.radioButton_hisense.Size = new System.Drawing.Size(58, 19);
			this.radioButton_hisense.TabIndex = 1;
			this.radioButton_hisense.TabStop = true;
			this.radioButton_hisense.Text = "海信";
			this.radioButton_hisense.UseVisualStyleBackColor = true;
			// 
			// radioButton_siss
			// 
			this.radioButton_siss.AutoSize = true;
			this.radioButton_siss.Location = new System.Drawing.Point(359, 36);
			this.radioButton_siss.Name = "radioButton_siss";
			this.radioButton_siss.Size = new System.Drawing.Size(58, 19);
			this.radioButton_siss.TabIndex = 2;
			this.radioButton_siss.TabStop = true;
			this.radioButton_siss.Text = "思迅";
			this.radioButton_siss.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(456, 305);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(233, 50);
			this.button1.TabIndex = 3;
			this.button1.Text = "一键导出";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// checkBox_cat
			// 
			this.checkBox_cat.AutoSize = true;
			this.checkBox_cat.Location = new System.Drawing.Point(114, 322);
			this.checkBox_cat.Name = "checkBox_cat";
			this.checkBox_cat.Size = new System.Drawing.Size(59, 19);
			this.checkBox_cat.TabIndex = 4;
			this.checkBox_cat.Text = "类别";
			this.checkBox_cat.UseVisualStyleBackColor = true;
			// 
			// checkBox_vendor
			// 
			this.checkBox_vendor.AutoSize = true;
			this.checkBox_vendor.Location = new System.Drawing.Point(234, 322);
			this.checkBox_vendor.Name = "checkBox_vendor";
			this.checkBox_vendor.Size = new System.Drawing.Size(74, 19);
			this.checkBox_vendor.TabIndex = 5;
			this.checkBox_vendor.Text = "供应商";
			this.checkBox_vendor.UseVisualStyleBackColor = true;
			// 
			// checkBox_goods
			// 
			this.checkBox_goods.AutoSize = true;
			this.checkBox_goods.Location = new System.Drawing.Point(354, 322);
			this.checkBox_goods.Name = "checkBox_goods";
			this.checkBox_goods.Size = new System.Drawing.Size(59, 19);
			this.checkBox_goods.TabIndex = 6;
			this.checkBox_goods.Text = "商品";
			this.checkBox_goods.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(29, 283);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 15);
			this.label1.TabIndex = 8;
			this.label1.Text = "企业：";
			// 
			// label_shop
			// 
			this.label_shop.Location = new System.Drawing.Point(122, 276);
			this.label_shop.Name = "label_shop";
			this.label_shop.Size = new System.Drawing.Size(551, 28);
			this.label_shop.TabIndex = 9;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(32, 441);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(699, 60);
			this.progressBar1.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 15);
			this.label2.TabIndex = 11;
			this.label2.Text = "导出系统：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 324);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(82, 15);
			this.label3.TabIndex = 12;
			this.label3.Text = "导入数据：";
			// 
			// label_msg
			// 
			this.label_msg.BackColor = System.Drawing.Color.Transparent;
			this.label_msg.Location = new System.Drawing.Point(106, 504);
			this.label_msg.Name = "label_msg";
			this.label_msg.Size = new System.Drawing.Size(567, 32);
			this.label_msg.TabIndex = 13;
			this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radioButton_tigger
			// 
			this.radioButton_tigger.AutoSize = true;
			this.radioButton_tigger.Location = new System.Drawing.Point(486, 36);
			this.radioButton_tigger.Name = "radioButton_tigger";
			this.radioButton_tigger.Size = new System.Drawing.Size(58, 19);
			this.radioButton_tigger.TabIndex = 14;
			this.radioButton_tigger.TabStop = true;
			this.radioButton_tigger.Text = "泰格";
			this.radioButton_tigger.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton_fx);
			this.groupBox1.Controls.Add(this.radioButton_zbw);
			this.groupBox1.Controls.Add(this.radioButton_panda);
			this.groupBox1.Controls.Add(this.radioButton_soto);
			this.groupBox1.Controls.Add(this.radioButton_hn);
			this.groupBox1.Controls.Add(this.btn_test);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.radioButton_tigger);
			this.groupBox1.Controls.Add(this.t_dbname);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.t_pwd);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.t_logid);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.t_server);
			this.groupBox1.Controls.Add(this.radioButton_km);
			this.groupBox1.Controls.Add(this.radioButton_hisense);
			this.groupBox1.Controls.Add(this.radioButton_siss);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(576, 242);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "数据库连接设置";
			// 
			// radioButton_fx
			// 
			this.radioButton_fx.AutoSize = true;
			this.radioButton_fx.Location = new System.Drawing.Point(119, 106);
			this.radioButton_fx.Name = "radioButton_fx";
			this.radioButton_fx.Size = new System.Drawing.Size(58, 19);
			this.radioButton_fx.TabIndex = 27;
			this.radioButton_fx.TabStop = true;
			this.radioButton_fx.Text = "方象";
			this.radioButton_fx.UseVisualStyleBackColor = true;
			// 
			// radioButton_zbw
			// 
			this.radioButton_zbw.AutoSize = true;
			this.radioButton_zbw.Location = new System.Drawing.Point(486, 71);
			this.radioButton_zbw.Name = "radioButton_zbw";
			this.radioButton_zbw.Size = new System.Drawing.Size(73, 19);
			this.radioButton_zbw.TabIndex = 26;
			this.radioButton_zbw.TabStop = true;
			this.radioButton_zbw.Text = "智百威";
			this.radioButton_zbw.UseVisualStyleBackColor = true;
			// 
			// radioButton_panda
			// 
			this.radioButton_panda.AutoSize = true;
			this.radioButton_panda.Location = new System.Drawing.Point(359, 71);
			this.radioButton_panda.Name = "radioButton_panda";
			this.radioButton_panda.Size = new System.Drawing.Size(58, 19);
			this.radioButton_panda.TabIndex = 25;
			this.radioButton_panda.TabStop = true;
			this.radioButton_panda.Text = "熊猫";
			this.radioButton_panda.UseVisualStyleBackColor = true;
			// 
			// radioButton_soto
			// 
			this.radioButton_soto.AutoSize = true;
			this.radioButton_soto.Location = new System.Drawing.Point(255, 71);
			this.radioButton_soto.Name = "radioButton_soto";
			this.radioButton_soto.Size = new System.Drawing.Size(74, 19);
			this.radioButton_soto.TabIndex = 24;
			this.radioButton_soto.TabStop = true;
			this.radioButton_soto.Text = "硕天K8";
			this.radioButton_soto.UseVisualStyleBackColor = true;
			// 
			// radioButton_hn
			// 
			this.radioButton_hn.AutoSize = true;
			this.radioButton_hn.Location = new System.Drawing.Point(119, 71);
			this.radioButton_hn.Name = "radioButton_hn";
			this.radioButton_hn.Size = new System.Drawing.Size(74, 19);
			this.radioButton_hn.TabIndex = 23;
			this.radioButton_hn.TabStop = true;
			this.radioButton_hn.Text = "云帆V5";
			this.radioButton_hn.UseVisualStyleBackColor = true;
			// 
			// btn_test
			// 
			this.btn_test.Location = new System.Drawing.Point(401, 150);
			this.btn_test.Name = "btn_test";
			this.btn_test.Size = new System.Drawing.Size(143, 61);
			this.btn_test.TabIndex = 16;
			this.btn_test.Text = "连接测试";
			this.btn_test.UseVisualStyleBackColor = true;
			this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(214, 196);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 15);
			this.label4.TabIndex = 21;
			this.label4.Text = "数据库:";
			// 
			// t_dbname
			// 
			this.t_dbname.Location = new System.Drawing.Point(280, 193);
			this.t_dbname.Name = "t_dbname";
			this.t_dbname.Size = new System.Drawing.Size(100, 25);
			this.t_dbname.TabIndex = 22;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(26, 196);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 15);
			this.label6.TabIndex = 19;
			this.label6.Text = "密码:";
			// 
			// t_pwd
			// 
			this.t_pwd.Location = new System.Drawing.Point(92, 193);
			this.t_pwd.Name = "t_pwd";
			this.t_pwd.Size = new System.Drawing.Size(100, 25);
			this.t_pwd.TabIndex = 20;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(219, 153);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 15);
			this.label7.TabIndex = 17;
			this.label7.Text = "用户:";
			// 
			// t_logid
			// 
			this.t_logid.Location = new System.Drawing.Point(280, 150);
			this.t_logid.Name = "t_logid";
			this.t_logid.Size = new System.Drawing.Size(100, 25);
			this.t_logid.TabIndex = 18;
			this.t_logid.Text = "sa";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(26, 153);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 15);
			this.label8.TabIndex = 15;
			this.label8.Text = "服务器:";
			// 
			// t_server
			// 
			this.t_server.Location = new System.Drawing.Point(92, 150);
			this.t_server.Name = "t_server";
			this.t_server.Size = new System.Drawing.Size(100, 25);
			this.t_server.TabIndex = 16;
			this.t_server.Text = "127.0.0.1";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(619, 50);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(105, 15);
			this.label5.TabIndex = 21;
			this.label5.Text = "海信组织代码:";
			// 
			// t_orgcode
			// 
			this.t_orgcode.Location = new System.Drawing.Point(730, 42);
			this.t_orgcode.Name = "t_orgcode";
			this.t_orgcode.Size = new System.Drawing.Size(100, 25);
			this.t_orgcode.TabIndex = 22;
			this.t_orgcode.Text = "001";
			// 
			// checkBox_pack
			// 
			this.checkBox_pack.AutoSize = true;
			this.checkBox_pack.Location = new System.Drawing.Point(114, 377);
			this.checkBox_pack.Name = "checkBox_pack";
			this.checkBox_pack.Size = new System.Drawing.Size(89, 19);
			this.checkBox_pack.TabIndex = 24;
			this.checkBox_pack.Text = "打包商品";
			this.checkBox_pack.UseVisualStyleBackColor = true;
			// 
			// checkBox_multibar
			// 
			this.checkBox_multibar.AutoSize = true;
			this.checkBox_multibar.Location = new System.Drawing.Point(234, 377);
			this.checkBox_multibar.Name = "checkBox_multibar";
			this.checkBox_multibar.Size = new System.Drawing.Size(74, 19);
			this.checkBox_multibar.TabIndex = 25;
			this.checkBox_multibar.Text = "多条码";
			this.checkBox_multibar.UseVisualStyleBackColor = true;
			// 
			// btn_delete
			// 
			this.btn_delete.Location = new System.Drawing.Point(706, 86);
			this.btn_delete.Name = "btn_delete";
			this.btn_delete.Size = new System.Drawing.Size(140, 51);
			this.btn_delete.TabIndex = 23;
			this.btn_delete.Text = "数据处理";
			this.btn_delete.UseVisualStyleBackColor = true;
			this.btn_delete.Click += new System.EventHandler(this.button2_Click);
			// 
			// btn_goods
			// 
			this.btn_goods.Location = new System.Drawing.Point(695, 305);
			this.btn_goods.Name = "btn_goods";
			this.btn_goods.Size = new System.Drawing.Size(151, 50);
			this.btn_goods.TabIndex = 26;
			this.btn_goods.Text = "goods.txt";
			this.btn_goods.UseVisualStyleBackColor = true;
			this.btn_goods.Click += new System.EventHandler(this.button3_Click);
			// 
			// checkBox_multi
			// 
			this.checkBox_multi.AutoSize = true;
			this.checkBox_multi.Location = new System.Drawing.Point(472, 275);
			this.checkBox_multi.Name = "checkBox_multi";
			this.checkBox_multi.Size = new System.Drawing.Size(134, 19);
			this.checkBox_multi.TabIndex = 27;
			this.checkBox_multi.Text = "启用多线程导入";
			this.checkBox_multi.UseVisualStyleBackColor = true;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(925, 593);
			this.Controls.Add(this.checkBox_multi);
			this.Controls.Add(this.btn_goods);
			this.Controls.Add(this.checkBox_multibar);
			this.Controls.Add(this.checkBox_pack);
			this.Controls.Add(this.btn_delete);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.t_orgcode);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label_msg);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label_shop);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkBox_goods);
			this.Controls.Add(this.checkBox_vendor);
			this.Controls.Add(this.checkBox_cat);
			this.Controls.Add(this.button1);
			this.Name = "Form1";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数据工具8.2";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
