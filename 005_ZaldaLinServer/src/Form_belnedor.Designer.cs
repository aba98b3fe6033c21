using System.Drawing;
using System.Windows.Forms;

namespace ZaldaLin.Server
{
    partial class Form_belnedor
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label3 = new Label();
            this.t_uuid = new TextBox();
            this.t_boothnumber = new TextBox();
            this.t_localstoreid = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "UUID：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 80);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "POS机器码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(40, 125);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "门店ID：";
            // 
            // t_uuid
            // 
            this.t_uuid.Location = new Point(140, 30);
            this.t_uuid.Name = "t_uuid";
            this.t_uuid.Size = new Size(280, 25);
            this.t_uuid.TabIndex = 3;
            // 
            // t_boothnumber
            // 
            this.t_boothnumber.Location = new Point(140, 75);
            this.t_boothnumber.Name = "t_boothnumber";
            this.t_boothnumber.Size = new Size(280, 25);
            this.t_boothnumber.TabIndex = 4;
            // 
            // t_localstoreid
            // 
            this.t_localstoreid.Location = new Point(140, 120);
            this.t_localstoreid.Name = "t_localstoreid";
            this.t_localstoreid.Size = new Size(280, 25);
            this.t_localstoreid.TabIndex = 5;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(110, 180);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(101, 35);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "确认";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(254, 180);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(103, 35);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form_belnedor
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(470, 240);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.t_localstoreid);
            this.Controls.Add(this.t_boothnumber);
            this.Controls.Add(this.t_uuid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_belnedor";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "浦商设置";
            this.Load += new System.EventHandler(this.Form_belnedor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox t_uuid;
        private TextBox t_boothnumber;
        private TextBox t_localstoreid;
        private Button btn_ok;
        private Button btn_cancel;
    }
}
