/// <summary>
/// Trial tab stored in a byte as None, Sig or Mul, numbered 0 to 2.
/// </summary>
public enum TrialTabType : byte
{
    None,
    Sig,
    Mul,
}
