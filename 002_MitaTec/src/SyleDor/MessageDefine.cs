namespace SyleDor
{
  /// <summary>
  /// Ids of the room (battle) server messages that the world logic sends. Only the ids it uses
  /// survive; the numbers are counted in that order.
  /// </summary>
  public enum MessageDefine
  {
    Msg_CRC_Create = 1,
    Msg_CRC_InteractObject,
    Msg_CRC_MoveMeetObstacle,
    Msg_CR_GmCommand,
    Msg_CR_Observer,
    Msg_CR_SwitchDebug,
    Msg_CR_TimeCounter,
  }
}
