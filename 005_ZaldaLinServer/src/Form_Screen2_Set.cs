/*
 * Manages the images shown on the customer screen. The images are kept as files directly in the
 * pic folder under the startup path. Every add or delete goes straight to disk and then reloads
 * the list, so the list always mirrors the folder. Selecting an entry previews that file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FenveRex.Core;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 顾客屏图片设置：pic 目录下的图片，GetPicFileList 列出，HTTP 服务提供下载
    /// </summary>
    public partial class Form_Screen2_Set : Form
    {
        string picpath = CurConfig.StartupPath + "\\pic";

        public Form_Screen2_Set()
        {
            InitializeComponent();
        }

        private void Form_Screen2_Set_Load(object sender, EventArgs e)
        {
            LoadPics();
        }

        void LoadPics()
        {
            // Creating the folder first means GetFiles below does not fail on a fresh install.
            if (!Directory.Exists(picpath))
            {
                Directory.CreateDirectory(picpath);
            }
            listBox_pic.Items.Clear();
            foreach (string f in Directory.GetFiles(picpath))
            {
                // Only bare file names are listed, so the other handlers rebuild the full path
                // from picpath.
                listBox_pic.Items.Add(Path.GetFileName(f));
            }
            // The reload drops the selection, so the stale preview is cleared too.
            pictureBox1.Image = null;
        }

        /// <summary>
        /// 复制图片到 pic 目录，同名覆盖
        /// </summary>
        void AddPics(string[] files)
        {
            foreach (string f in files)
            {
                // A file with the same name already in pic is replaced without asking.
                File.Copy(f, picpath + "\\" + Path.GetFileName(f), true);
            }
            LoadPics();
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            OpenFileDialog m = new OpenFileDialog();
            m.Multiselect = true;
            m.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (m.ShowDialog() == DialogResult.OK)
            {
                AddPics(m.FileNames);
            }
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            // Without a selection there is no file name to build a path from.
            if (listBox_pic.SelectedItem == null)
            {
                MessageBox.Show("请先选择图片");
                return;
            }
            File.Delete(picpath + "\\" + listBox_pic.SelectedItem);
            LoadPics();
        }

        private void listBox_pic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preview is cleared first, so a file that fails to decode in the try below leaves
            // it blank instead of showing the previous image.
            pictureBox1.Image = null;
            if (listBox_pic.SelectedItem != null)
            {
                try
                {
                    //读到内存，不占用文件，以便删除
                    pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(picpath + "\\" + listBox_pic.SelectedItem)));
                }
                catch
                {
                }
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
