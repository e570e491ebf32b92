namespace OwnDrawControl
{
    /// <summary>
    /// 自绘控件的样式
    /// </summary>
    public enum ControlStyleEnum
    {
        /// <summary>
        /// 平面按钮，按标准平面样式绘制
        /// </summary>
        ButtonFlat1,

        /// <summary>
        /// 圆角填充按钮
        /// </summary>
        Style2
    }
}
