// Stand-in for the call the obfuscator injected (Jggl1CtKOZiSEdL6Cx6.fsWGdVtqlTwmfM9DF8s.pOQm0eLzEqcVJ): its body is
// absent and nothing in the tree says what it checks, so it does nothing.
namespace Jggl1CtKOZiSEdL6Cx6
{
	public static class fsWGdVtqlTwmfM9DF8s
	{
		public static void pOQm0eLzEqcVJ()
		{
		}
	}
}
