namespace Messaging
{
    using ProtoBuf;

    using  oX7rlsm2cbaFFRPQC5I;



    /// <summary>
    /// Called with each received envelope.
    /// </summary>
    internal delegate void MessageHandler(Envelope msg);
}
