/*
 * Wraps an int token in a struct whose value is set only at construction.
 */
namespace ProtoBuf { 
    public struct SubItemToken
    {
        internal readonly int Token;
        internal SubItemToken(int value)
        {
            this.Token = value;
        }
    }
}
