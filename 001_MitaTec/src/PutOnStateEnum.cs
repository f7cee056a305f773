/// <summary>
/// Put-on states, where None is 0 and is followed by three outcomes.
/// </summary>
internal enum PutOnStateEnum
{
	None = 0,
	Type_CanPutOn,
	Type_ItemNotEnough,
	Type_HavenPutOn,
}
