using System.Drawing;
using System.Windows.Forms;

namespace ZaldaLin.Server
{
    partial class Form_pypos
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
            this.dataGridView1 = new DataGridView();
            this.col_payed = new DataGridViewTextBoxColumn();
            this.col_payname = new DataGridViewTextBoxColumn();
            this.col_payway = new DataGridViewTextBoxColumn();
            this.checkedListBox_key = new CheckedListBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.col_payed,
            this.col_payname,
            this.col_payway});
            this.dataGridView1.Location = new Point(12, 35);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 30;
            this.dataGridView1.Size = new Size(420, 360);
            this.dataGridView1.TabIndex = 0;
            // 
            // col_payed
            // 
            this.col_payed.DataPropertyName = "payed";
            this.col_payed.HeaderText = "付款方式代码";
            this.col_payed.Name = "col_payed";
            this.col_payed.ReadOnly = true;
            this.col_payed.Width = 110;
            // 
            // col_payname
            // 
            this.col_payname.DataPropertyName = "payname";
            this.col_payname.HeaderText = "名称";
            this.col_payname.Name = "col_payname";
            this.col_payname.Width = 150;
            // 
            // col_payway
            // 
            this.col_payway.DataPropertyName = "payway";
            this.col_payway.HeaderText = "收款机支付方式";
            this.col_payway.Name = "col_payway";
            this.col_payway.Width = 120;
            // 
            // checkedListBox_key
            // 
            this.checkedListBox_key.CheckOnClick = true;
            this.checkedListBox_key.FormattingEnabled = true;
            this.checkedListBox_key.Location = new Point(448, 35);
            this.checkedListBox_key.Name = "checkedListBox_key";
            this.checkedListBox_key.Size = new Size(200, 360);
            this.checkedListBox_key.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "付款方式对照：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(448, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(142, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "不显示的快捷键：";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(200, 410);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(101, 35);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "确认";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(344, 410);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(103, 35);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form_pypos
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(662, 460);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkedListBox_key);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_pypos";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "胖柚收款机设置";
            this.Load += new System.EventHandler(this.Form_pypos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn col_payed;
        private DataGridViewTextBoxColumn col_payname;
        private DataGridViewTextBoxColumn col_payway;
        private CheckedListBox checkedListBox_key;
        private Label label1;
        private Label label2;
        private Button btn_ok;
        private Button btn_cancel;
    }
}
