/*
 * Builds a T from stored system parameters, looking up one row for each public property by section
 * and property name. Found values are converted by the property's type name. A value that fails to
 * parse leaves that property at its default, and any other exception makes the whole call return a
 * fresh T with only defaults.
 */
using System;
using FenveRex.Entities;
using FenveRex.Core;
using System.Reflection;

namespace FenveRex.SQLiteDao
{
    /// <summary>
    /// 参数类,通过反射给部分静态类赋值
    /// </summary>
    public static class ParamsHelper<T> where T : new()
    {
        public static T GetParams(string section)
        {
            try
            {
                T t = new T();
                //得到对方对象的属性列表
                PropertyInfo[] ps = t.GetType().GetProperties();
                String temp = "";
                //遍历参数列表,进行赋值
                foreach (PropertyInfo p in ps)
                {
                    temp = p.Name;
                    // Each property costs one lookup; a missing row leaves the property at its
                    // default.
                    SysparamsInfo param = new SysParamsDao().Get(section, temp);
                    if (param != null)
                    {
                        object o = param.value;
                        //值为空时不赋值
                        if (o != DBNull.Value)
                        {
                            //根据属性类型赋值
                            try
                            {
                                // Only String, Int16, Int32, Decimal and Boolean are handled;
                                // properties of any other type keep their defaults.
                                switch (p.PropertyType.Name)
                                {
                                    case "String":
                                        p.SetValue(t, o, null);
                                        break;

                                    case "Int16":
                                        p.SetValue(t, short.Parse(o.ToString()), null);
                                        break;

                                    case "Int32":
                                        p.SetValue(t, int.Parse(o.ToString()), null);
                                        break;

                                    case "Decimal":
                                        p.SetValue(t, decimal.Parse(o.ToString()), null);
                                        break;

                                    case "Boolean":
                                        //0,代表false,1,代表true,处理类型转换问题
                                        if (o.ToString() == "1")
                                        {
                                            p.SetValue(t, true, null);
                                        }
                                        else
                                        {
                                            p.SetValue(t, false, null);
                                        }
                                        break;
                                }
                            }
                            catch (FormatException)
                            {
                                //值格式错误时该属性保留默认值
                                System.Diagnostics.Trace.TraceWarning("Invalid value for parameter {0}.{1}: {2}", section, temp, o);
                            }
                        }
                    }
                }
                return t;
            }
            catch
            {
                // Reached by any exception other than a per-property FormatException, e.g. an
                // OverflowException from a value too large for Int16; values already set are
                // dropped.
                return new T();
            }
        }
    }
}
