/*
 * Compares one day's local cash-register sales with the headquarters record and re-saves the ones
 * that are missing there. The check button first asks BlsApi.pySaleCheck for the day's result,
 * then scans the matching files under pydate. Each listed sale is converted by BlsTasks.PyToRetail
 * and stored by RetailAccess.SaveRetail. Recovered numbers go to the left box and problem numbers
 * to the right box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenveRex.Core;
using FenveRex.Entities.pypos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZaldaLin.DataAccess;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 收款机数据校验：按日期把收款机当天的销售（pydate\收款机号_日期.txt）与总部核对（BlsApi.pySaleCheck），
    /// 总部没有的销售重新上传
    /// </summary>
    public partial class Form_PosDataCheck : Form
    {
        public Form_PosDataCheck()
        {
            InitializeComponent();
        }

        private void btn_check_Click(object sender, EventArgs e)
        {
            try
            {
                // The date string is eight digits with no separators, and it is used both for the
                // API call and for the file-name match below.
                string date = dateTimePicker1.Value.ToString("yyyyMMdd");
                // Exit is disabled only while the run is in progress. It is re-enabled after the
                // try/catch, so an exception never leaves it locked.
                this.btn_exit.Enabled = false;
                t_loss.Text = "";
                t_question.Text = "";
                JObject j = JObject.Parse(BlsApi.pySaleCheck(date));
                // A non-empty msg is only shown to the user; the check still carries on with
                // whatever retailnos came back.
                if (j["msg"].ToNullString() != "")
                {
                    MessageBox.Show(j["msg"].ToNullString());
                }
                // This is the comma-separated list of numbers that headquarters lacks. Empty
                // pieces are dropped, so "a,,b" gives two entries.
                List<string> failids = j["retailnos"].ToNullString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (var name in Directory.GetFiles(CurConfig.StartupPath + "\\pydate", "*" + date + ".txt"))
                {
                    foreach (var line in File.ReadAllLines(name))
                    {
                        var pydata = JsonConvert.DeserializeObject<pyRetailData>(line);
                        string idnum = pydata.listp[0].idnum;
                        // Remove both tests and consumes the entry. A sale whose number is not
                        // listed is skipped, and a number that appears again in a later line or
                        // file is handled only once.
                        if (!failids.Remove(idnum))
                        {
                            continue;
                        }
                        var data = BlsTasks.PyToRetail(pydata);
                        // A sale that cannot be converted counts as a problem, not as a recovery.
                        if (data == null)
                        {
                            t_question.Text += idnum + "\r\n";
                            continue;
                        }
                        if (RetailAccess.SaveRetail(data))
                        {
                            t_loss.Text += idnum + "\r\n";
                        }
                        else
                        {
                            t_question.Text += idnum + "\r\n";
                        }
                        // Lets the form repaint the growing text boxes during a long scan.
                        Application.DoEvents();
                    }
                }
                t_loss.Text += "\r\n校验完成！";
            }
            catch (Exception ex)
            {
                Log.Error("poscheck", ex.Message + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
            this.btn_exit.Enabled = true;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
