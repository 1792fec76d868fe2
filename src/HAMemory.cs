/*
 * Holds one memory's cached parameters as an index plus a fixed array of 1024 name/value slots,
 * which all start null.
 */
namespace Lanvotia
{
    /// <summary>
    /// 一个记忆体的参数缓存；mem_idx -2 为系统参数
    /// </summary>
    public class HAMemory
    {
        public int mem_idx { get; set; }
        public HAParameter[] arr_parameters { get; set; } = new HAParameter[1024];
    }

    public class HAParameter
    {
        public string name { get; set; }
        public int param_value { get; set; }
    }
}
