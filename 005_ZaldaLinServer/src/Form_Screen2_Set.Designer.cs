using System.Drawing;
using System.Windows.Forms;

namespace ZaldaLin.Server
{
    partial class Form_Screen2_Set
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
            this.listBox_pic = new ListBox();
            this.pictureBox1 = new PictureBox();
            this.btn_add = new Button();
            this.btn_del = new Button();
            this.btn_exit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_pic
            // 
            this.listBox_pic.FormattingEnabled = true;
            this.listBox_pic.ItemHeight = 15;
            this.listBox_pic.Location = new Point(12, 12);
            this.listBox_pic.Name = "listBox_pic";
            this.listBox_pic.Size = new Size(220, 364);
            this.listBox_pic.TabIndex = 0;
            this.listBox_pic.SelectedIndexChanged += new System.EventHandler(this.listBox_pic_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(248, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(420, 364);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // btn_add
            // 
            this.btn_add.Location = new Point(248, 392);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new Size(97, 35);
            this.btn_add.TabIndex = 2;
            this.btn_add.Text = "添加图片";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_del
            // 
            this.btn_del.Location = new Point(361, 392);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new Size(97, 35);
            this.btn_del.TabIndex = 3;
            this.btn_del.Text = "删除图片";
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new Point(571, 392);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(97, 35);
            this.btn_exit.TabIndex = 4;
            this.btn_exit.Text = "退出";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // Form_Screen2_Set
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 441);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_del);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listBox_pic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Screen2_Set";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "顾客屏图片设置";
            this.Load += new System.EventHandler(this.Form_Screen2_Set_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private ListBox listBox_pic;
        private PictureBox pictureBox1;
        private Button btn_add;
        private Button btn_del;
        private Button btn_exit;
    }
}
