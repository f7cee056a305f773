public enum UIScreenTipPosEnum
{
    /// <summary>
    /// AlignNone is 0, apart from the top, center and bottom values.
    /// </summary>
    AlignNone = 0,//默认方式
    AlignTop=1,//顶端显示
    AlignCenter=2,//中间显示
    AlignBottom=3//底部显示
}
