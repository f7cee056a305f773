/*
 * Holds a caller-supplied context object that can be replaced until Seal is called; after that,
 * assigning a different object throws. A shared default instance is sealed in the static
 * constructor.
 */
using System;
namespace ProtoBuf
{
    public sealed class SerializationContext
    {
        internal void Seal()
        {
            frozen = true;
        }
        void ThrowIfFrozen()
        {
            if (frozen) throw new InvalidOperationException("The serialization-context cannot be changed once it has been used");
        }
        public object Context
        {
            get { return context; }
            set
            {
                // Assigning the same reference still works after sealing; only a real change runs
                // the frozen check.
                if (context != value)
                {
                    ThrowIfFrozen();
                    context = value;
                }
            }
        }
        private bool frozen;
        private object context;
        static readonly SerializationContext defaultContext = new SerializationContext();
        static SerializationContext() { defaultContext.Seal(); }
        internal static SerializationContext Default { get { return defaultContext; } }

    }
}
