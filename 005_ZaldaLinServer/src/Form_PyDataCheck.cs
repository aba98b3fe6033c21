using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldaLin.DataAccess;
using FenveRex.Entities.pypos;
using Newtonsoft.Json;
using System.IO;
using FenveRex.Core;

namespace ZaldaLin.Server
{
    public class Form_PyDataCheck : Form
    {
        private IContainer components = null;
        private Label label1;
        private TextBox t_loss;
        private Button btn_check;
        private Button btn_exit;
        private TextBox t_file;
        private Button btn_open;
        private Panel panel1;
        private TextBox t_question;
        private Panel panel2;
        private Label label3;
        private Label label2;
        private Button btn_ps;

        public Form_PyDataCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each file line must be one JSON sale. Converted sales are saved only if not already
        /// found, and their numbers are listed on the left. Sales that cannot be converted are
        /// listed on the right. An exception stops the run, but earlier saves stay.
        /// </summary>
        private void btn_check_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(t_file.Text))
                {
                    MessageBox.Show("请先选择文件");
                    return;
                }
                var strs = File.ReadAllLines(t_file.Text);
                // The early return above comes before this, and every other path re-enables the
                // button after the catch.
                this.btn_exit.Enabled = false;
                foreach (var item in strs)
                {
                    var pydata = JsonConvert.DeserializeObject<pyRetailData>(item);
                    // The sale number comes from the first item, so listp needs at least one
                    // entry.
                    string idnum = pydata.listp[0].idnum;
                    var data = BlsTasks.PyToRetail(pydata);
                    if (data == null)
                    {
                        t_question.Text += pydata.listp[0].idnum + "\r\n";
                        continue;
                    }
                    var paylist = data["paydata"] as IList<FenveRex.Entities.RPayInfo>;
                    // The existence check uses the sale number plus the first payment's payid. A
                    // result of zero or less means the sale is not stored.
                    var isExit_num = RetailAccess.RetailNoCheck(idnum,paylist[0].payid);
                    if (isExit_num <= 0)
                    {
                        RetailAccess.SaveRetail(data);
                        t_loss.Text += idnum + "\r\n";
                        // This repaints the list during a long run, and it also runs any other
                        // queued UI events mid-loop.
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("pycheck", ex.Message + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
            this.btn_exit.Enabled = true;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_open_Click(object sender, EventArgs e)
        {
            OpenFileDialog m = new OpenFileDialog();
            m.Multiselect = false;
            if (m.ShowDialog() == DialogResult.OK)
            {
                t_file.Text = m.FileName;
            }
        }

        /// <summary>
        /// Each converted sale is written to a file named after its first payment's retailno, so a
        /// repeated retailno overwrites the earlier file. When mBelneDorInfo is null, the loop only
        /// converts the sales and counts them.
        /// </summary>
        private void btn_ps_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(t_file.Text))
                {
                    MessageBox.Show("请先选择文件");
                    return;
                }
                var strs = File.ReadAllLines(t_file.Text);
                this.btn_exit.Enabled = false;
                int i = 0;
                foreach (var item in strs)
                {
                    i++;
                    var pydata = JsonConvert.DeserializeObject<pyRetailData>(item);
                    var data = BlsTasks.PyToRetail(pydata);
                    if (data == null)
                    {
                        t_question.Text += pydata.listp[0].idnum + "\r\n";
                        continue;
                    }
                    if (GlobalVar.mBelneDorInfo != null)
                    {
                        var paylist = data["paydata"] as IList<FenveRex.Entities.RPayInfo>;
                        var file = CurConfig.StartupPath + "\\belnedor\\" + paylist[0].retailno+".txt";
                        System.IO.File.WriteAllText(file, JsonConvert.SerializeObject(data));
                    }
                    Application.DoEvents();
                    this.t_loss.Text = i + "/" + strs.Length;
                }
                t_loss.Text += "\r\n重传完成！";
            }
            catch (Exception ex)
            {
                Log.Error("pycheck", ex.Message + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
            this.btn_exit.Enabled = true;
        }

        private void Form_PyDataCheck_Load(object sender, EventArgs e)
        {
            // The resend button starts hidden and is shown only if mBelneDorInfo is set when the
            // form loads.
            if (GlobalVar.mBelneDorInfo != null)
            {
                btn_ps.Visible = true;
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
            this.label1 = new Label();
            this.t_loss = new TextBox();
            this.btn_check = new Button();
            this.btn_exit = new Button();
            this.t_file = new TextBox();
            this.btn_open = new Button();
            this.panel1 = new Panel();
            this.btn_ps = new Button();
            this.t_question = new TextBox();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件:";
            // 
            // t_loss
            // 
            this.t_loss.Dock = DockStyle.Left;
            this.t_loss.Location = new Point(0, 110);
            this.t_loss.Multiline = true;
            this.t_loss.Name = "t_loss";
            this.t_loss.Size = new Size(418, 358);
            this.t_loss.TabIndex = 2;
            // 
            // btn_check
            // 
            this.btn_check.Location = new Point(603, 19);
            this.btn_check.Name = "btn_check";
            this.btn_check.Size = new Size(97, 35);
            this.btn_check.TabIndex = 3;
            this.btn_check.Text = "开始校对";
            this.btn_check.UseVisualStyleBackColor = true;
            this.btn_check.Click += new EventHandler(this.btn_check_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new Point(716, 19);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(97, 35);
            this.btn_exit.TabIndex = 4;
            this.btn_exit.Text = "退出";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // t_file
            // 
            this.t_file.Location = new Point(62, 26);
            this.t_file.Name = "t_file";
            this.t_file.Size = new Size(239, 25);
            this.t_file.TabIndex = 5;
            // 
            // btn_open
            // 
            this.btn_open.Font = new Font("宋体", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_open.Location = new Point(307, 21);
            this.btn_open.Name = "btn_open";
            this.btn_open.Size = new Size(50, 35);
            this.btn_open.TabIndex = 6;
            this.btn_open.Text = "...";
            this.btn_open.UseVisualStyleBackColor = true;
            this.btn_open.Click += new EventHandler(this.btn_open_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_ps);
            this.panel1.Controls.Add(this.btn_open);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_check);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.t_file);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(889, 74);
            this.panel1.TabIndex = 7;
            // 
            // btn_ps
            // 
            this.btn_ps.Location = new Point(381, 21);
            this.btn_ps.Name = "btn_ps";
            this.btn_ps.Size = new Size(97, 35);
            this.btn_ps.TabIndex = 7;
            this.btn_ps.Text = "浦商重传";
            this.btn_ps.UseVisualStyleBackColor = true;
            this.btn_ps.Visible = false;
            this.btn_ps.Click += new EventHandler(this.btn_ps_Click);
            // 
            // t_question
            // 
            this.t_question.Dock = DockStyle.Right;
            this.t_question.Location = new Point(462, 110);
            this.t_question.Multiline = true;
            this.t_question.Name = "t_question";
            this.t_question.Size = new Size(427, 358);
            this.t_question.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(889, 36);
            this.panel2.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(581, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(135, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "商品条码有误单号:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(120, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "补充单号:";
            // 
            // Form_PyDataCheck
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(889, 468);
            this.Controls.Add(this.t_loss);
            this.Controls.Add(this.t_question);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Form_PyDataCheck";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "胖柚数据校对";
            this.Load += new EventHandler(this.Form_PyDataCheck_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
