public enum HintType
{
	/// <summary>
	/// None is 0, so an unset HintType means no hint.
	/// </summary>
	None,						// 不提示
	Hint,						// 提示信息
	RSucceed,					// 成功
	RFailure,					// 失败
}
