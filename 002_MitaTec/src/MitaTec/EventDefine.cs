/*
 * String keys for logic events; each value is the constant's identifier in lower case. A publisher
 * and a subscriber must share the same constant, since a value that differs by one character is a
 * different event. Sixteen of the twenty keys start with gm_; the others start with logic_, power_
 * or ws_.
 */
namespace MitaTec
{
    /// <summary>
    /// Names of the logic events the world subscribes to; each name is its own value.
    /// </summary>
    public static class EventDefine
    {
        public const string LOGIC_CHANGE_SCENE = "logic_change_scene";
        public const string GM_ADD_FIGHT_PART_MONEY = "gm_add_fight_part_money";
        public const string POWER_SET_MOVE_STATUS = "power_set_move_status";
        public const string POWER_SET_CHARACTER_MOVE_STATUS = "power_set_character_move_status";
        public const string GM_REFRAH_QUEST = "gm_refrah_quest";
        public const string GM_LOAD_STORY = "gm_load_story";
        public const string GM_COMMAND = "gm_command";
        public const string GM_ADDITEM = "gm_additem";
        public const string GM_ADDBUFF = "gm_addbuff";
        public const string GM_ADDSKILL = "gm_addskill";
        public const string GM_CALL_DEBUG = "gm_call_debug";
        public const string GM_LEARN_TALENT = "gm_learn_talent";
        public const string GM_CLEAR_FIGHT_PART_MONEY = "gm_clear_fight_part_money";
        public const string WS_CLEAR_TRANSFORM_AND_CREATE_DLG = "ws_clear_transform_and_create_dlg";
        public const string GM_CLEAR_STUDENT_TASK = "gm_clear_student_task";
        public const string GM_CLEAR_ALL_TALENT_TASK = "gm_clear_all_talent_task";
        /// <summary>
        /// The identifier mixes case, but its value is all lower case like the rest.
        /// </summary>
        public const string GM_Set_FIGHTING_PARTNER = "gm_set_fighting_partner";
        public const string GM_DEFEAT_SCENE_BOSS = "gm_defeat_scene_boss";
        public const string GM_SET_SUMMON_TALENT_GEM = "gm_set_summon_talent_gem";
        public const string GM_SET_SUMMON_TALENT_GRID = "gm_set_summon_talent_grid";
    }
}
