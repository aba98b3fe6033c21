using System;
using System.Reflection;
using System.ComponentModel;

namespace FenveRex.Entities
{
    public class EnumDescription
    {
        /// <summary>
        /// Returns the Description, or its segment at index after splitting on '|'; "A|B" with
        /// index 1 gives "B". An index past the last segment throws.
        /// </summary>
        public static string GetEnumDescription(Enum enumSubitem, int index = 0)
        {
            string strValue = enumSubitem.ToString();
            FieldInfo fieldinfo = enumSubitem.GetType().GetField(strValue);
            // A value matching no member, such as an undefined number, gives an empty string.
            if (fieldinfo == null)
            {
                return string.Empty;
            }
            Object[] objs = fieldinfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (objs == null || objs.Length == 0)
            {
                // Without a Description attribute the member name itself is returned.
                return strValue;
            }
            else
            {
                return ((DescriptionAttribute)objs[0]).Description.Split('|')[index];
            }
        }

        /// <summary>
        /// 根据Description获取枚举值
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="enumDescription"></param>
        /// <param name="currentfiled"></param>
        /// <returns></returns>
        public static bool GetEnumValue<TEnum>(string enumDescription, ref TEnum currentfiled)
        {
            bool returnState = false;
            FieldInfo[] filedInfodescription = typeof(TEnum).GetFields();
            for (int i = 1; i < filedInfodescription.Length; i++)
            {
                // Each field scanned must carry a Description attribute, or indexing [0] throws.
                DescriptionAttribute abc = filedInfodescription[i].GetCustomAttributes(typeof(DescriptionAttribute), false)[0] as DescriptionAttribute;
                // The first description containing the text wins, so a short text can match a
                // longer description.
                if (abc.Description.Contains(enumDescription))
                {
                    currentfiled = (TEnum)filedInfodescription[i].GetValue(typeof(TEnum));
                    returnState = true;
                    break;
                }
            }
            // On false, currentfiled keeps the value passed in.
            return returnState;
        }
    }
}
