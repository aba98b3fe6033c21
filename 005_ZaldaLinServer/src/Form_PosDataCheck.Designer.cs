using System.Drawing;
using System.Windows.Forms;

namespace ZaldaLin.Server
{
    partial class Form_PosDataCheck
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
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.btn_check = new Button();
            this.btn_exit = new Button();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.t_loss = new TextBox();
            this.t_question = new TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_check);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(889, 74);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "日期:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(62, 26);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(160, 25);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // btn_check
            // 
            this.btn_check.Location = new Point(603, 19);
            this.btn_check.Name = "btn_check";
            this.btn_check.Size = new Size(97, 35);
            this.btn_check.TabIndex = 2;
            this.btn_check.Text = "开始校对";
            this.btn_check.UseVisualStyleBackColor = true;
            this.btn_check.Click += new System.EventHandler(this.btn_check_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new Point(716, 19);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(97, 35);
            this.btn_exit.TabIndex = 3;
            this.btn_exit.Text = "退出";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(889, 36);
            this.panel2.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(120, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "补充单号:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(581, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(105, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "上传失败单号:";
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
            // t_question
            // 
            this.t_question.Dock = DockStyle.Right;
            this.t_question.Location = new Point(462, 110);
            this.t_question.Multiline = true;
            this.t_question.Name = "t_question";
            this.t_question.Size = new Size(427, 358);
            this.t_question.TabIndex = 3;
            // 
            // Form_PosDataCheck
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(889, 468);
            this.Controls.Add(this.t_loss);
            this.Controls.Add(this.t_question);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Form_PosDataCheck";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "收款机数据校对";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panel1;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Button btn_check;
        private Button btn_exit;
        private Panel panel2;
        private Label label2;
        private Label label3;
        private TextBox t_loss;
        private TextBox t_question;
    }
}
