namespace ZALNETOR.Chart
{
    /// <summary>
    /// 光滑化处理模式
    /// </summary>
    public enum SmoothMode
    {
        /// <summary>
        /// 不使用光滑化
        /// </summary>
        None,
        /// <summary>
        /// 使用光滑化方式1
        /// </summary>
        SmoothOne,
        /// <summary>
        /// 使用光滑化方式2
        /// </summary>
        SmoothTwo,
        /// <summary>
        /// 用来进行绘制的Y曲线函数模式，主要使用一个Y系列的第一个值，来决定整个画树型图的类型，并且自动加入一些关联图形处理机制。
        /// </summary>
        NeoNFilter
    }
}
