namespace ZALNETOR.Chart
{
    /// <summary>
    /// 区域定位方式
    /// </summary>
    public enum TitleDocking
    {
        /// <summary>
        /// 左侧
        /// </summary>
        Left,
        /// <summary>
        /// 右侧
        /// </summary>
        Right,
        /// <summary>
        /// 顶部
        /// </summary>
        Top,
        /// <summary>
        /// 底部
        /// </summary>
        Bottom
    }
}
