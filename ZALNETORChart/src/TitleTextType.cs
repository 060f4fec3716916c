namespace ZALNETOR.Chart
{
    /// <summary>
    /// 设置文本类型，文本类型主要取值几种类型
    /// </summary>
    public enum TitleTextType
    {
        /// <summary>
        /// 实体文本
        /// </summary>
        Solid,
        /// <summary>
        /// 阴影文本
        /// </summary>
        Shadow,
        /// <summary>
        /// 浮雕文本
        /// </summary>
        Emboss,
        /// <summary>
        /// 内嵌文本
        /// </summary>
        Embed,
        /// <summary>
        /// 框架文本
        /// </summary>
        Frame
    }
}
