using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenveRex.Entities;
using FenveRex.Core;
using Newtonsoft.Json;
using FenveRex.SQLiteDao;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Server
{
    public class Form_AppPosSet : Form
    {
        private IContainer components = null;
        private TextBox txb_bot3;
        private TextBox txb_bot2;
        private TextBox txb_bot1;
        private TextBox txb_subtitle;
        private TextBox txb_title;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label4;
        private Label label3;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ComboBox comboBox_paperWidth;
        private Label label10;
        private Button btn_ok;
        private Button btn_cancel;
        private ComboBox comboBox_seps;
        private Label label1;
        private CheckBox checkBox1;
        private Label label2;
        private TextBox t_authno;
        private CheckBox checkBox_isprint;
        private ComboBox comboBox_round;
        private Label label5;
        private CheckBox checkBox_roundOnlyRmb;
        private CheckBox checkBox_isweight;

        /// <summary>
        /// Load reads this file and the OK button overwrites it. The path is built from the startup
        /// folder, so the "set" folder must already exist there.
        /// </summary>
        string filename = CurConfig.StartupPath + @"\set\appcfg.txt";
        AppCfgInfo appCfgInfo = new AppCfgInfo();
        public Form_AppPosSet()
        {
            InitializeComponent();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Load replaces this field with whatever the file deserializes to, which can be null.
            // Without this check, saving after such a load would fail on the next line.
            if (appCfgInfo == null)
            {
                appCfgInfo = new AppCfgInfo();
            }
            // These combo boxes are editable, so the text may be typed in rather than picked from
            // the list.
            appCfgInfo.paperwidth = comboBox_paperWidth.Text.ToInt();
            appCfgInfo.seps = comboBox_seps.Text.ToInt();
            appCfgInfo.title = txb_title.Text;
            appCfgInfo.subtitle = txb_subtitle.Text;
            appCfgInfo.bot1 = txb_bot1.Text;
            appCfgInfo.bot2 = txb_bot2.Text;
            appCfgInfo.bot3 = txb_bot3.Text;
            appCfgInfo.authno = t_authno.Text;
            // These two flags are stored as the strings "1" and "0", but roundOnlyRmb and
            // isWeightBar are stored as booleans. Load reads each one back in the same form.
            appCfgInfo.isneedauth = checkBox1.Checked ? "1" : "0";
            appCfgInfo.isprint = checkBox_isprint.Checked ? "1" : "0";
            // This stores the list position, not the text, so reordering the items changes what
            // saved values mean. It is -1 when nothing is selected.
            appCfgInfo.round = comboBox_round.SelectedIndex;
            appCfgInfo.roundOnlyRmb = checkBox_roundOnlyRmb.Checked;
            appCfgInfo.isWeightBar = checkBox_isweight.Checked;
            string str = JsonConvert.SerializeObject(appCfgInfo);
            // The local file is written before the upload, so if the steps below throw, the local
            // copy is already saved.
            System.IO.File.WriteAllText(filename, str);
            BlsApi.UpdateDownTime("hnerp_systemset");
            // The key carries the store id, e.g. store 12 gives "selfposset-12".
            Sys.UpdateSet(string.Format("selfposset-{0}", GlobalVar.mStore.storeid), JsonConvert.SerializeObject(appCfgInfo));//上传服务器 
            MessageBox.Show("保存成功！");
            this.Close();
        }

        private void Form_AppPosSet_Load(object sender, EventArgs e)
        {

            if (System.IO.File.Exists(filename))
            {
                string s = System.IO.File.ReadAllText(filename);
                appCfgInfo = JsonConvert.DeserializeObject<AppCfgInfo>(s);
                if (appCfgInfo != null)
                {
                    txb_bot1.Text = appCfgInfo.bot1;
                    txb_title.Text = appCfgInfo.title;
                    txb_subtitle.Text = appCfgInfo.subtitle;
                    txb_bot2.Text = appCfgInfo.bot2;
                    txb_bot3.Text = appCfgInfo.bot3;
                    comboBox_seps.Text = appCfgInfo.seps.ToString();
                    comboBox_paperWidth.Text = appCfgInfo.paperwidth.ToString();
                    checkBox1.Checked = appCfgInfo.isneedauth == "1";
                    // Setting an index outside -1..4 throws here.
                    this.comboBox_round.SelectedIndex = appCfgInfo.round;
                    t_authno.Text = appCfgInfo.authno;
                    checkBox_roundOnlyRmb.Checked = appCfgInfo.roundOnlyRmb;
                    checkBox_isprint.Checked = appCfgInfo.isprint == "1";
                    checkBox_isweight.Checked = appCfgInfo.isWeightBar;
                }
            }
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
            this.txb_bot3 = new TextBox();
            this.txb_bot2 = new TextBox();
            this.txb_bot1 = new TextBox();
            this.txb_subtitle = new TextBox();
            this.txb_title = new TextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.comboBox_paperWidth = new ComboBox();
            this.label10 = new Label();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.comboBox_seps = new ComboBox();
            this.label1 = new Label();
            this.checkBox1 = new CheckBox();
            this.label2 = new Label();
            this.t_authno = new TextBox();
            this.checkBox_isprint = new CheckBox();
            this.comboBox_round = new ComboBox();
            this.label5 = new Label();
            this.checkBox_roundOnlyRmb = new CheckBox();
            this.checkBox_isweight = new CheckBox();
            this.SuspendLayout();
            // 
            // txb_bot3
            // 
            this.txb_bot3.Location = new Point(176, 377);
            this.txb_bot3.Margin = new Padding(3, 4, 3, 4);
            this.txb_bot3.Multiline = true;
            this.txb_bot3.Name = "txb_bot3";
            this.txb_bot3.Size = new Size(286, 46);
            this.txb_bot3.TabIndex = 44;
            // 
            // txb_bot2
            // 
            this.txb_bot2.Location = new Point(176, 338);
            this.txb_bot2.Margin = new Padding(3, 4, 3, 4);
            this.txb_bot2.Name = "txb_bot2";
            this.txb_bot2.Size = new Size(286, 25);
            this.txb_bot2.TabIndex = 42;
            // 
            // txb_bot1
            // 
            this.txb_bot1.Location = new Point(176, 302);
            this.txb_bot1.Margin = new Padding(3, 4, 3, 4);
            this.txb_bot1.Name = "txb_bot1";
            this.txb_bot1.Size = new Size(286, 25);
            this.txb_bot1.TabIndex = 40;
            // 
            // txb_subtitle
            // 
            this.txb_subtitle.Location = new Point(176, 219);
            this.txb_subtitle.Margin = new Padding(3, 4, 3, 4);
            this.txb_subtitle.Name = "txb_subtitle";
            this.txb_subtitle.Size = new Size(286, 25);
            this.txb_subtitle.TabIndex = 36;
            // 
            // txb_title
            // 
            this.txb_title.Location = new Point(176, 184);
            this.txb_title.Margin = new Padding(3, 4, 3, 4);
            this.txb_title.Name = "txb_title";
            this.txb_title.Size = new Size(286, 25);
            this.txb_title.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(59, 382);
            this.label8.Name = "label8";
            this.label8.Size = new Size(60, 15);
            this.label8.TabIndex = 46;
            this.label8.Text = "结尾3：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(59, 340);
            this.label7.Name = "label7";
            this.label7.Size = new Size(60, 15);
            this.label7.TabIndex = 45;
            this.label7.Text = "结尾2：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(59, 307);
            this.label6.Name = "label6";
            this.label6.Size = new Size(60, 15);
            this.label6.TabIndex = 43;
            this.label6.Text = "结尾1：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(59, 219);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 15);
            this.label4.TabIndex = 39;
            this.label4.Text = "副标题：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(59, 184);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 15);
            this.label3.TabIndex = 37;
            this.label3.Text = "标题：";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new Point(12, 139);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(507, 142);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标题";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new Point(14, 285);
            this.groupBox2.Margin = new Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 4, 3, 4);
            this.groupBox2.Size = new Size(505, 160);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "结尾";
            // 
            // comboBox_paperWidth
            // 
            this.comboBox_paperWidth.FormattingEnabled = true;
            this.comboBox_paperWidth.Items.AddRange(new object[] {
            "58",
            "80",
            "78"});
            this.comboBox_paperWidth.Location = new Point(151, 63);
            this.comboBox_paperWidth.Margin = new Padding(3, 4, 3, 4);
            this.comboBox_paperWidth.Name = "comboBox_paperWidth";
            this.comboBox_paperWidth.Size = new Size(140, 23);
            this.comboBox_paperWidth.TabIndex = 49;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(63, 66);
            this.label10.Name = "label10";
            this.label10.Size = new Size(82, 15);
            this.label10.TabIndex = 50;
            this.label10.Text = "小票宽度：";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(130, 571);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(101, 35);
            this.btn_ok.TabIndex = 51;
            this.btn_ok.Text = "确认";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(274, 571);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(103, 35);
            this.btn_cancel.TabIndex = 52;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // comboBox_seps
            // 
            this.comboBox_seps.FormattingEnabled = true;
            this.comboBox_seps.Items.AddRange(new object[] {
            "58",
            "80",
            "78"});
            this.comboBox_seps.Location = new Point(417, 63);
            this.comboBox_seps.Margin = new Padding(3, 4, 3, 4);
            this.comboBox_seps.Name = "comboBox_seps";
            this.comboBox_seps.Size = new Size(99, 23);
            this.comboBox_seps.TabIndex = 53;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(313, 66);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 15);
            this.label1.TabIndex = 54;
            this.label1.Text = "小票间距：";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(42, 475);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(149, 19);
            this.checkBox1.TabIndex = 55;
            this.checkBox1.Text = "删除商品需要授权";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(224, 475);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 15);
            this.label2.TabIndex = 56;
            this.label2.Text = "授权码：";
            // 
            // t_authno
            // 
            this.t_authno.Location = new Point(297, 469);
            this.t_authno.Margin = new Padding(3, 4, 3, 4);
            this.t_authno.Name = "t_authno";
            this.t_authno.Size = new Size(165, 25);
            this.t_authno.TabIndex = 57;
            // 
            // checkBox_isprint
            // 
            this.checkBox_isprint.AutoSize = true;
            this.checkBox_isprint.Location = new Point(66, 22);
            this.checkBox_isprint.Name = "checkBox_isprint";
            this.checkBox_isprint.Size = new Size(89, 19);
            this.checkBox_isprint.TabIndex = 58;
            this.checkBox_isprint.Text = "打印小票";
            this.checkBox_isprint.UseVisualStyleBackColor = true;
            // 
            // comboBox_round
            // 
            this.comboBox_round.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_round.FormattingEnabled = true;
            this.comboBox_round.Items.AddRange(new object[] {
            "0.四舍五入到元",
            "1.四舍五入到角",
            "2.四舍五入到分",
            "3.舍分",
            "4.舍角"});
            this.comboBox_round.Location = new Point(151, 107);
            this.comboBox_round.Margin = new Padding(3, 4, 3, 4);
            this.comboBox_round.Name = "comboBox_round";
            this.comboBox_round.Size = new Size(140, 23);
            this.comboBox_round.TabIndex = 59;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(63, 111);
            this.label5.Name = "label5";
            this.label5.Size = new Size(82, 15);
            this.label5.TabIndex = 60;
            this.label5.Text = "四舍五入：";
            // 
            // checkBox_roundOnlyRmb
            // 
            this.checkBox_roundOnlyRmb.AutoSize = true;
            this.checkBox_roundOnlyRmb.Location = new Point(316, 113);
            this.checkBox_roundOnlyRmb.Name = "checkBox_roundOnlyRmb";
            this.checkBox_roundOnlyRmb.Size = new Size(89, 19);
            this.checkBox_roundOnlyRmb.TabIndex = 61;
            this.checkBox_roundOnlyRmb.Text = "仅限现金";
            this.checkBox_roundOnlyRmb.UseVisualStyleBackColor = true;
            // 
            // checkBox_isweight
            // 
            this.checkBox_isweight.AutoSize = true;
            this.checkBox_isweight.Location = new Point(42, 510);
            this.checkBox_isweight.Name = "checkBox_isweight";
            this.checkBox_isweight.Size = new Size(165, 19);
            this.checkBox_isweight.TabIndex = 62;
            this.checkBox_isweight.Text = "散称13位码是重量码";
            this.checkBox_isweight.UseVisualStyleBackColor = true;
            // 
            // Form_AppPosSet
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(577, 639);
            this.Controls.Add(this.checkBox_isweight);
            this.Controls.Add(this.checkBox_roundOnlyRmb);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_round);
            this.Controls.Add(this.checkBox_isprint);
            this.Controls.Add(this.t_authno);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.comboBox_seps);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.comboBox_paperWidth);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txb_bot3);
            this.Controls.Add(this.txb_bot2);
            this.Controls.Add(this.txb_bot1);
            this.Controls.Add(this.txb_subtitle);
            this.Controls.Add(this.txb_title);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_AppPosSet";
            this.Text = "自助机设置";
            this.Load += new EventHandler(this.Form_AppPosSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
