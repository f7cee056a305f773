/*
 * Animation kinds; AT_Attack, valued 0, is the one member.
 */
namespace MitaTec
{
    public enum Animation_Type
    {
        AT_Attack = 0,
    }
}
