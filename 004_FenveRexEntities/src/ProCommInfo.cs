/*
 * Carries one request type and its content as two plain strings.
 */
namespace FenveRex.Entities
{
    /// <summary>
    /// fenverex_posserver数据表实体类
    /// </summary>
    public class ProCommInfo
    {
        public string reqtype { get; set; }
        public string content { get; set; }
    }
}
