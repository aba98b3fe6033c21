using System;

namespace FenveRex.Entities.Members
{
    /// <summary>
    /// 会员卡 (aspnet_members), downloaded from the card server and kept by userid; cardno is the
    /// unique number.
    /// </summary>
    [Serializable()]
    [TableName("aspnet_members")]
    public class MemberInfo
    {
        [FieldType(FieldType.KeyField)]
        [FieldType(FieldType.IncrementField)]
        public int UserId { get; set; }
        [FieldType(FieldType.CommonField)]
        public string UserName { get; set; }
        [FieldType(FieldType.CommonField)]
        [FieldType(FieldType.UniqueNoField)]
        public string cardno { get; set; }//卡号
        [FieldType(FieldType.CommonField)]
        public string faceno { get; set; }//卡面号
        [FieldType(FieldType.CommonField)]
        public string Password { get; set; }
        [FieldType(FieldType.CommonField)]
        public string RealName { get; set; }
        [FieldType(FieldType.CommonField)]
        public string CellPhone { get; set; }
        [FieldType(FieldType.CommonField)]
        public string IdentityCard { get; set; }
        [FieldType(FieldType.CommonField)]
        public Gender Gender { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime? BirthDate { get; set; }
        [FieldType(FieldType.CommonField)]
        public int GradeId { get; set; }//卡类
        [FieldType(FieldType.CommonField)]
        public decimal discount { get; set; }
        [FieldType(FieldType.CommonField)]
        public int distype { get; set; }
        [FieldType(FieldType.CommonField)]
        public int shopid { get; set; }
        [FieldType(FieldType.CommonField)]
        public int storeid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string storeno { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime startdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime enddate { get; set; }
        [FieldType(FieldType.CommonField)]
        public int status { get; set; }
        [FieldType(FieldType.CommonField)]
        public decimal Balance { get; set; }//余额
        [FieldType(FieldType.CommonField)]
        public int Points { get; set; }//积分
        [FieldType(FieldType.CommonField)]
        public decimal Expenditure { get; set; }//累计消费
        [FieldType(FieldType.CommonField)]
        public decimal damt { get; set; }
        [FieldType(FieldType.CommonField)]
        public int ReferralUserId { get; set; }
        [FieldType(FieldType.CommonField)]
        public int opid { get; set; }
        [FieldType(FieldType.CommonField)]
        public string isplus { get; set; }
        [FieldType(FieldType.CommonField)]
        public string plusdate { get; set; }
        [FieldType(FieldType.CommonField)]
        public bool IsLogined { get; set; }
        [FieldType(FieldType.CommonField)]
        public bool IsQuickLogin { get; set; }
        [FieldType(FieldType.CommonField)]
        public int ShoppingGuiderId { get; set; }
        [FieldType(FieldType.CommonField)]
        public int RegionId { get; set; }
        [FieldType(FieldType.CommonField)]
        public int TopRegionId { get; set; }
        [FieldType(FieldType.CommonField)]
        public int RegisteredSource { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime CreateDate { get; set; }
        [FieldType(FieldType.CommonField)]
        public DateTime mdate { get; set; }
    }

    public enum Gender
    {
        Secrecy = 0,
        Male = 1
    }
}
