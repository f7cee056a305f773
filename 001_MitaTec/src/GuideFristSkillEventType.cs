internal enum GuideHandOnCommonSkillType
{
	/// <summary>
	/// Same numbering as GuideDlgOnCommonSkillType, 0 to 3, member for member.
	/// </summary>
	None = 0,				// 空
	Hand_FirstGuide_Commom,	// Hand_通用-开篇
	Hand_SecondGuide_Common,// Hand_通用-类型判定
	Hand_SecondGuide_ForGunner,// Hand_枪手-类型判定
}

internal enum GuideDlgOnCommonSkillType
{
	None = 0,				// 空
	Dlg_FirstGuide_Commom,	// Dlg_通用-开篇
	Dlg_SecondGuide_Common,	// Dlg_通用-类型判定
	Dlg_SecondGuide_ForGunner,	// Dlg_枪手-类型判定
}
