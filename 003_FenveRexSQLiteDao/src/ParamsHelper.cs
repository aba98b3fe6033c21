/*
 * Fills a new T from the parameter rows of one section by matching each public property name to a
 * row name through SysParamsDao.Get, which runs one lookup per property. Each found value is
 * converted according to the property's type name. A FormatException on one value is logged and
 * skips only that property, while any other exception discards the work and returns a fresh T.
 */
using System;
using FenveRex.Entities;
using FenveRex.Core;

namespace FenveRex.SQLiteDao
{
   /// <summary>
   /// T needs a public parameterless constructor, both for the starting instance and for the
   /// fallback result.
   /// </summary>
   public static class ParamsHelper<T> where T : new()
    {
        public static T GetParams(string section)
        {
            try
            {
                T instance = new T();
                System.Reflection.PropertyInfo[] pArray = instance.GetType().GetProperties();
                string strName = "";
                foreach (System.Reflection.PropertyInfo p in pArray)
                {
                    strName = p.Name;
                    // A property whose name has no row in the section keeps the value set by T's
                    // constructor.
                    SysparamsInfo pinfo = new SysParamsDao().Get(section, strName);
                    if (pinfo != null)
                    {
                        object value = pinfo.value;
                        if (value != DBNull.Value)
                        {
                            try
                            {
                                // Only String, Int16, Int32, Decimal and Boolean are handled;
                                // properties of any other type, including nullable ones such as
                                // int?, are left unchanged.
                                switch (p.PropertyType.Name)
                                {
                                    case "String":
                                        p.SetValue(instance, value, null);
                                        break;
                                    case "Int16":
                                        // A value such as 70000 makes short.Parse throw
                                        // OverflowException rather than FormatException, so it
                                        // passes the inner catch and the outer catch returns a
                                        // fresh T.
                                        p.SetValue(instance, short.Parse(value.ToString()), null);
                                        break;
                                    case "Int32":
                                        p.SetValue(instance, int.Parse(value.ToString()), null);
                                        break;
                                    case "Decimal":
                                        p.SetValue(instance, decimal.Parse(value.ToString()), null);
                                        break;
                                    case "Boolean":
                                        // Only the exact text 1 gives true; 0, true or an empty
                                        // value all give false.
                                        if (value.ToString() == "1")
                                        {
                                            p.SetValue(instance, true, null); 
                                        }
                                        else                                        
                                        {
                                            p.SetValue(instance, false, null); 
                                        }
                                        break;
                                }
                            }
                            catch (FormatException)
                            {
                                // A value that does not parse leaves this property at its default.
                                Log.Error("params", section + "." + strName + ": " + value);
                            }
                        }
                    }
                }
                return instance;
            }
            catch
            {
                // Properties already filled are discarded here, and a default T is returned.
                return new T();
            }
        }

    }
}
