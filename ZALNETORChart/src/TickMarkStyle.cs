namespace ZALNETOR.Chart
{
    /// <summary>
    /// 刻度类型
    /// </summary>
    public enum TickMarkStyle
    {
        /// <summary>
        /// 没有刻度
        /// </summary>
        None,
        /// <summary>
        /// 外部显示刻度
        /// </summary>
        Outside,
        /// <summary>
        /// 内部显示刻度
        /// </summary>
        Inside,
        /// <summary>
        /// 交叉显示刻度
        /// </summary>
        Cross
    }
}
