/*
 * Saves an item via Info.SaveGoods only when no goods match its goodsno, and appends it as one
 * JSON line to goods.txt if saving returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZaldaLin.DataAccess;
using FenveRex.Core;
using FenveRex.Entities;
using Newtonsoft.Json;

public class ItemProcessor
{
	public void Process(GoodsInfo item)
	{
			string text = CurConfig.StartupPath + "\\goods.txt";
			GoodsInfo goodsInfo = LocalServer.GetGoodsByBacode(item.goodsno);
			if (goodsInfo == null)
			{
				try
				{
					int num = 0;
					if (!Info.SaveGoods(true, item, (IList<RGoodsDetailInfo>)null, 0, out num))
					{
						File.AppendAllText(text, JsonConvert.SerializeObject(item) + "\r\n");
					}
				}
				catch (Exception ex)
				{
					// Save and file-write errors are logged here and not rethrown.
					Log.Error("SaveGoods Process", ex.Message + ex.StackTrace);
				}
			}
	}
}
