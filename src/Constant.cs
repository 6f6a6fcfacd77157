namespace QQGroup.AppObject
{
    public class Constant
    {
        /// <summary>
        /// 软件版本
        /// </summary>
        public const double SoftVersion = 6d;

        /// <summary>
        /// 软件编号
        /// </summary>
        public const int SoftID = 10;

        public static string OEM2 = "";
    }
}
