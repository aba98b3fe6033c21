/*
 * Checks that the code or number was typed and asks for confirmation before deleting. It then
 * calls Sys.DeleteData or Sys.UpdateImportDate and shows the outcome in label_msg, or
 * ServerHttp.ErrMsg on failure.
 */
using System;
using System.Windows.Forms;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Tools
{
	/// <summary>
	/// 数据处理：按商品代码删除总部数据，修改进货单日期
	/// </summary>
	public partial class Form_del : Form
	{
		//与comboBox_deltype的项目一一对应
		string[] deltypes = { "goods", "barcodes", "pack" };
		
		public Form_del()
		{
			InitializeComponent();
			// Ensures SelectedIndex is never -1 when btn_del_Click indexes deltypes; the user
			// cannot clear a DropDownList.
			comboBox_deltype.SelectedIndex = 0;
		}
		
		void btn_del_Click(object sender, EventArgs e)
		{
			string goodsno = t_goodsno.Text.Trim();
			if (goodsno == "") {
				MessageBox.Show("请输入商品代码！");
				return;
			}
			if (MessageBox.Show("确定删除" + goodsno + "的" + comboBox_deltype.Text + "数据？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes) {
				return;
			}
			if (Sys.DeleteData(deltypes[comboBox_deltype.SelectedIndex], goodsno)) {
				label_msg.Text = goodsno + "删除完成！";
			} else {
				label_msg.Text = "删除失败：" + ServerHttp.ErrMsg;
			}
		}
		
		void btn_date_Click(object sender, EventArgs e)
		{
			string importno = t_importno.Text.Trim();
			if (importno == "") {
				MessageBox.Show("请输入进货单号！");
				return;
			}
			// Only the picked date is sent, as yyyy-MM-dd, and without a confirmation prompt.
			if (Sys.UpdateImportDate(importno, dtp_date.Value.ToString("yyyy-MM-dd"))) {
				label_msg.Text = importno + "日期修改完成！";
			} else {
				label_msg.Text = "修改失败：" + ServerHttp.ErrMsg;
			}
		}
	}
}
