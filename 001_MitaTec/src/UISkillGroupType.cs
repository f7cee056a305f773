/// <summary>
/// 技能不同的技能显示的组的类型(主动,被动,辅助.)
/// </summary>
internal enum UISkillGroupType
{
	/// <summary>
	/// None is 0, so skill groups start at Skill_Main = 1.
	/// </summary>
	None = 0,
	Skill_Main,			//主动技能
    Skill_Branch,		//被动技能
	Skill_Ex,			//辅助技能
}
