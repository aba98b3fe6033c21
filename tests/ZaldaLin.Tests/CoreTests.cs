using System;
using System.Data;
using System.IO;
using System.Linq;
using FenveRex.Core;
using Xunit;

namespace ZaldaLin.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SubStringHZ_CutsByGbkBytesWithoutSplittingAChineseChar()
        {
            // 秤上品名按 GBK 字节计：汉字 2 字节，放不下的半个汉字整个舍去；StringFormat 再补空格到定长
            Assert.Equal("a苹", "a苹果梨".SubStringHZ(4));
            Assert.Equal("a苹果 ", "a苹果梨".StringFormat(6));
        }

        [Fact]
        public void SerializeO_DataTable_RoundTripsThroughBase64()
        {
            var dt = new DataTable("goods");
            dt.Columns.Add("goodsno", typeof(string));
            dt.Columns.Add("retailprice", typeof(decimal));
            dt.Rows.Add("6901234", 12.5m);

            string wire = Convert.ToBase64String(SerializeObject.SerializeO(dt));
            var back = (DataTable)SerializeObject.DeserializeO(Convert.FromBase64String(wire));

            Assert.Equal("goods", back.TableName);
            Assert.Equal(12.5m, back.Rows[0]["retailprice"]);
        }

        [Fact]
        public void DESEncrypt_DecryptsWhatEncryptGave_OnlyWithTheSameKey()
        {
            string enc = FenveRex.Core.DEncrypt.DESEncrypt.Encrypt("密码123", "shopkey1");
            Assert.NotEqual("密码123", enc);
            Assert.Equal("密码123", FenveRex.Core.DEncrypt.DESEncrypt.Decrypt(enc, "shopkey1"));
            string other;
            try { other = FenveRex.Core.DEncrypt.DESEncrypt.Decrypt(enc, "otherkey"); } catch (System.Security.Cryptography.CryptographicException) { other = null; }
            Assert.NotEqual("密码123", other);
        }

        [Fact]
        public void Conversions_FallBackOnBadInput()
        {
            Assert.Null("2026-13-45".ToDateTime());
            Assert.Null(DBNull.Value.ToDateTime());
            Assert.Equal(1250, ObjectExtends.ToInt(ObjectExtends.ToDecimal("12.50") * 100));
            Assert.Equal(0, "abc".ToInt());
            Assert.True("1".ToBool());
        }

        [Fact]
        public void UpdateConfig_AddsMissingKey_AndGetConfigStringSeesIt()
        {
            string key = "coretest_" + Guid.NewGuid().ToString("N");
            ConfigHelper.UpdateConfig(key, "a");
            Assert.Equal("a", ConfigHelper.GetConfigString(key));
            ConfigHelper.UpdateConfig(key, "b");
            Assert.Equal("b", CurConfig.GetAppSettingValue(key));
            // 写进了程序的 .config 文件
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            Assert.Equal("b", config.AppSettings.Settings[key].Value);
            config.AppSettings.Settings.Remove(key);
            config.Save();
        }

        [Fact]
        public void MakeUpdateList_KeepsListedVersions_DropsMissingFiles_AddsNewOnes()
        {
            string folder = Path.Combine(CurConfig.StartupPath, "update", "coretest");
            Directory.CreateDirectory(Path.Combine(folder, "set"));
            File.WriteAllText(Path.Combine(folder, "set", "a.xml"), "x");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "x");
            var old = new DataTable("UpdateList");
            old.Columns.Add("filename");
            old.Columns.Add("filever");
            old.Rows.Add("set\\a.xml", "v9");
            old.Rows.Add("gone.txt", "v1");
            old.WriteXml(Path.Combine(folder, "UpdateList.xml"), XmlWriteMode.WriteSchema);

            CurConfig.MakeUpdateList();

            var rows = DataHelper.DataTableFromFile(Path.Combine(folder, "UpdateList.xml")).Rows.Cast<DataRow>()
                .ToDictionary(r => r["filename"].ToString(), r => r["filever"].ToString());
            Assert.Equal(2, rows.Count);
            Assert.Equal("v9", rows["set\\a.xml"]);
            Assert.True(rows.ContainsKey("b.txt"));
        }
    }
}
