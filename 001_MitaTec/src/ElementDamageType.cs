/// <summary>
/// Element of an element damage attribute.
/// </summary>
public enum ElementDamageType
{
    ElementDamage_Fire,
    ElementDamage_Ice,
    ElementDamage_Poison,
}
