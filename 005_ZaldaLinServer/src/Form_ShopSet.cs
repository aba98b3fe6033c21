/*
 * Lets the user pick which company and branch this server belongs to. On load it shows the shopno
 * and storeno currently in the config. On OK it checks both numbers against headquarters, company
 * first, and writes them to the config only when both are found. It then updates the in-memory
 * store objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenveRex.Entities;
using FenveRex.Core;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 企业设置：输入企业号、分店号，到总部查到后写入配置文件(shopno、storeno)
    /// </summary>
    public class Form_ShopSet : Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox t_shopno;
        private TextBox t_storeno;
        private Button btn_ok;
        private Button btn_cancel;

        public Form_ShopSet()
        {
            InitializeComponent();
        }

        private void Form_ShopSet_Load(object sender, EventArgs e)
        {
            t_shopno.Text = CurConfig.GetAppSettingValue("shopno");
            t_storeno.Text = CurConfig.GetAppSettingValue("storeno");
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string shopno = t_shopno.Text.Trim();
            string storeno = t_storeno.Text.Trim();
            // Blank input is not rejected here; a blank or unknown number simply fails this
            // lookup.
            ShopInfo shop = Info.GetShop(shopno);
            if (shop == null)
            {
                MessageBox.Show("企业号" + shopno + "不存在！");
                return;
            }
            //按该企业查分店
            ServerHttp.mShop = shop;
            // ServerHttp.mShop is set before the store lookup and stays set even if the branch
            // then turns out not to exist.
            StoreInfo store = Info.GetModelByNo<StoreInfo>("stores", storeno);
            if (store == null)
            {
                MessageBox.Show("分店号" + storeno + "不存在！");
                return;
            }
            // Nothing is written to the config until both the company and the branch have been
            // found.
            ConfigHelper.UpdateConfig("shopno", shopno);
            ConfigHelper.UpdateConfig("storeno", storeno);
            GlobalVar.mStore = store;
            ServerHttp.mStore = store;
            // OK tells the caller that the settings changed. Cancel and Esc close the form without
            // setting it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.t_shopno = new TextBox();
            this.t_storeno = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 35);
            this.label1.Name = "label1";
            this.label1.Text = "企业号:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 80);
            this.label2.Name = "label2";
            this.label2.Text = "分店号:";
            // 
            // t_shopno
            // 
            this.t_shopno.Location = new Point(120, 31);
            this.t_shopno.Name = "t_shopno";
            this.t_shopno.Size = new Size(180, 25);
            this.t_shopno.TabIndex = 0;
            // 
            // t_storeno
            // 
            this.t_storeno.Location = new Point(120, 76);
            this.t_storeno.Name = "t_storeno";
            this.t_storeno.Size = new Size(180, 25);
            this.t_storeno.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(80, 130);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(97, 35);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(200, 130);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(97, 35);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // Form_ShopSet
            // 
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(370, 190);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_shopno);
            this.Controls.Add(this.t_storeno);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ShopSet";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "企业设置";
            this.Load += new EventHandler(this.Form_ShopSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
