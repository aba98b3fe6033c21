/*
 * Settings form for the pypos cash register. On load it reads two JSON files under set\: the
 * payment-mode mapping, which is bound to the grid, and the list of hidden shortcut names. The
 * checklist is filled from the default function names, the mapped payment names and the saved
 * hidden names. On OK it writes both files back, hands the mapping to BlsApi for sales upload and
 * marks two download tables as changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities.pypos;
using Newtonsoft.Json;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 胖柚收款机设置：set\pypaymode.txt（付款方式对照，of_down_payway、of_down_shortkey 与销售上传读取），
    /// set\pypayset.txt（不显示的快捷键名称，of_down_shortkey、of_down_parm 读取）
    /// </summary>
    public partial class Form_pypos : Form
    {
        string paymodefile = CurConfig.StartupPath + "\\set\\pypaymode.txt";
        string paysetfile = CurConfig.StartupPath + "\\set\\pypayset.txt";
        //系统默认快捷键，同 of_down_shortkey
        string[] funnames = new string[] { "现金", "储值付款", "购物券", "银行卡", "抖音券", "电子券" };
        /// <summary>
        /// Bound directly as the grid's data source, so grid edits change these same objects and OK
        /// serializes this list.
        /// </summary>
        List<pyPaymodeInfo> listPaymode = new List<pyPaymodeInfo>();

        public Form_pypos()
        {
            InitializeComponent();
        }

        private void Form_pypos_Load(object sender, EventArgs e)
        {
            if (File.Exists(paymodefile))
            {
                // A file containing just "null" deserializes to null; the fallback keeps a list to
                // bind.
                listPaymode = JsonConvert.DeserializeObject<List<pyPaymodeInfo>>(File.ReadAllText(paymodefile)) ?? new List<pyPaymodeInfo>();
            }
            List<string> listset = new List<string>();
            if (File.Exists(paysetfile))
            {
                listset = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(paysetfile)) ?? new List<string>();
            }
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = listPaymode;
            checkedListBox_key.Items.Clear();
            // Distinct keeps the first occurrence, so a name that is both a default and a mapped
            // or saved name appears once, in default order. Saved names found in neither other
            // list still appear, checked.
            foreach (string name in funnames.Concat(listPaymode.Select(p => p.payname)).Concat(listset).Distinct())
            {
                // Checked means the name is in the hidden list read from pypayset.txt.
                checkedListBox_key.Items.Add(name, listset.Contains(name));
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit so its value reaches listPaymode before it is
            // serialized.
            dataGridView1.EndEdit();
            File.WriteAllText(paymodefile, JsonConvert.SerializeObject(listPaymode));
            // Only the checked names are saved; they form the hidden list.
            File.WriteAllText(paysetfile, JsonConvert.SerializeObject(checkedListBox_key.CheckedItems.Cast<string>().ToList()));
            //销售上传按此对照付款方式
            BlsApi.listpy_paymode = listPaymode;
            //通知收款机重新下载付款方式和快捷键
            BlsApi.UpdateDownTime("hnerp_retailpaymode");
            BlsApi.UpdateDownTime("tm_pos_fun");
            MessageBox.Show("保存成功！");
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
