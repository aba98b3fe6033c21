namespace ZaldaLin.Tools
{
	partial class Form_del
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_deltype;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox t_goodsno;
		private System.Windows.Forms.Button btn_del;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox t_importno;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dtp_date;
		private System.Windows.Forms.Button btn_date;
		private System.Windows.Forms.Label label_msg;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_deltype = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.t_goodsno = new System.Windows.Forms.TextBox();
			this.btn_del = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.t_importno = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.dtp_date = new System.Windows.Forms.DateTimePicker();
			this.btn_date = new System.Windows.Forms.Button();
			this.label_msg = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.comboBox_deltype);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.t_goodsno);
			this.groupBox1.Controls.Add(this.btn_del);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(460, 110);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "删除数据";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "类型:";
			// 
			// comboBox_deltype
			// 
			this.comboBox_deltype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_deltype.Items.AddRange(new object[] {
			"商品",
			"多条码",
			"打包商品"});
			this.comboBox_deltype.Location = new System.Drawing.Point(100, 28);
			this.comboBox_deltype.Name = "comboBox_deltype";
			this.comboBox_deltype.Size = new System.Drawing.Size(180, 23);
			this.comboBox_deltype.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "商品代码:";
			// 
			// t_goodsno
			// 
			this.t_goodsno.Location = new System.Drawing.Point(100, 66);
			this.t_goodsno.Name = "t_goodsno";
			this.t_goodsno.Size = new System.Drawing.Size(180, 25);
			this.t_goodsno.TabIndex = 3;
			// 
			// btn_del
			// 
			this.btn_del.Location = new System.Drawing.Point(310, 40);
			this.btn_del.Name = "btn_del";
			this.btn_del.Size = new System.Drawing.Size(130, 45);
			this.btn_del.TabIndex = 4;
			this.btn_del.Text = "删除";
			this.btn_del.UseVisualStyleBackColor = true;
			this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.t_importno);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.dtp_date);
			this.groupBox2.Controls.Add(this.btn_date);
			this.groupBox2.Location = new System.Drawing.Point(12, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(460, 110);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "修改进货日期";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 15);
			this.label3.TabIndex = 0;
			this.label3.Text = "进货单号:";
			// 
			// t_importno
			// 
			this.t_importno.Location = new System.Drawing.Point(100, 28);
			this.t_importno.Name = "t_importno";
			this.t_importno.Size = new System.Drawing.Size(180, 25);
			this.t_importno.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 70);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 15);
			this.label4.TabIndex = 2;
			this.label4.Text = "日期:";
			// 
			// dtp_date
			// 
			this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtp_date.Location = new System.Drawing.Point(100, 66);
			this.dtp_date.Name = "dtp_date";
			this.dtp_date.Size = new System.Drawing.Size(180, 25);
			this.dtp_date.TabIndex = 3;
			// 
			// btn_date
			// 
			this.btn_date.Location = new System.Drawing.Point(310, 40);
			this.btn_date.Name = "btn_date";
			this.btn_date.Size = new System.Drawing.Size(130, 45);
			this.btn_date.TabIndex = 4;
			this.btn_date.Text = "修改日期";
			this.btn_date.UseVisualStyleBackColor = true;
			this.btn_date.Click += new System.EventHandler(this.btn_date_Click);
			// 
			// label_msg
			// 
			this.label_msg.AutoSize = true;
			this.label_msg.Location = new System.Drawing.Point(16, 262);
			this.label_msg.Name = "label_msg";
			this.label_msg.Size = new System.Drawing.Size(0, 15);
			this.label_msg.TabIndex = 2;
			// 
			// Form_del
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 292);
			this.Controls.Add(this.label_msg);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "Form_del";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数据处理";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
