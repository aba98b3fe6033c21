/*
 * Thin wrapper over HttpRuntime.Cache, a single process-wide cache that every instance of this
 * class shares.
 */
using System.Web;

namespace FenveRex.Core
{
    /// <summary>
    /// 进程内缓存（HttpRuntime.Cache）
    /// </summary>
    public class AspNetCache
    {
        /// <summary>
        /// 取缓存，没有或类型不符时返回 default(T)
        /// </summary>
        public T Get<T>(string key)
        {
            object o = HttpRuntime.Cache.Get(key);
            // A cached null and a value of another type both yield default(T), e.g. 0 for int.
            return o is T ? (T)o : default(T);
        }

        public void Insert(string key, object value)
        {
            HttpRuntime.Cache.Insert(key, value);
        }
    }
}
