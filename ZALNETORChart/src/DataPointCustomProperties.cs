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
   /// <summary>
    /// 属性容器
   /// 系列数据点系列 ChartPoint 全部
   /// </summary>
    public enum PropertyHolderType
    {
        Series = 1,
        ChartPoint = 2,
        All = 3
    };
}
