namespace ZALNETOR.Chart
{
    /// <summary>
    /// 定义图表图元素
    /// </summary>
    public enum PrimitiveType
    {
        /// <summary>
        /// 点
        /// </summary>
        Point,
        /// <summary>
        /// 线
        /// </summary>
        Line,
        /// <summary>
        /// 矩形
        /// </summary>
        Rectangle,
        /// <summary>
        /// 布告牌
        /// </summary>
        Billboard
    };
}
