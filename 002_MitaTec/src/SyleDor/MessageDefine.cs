namespace SyleDor
{
  /// <summary>
  /// Ids of the room (battle) server messages: those the world logic and the room link send and those
  /// the ClientHandlers handle. No file shows the numbers; they are chosen, counted in this order.
  /// MessageTable ties each id to its message class.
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
    Msg_CR_ShakeHands,
    Msg_RC_ShakeHands_Ret,
    Msg_CR_Quit,
    Msg_CR_SyncCharacterGfxState,
    Msg_CR_DeleteDeadNpc,
    Msg_CRC_MoveStart,
    Msg_CRC_MoveStop,
    Msg_CRC_Face,
    Msg_CR_UserMoveToPos,
    Msg_CR_UserMoveToAttack,
    Msg_RC_ControlObject,
    Msg_RC_HighlightPrompt,
    Msg_RC_ImpactDamage,
    Msg_RC_ImpactRage,
    Msg_RC_RefreshItemSkills,
    Msg_RC_UpdateUserBattleInfo,
    Msg_CRC_SendImpactToEntity,
    Msg_CRC_SendImpactToEntityInPvp,
    Msg_CRC_StopGfxImpact,
  }
}
