/*
 * Defines the FieldType roles and two attributes: one tags an entity class with its table name,
 * the other tags its properties or fields with roles.
 */
using System;

namespace FenveRex.Core
{
    /// <summary>
    /// 字段类型：实体属性在数据表中的角色
    /// </summary>
    public enum FieldType
    {
        CommonField,
        KeyField,
        IncrementField,
        UniqueNoField,
        ClobType,
        /// <summary>
        /// Alias with the same value as UniqueNoField, so either name compares equal.
        /// </summary>
        UniqueNo = UniqueNoField
    }

    /// <summary>
    /// 标记实体属性的字段类型，可多次标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public class FieldTypeAttribute : Attribute
    {
        public FieldTypeAttribute(FieldType fieldType)
        {
            FieldType = fieldType;
        }

        public FieldType FieldType { get; private set; }
    }

    /// <summary>
    /// 标记实体对应的数据表
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class TableNameAttribute : Attribute
    {
        public TableNameAttribute(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; private set; }
    }
}
