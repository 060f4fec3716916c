namespace ZALNETOR.Chart
{
   /// <summary>
    /// 属性容器
   /// 系列数据点系列 ChartPoint 全部
   /// </summary>
    public enum PropertyHolderType
    {
        Series = 1,
        ChartPoint = 2,
        /// <summary>
        /// All equals Series | ChartPoint, so the values can be tested as bit flags.
        /// </summary>
        All = 3
    };
}
