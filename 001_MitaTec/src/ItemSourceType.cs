/// <summary>
/// Where an item shown by a screen comes from.
/// </summary>
public enum ItemSourceType
{
    Item_FromBag = 0,
}
