namespace StoryValues {
	/// <summary>
	/// Story value that queries the world system singleton on every Evaluate and caches the result;
	/// Substitute clears the cache and stores the iterator and arguments, which evaluation never
	/// reads.
	/// </summary>
	internal sealed class WorldQueryValue : StorySystem.IStoryValue<object> {
		private object iterator;
		private object[] arguments;
		private bool haveValue;
		private object value;
		/// <summary>
		/// Set to 3 by the constructor; InitFromDsl can lower it to 2, and Clone carries it over.
		/// </summary>
		private int flag;
		public WorldQueryValue () {
			flag = 3;
		}
		public void InitFromDsl ( ScriptableData.ISyntaxComponent syntax ) {
			ScriptableData.CallData callData = syntax as ScriptableData.CallData;
			if ( callData != null && callData.GetId () == "" )
				flag = 2;
		}
		/// <summary>
		/// Copies the cached result and flag but not the iterator or arguments, so a clone reports
		/// the same value until Substitute resets it.
		/// </summary>
		public StorySystem.IStoryValue<object> Clone () => new WorldQueryValue () { haveValue = this.haveValue, value = this.value, flag = this.flag };
		public void Substitute ( object iter, object[] args ) {
			haveValue = false;
			iterator = iter;
			arguments = args;
		}
		public void Evaluate ( StorySystem.StoryInstance instance ) => TryUpdateValue ( instance );
		public void Analyze ( StorySystem.StoryInstance instance ) { }
		public bool HaveValue => haveValue;
		public object Value => value;
		public int Flag => flag;
		private void TryUpdateValue ( StorySystem.StoryInstance instance ) {
			// Every Evaluate recomputes without checking haveValue first, so Substitute is not
			// needed before re-evaluation.
			haveValue = true;
			value = MitaTec.WorldSystem.Instance.cHE0UEhhUl ();
		}
	}
}
namespace StoryValues {
	/// <summary>
	/// Story value reporting the local user's skill state, or the world's camp id when there is no
	/// local user.
	/// </summary>
	internal sealed class HeroSkillActiveValue : StorySystem.IStoryValue<object> {
		private object iterator;
		private object[] arguments;
		private bool haveValue;
		private object value;
		private int flag;
		public HeroSkillActiveValue () {
			flag = 3;
		}
		public void InitFromDsl ( ScriptableData.ISyntaxComponent syntax ) {
			ScriptableData.CallData callData = syntax as ScriptableData.CallData;
			if ( callData != null && callData.GetId () == "" )
				flag = 2;
		}
		public StorySystem.IStoryValue<object> Clone () => new HeroSkillActiveValue () { haveValue = this.haveValue, value = this.value, flag = this.flag };
		public void Substitute ( object iter, object[] args ) {
			haveValue = false;
			iterator = iter;
			arguments = args;
		}
		public void Evaluate ( StorySystem.StoryInstance instance ) => TryUpdateValue ( instance );
		public void Analyze ( StorySystem.StoryInstance instance ) { }
		public bool HaveValue => haveValue;
		public object Value => value;
		public int Flag => flag;
		private void TryUpdateValue ( StorySystem.StoryInstance instance ) {
			haveValue = true;
			// When no local user exists, Value falls back to CampId, so callers may get a bool or
			// a camp id from the same value.
			MitaTec.UserInfo user = MitaTec.WorldSystem.Instance.GetLocalUserInfo ();
			if ( user != null ) {
				// Stored as a boxed bool: true when a skill is activated or a debuff is active.
				value = user.GetSkillStateInfo ().IsSkillActivated () || user.GetSkillStateInfo ().IsDebuffActive ();
				// Side effect of evaluation: when the hero id is above 3 (for example 4) and a
				// skill controller exists, the change-form timing is set each time this value is
				// evaluated.
				if ( user.GetHeroID () > 3 && user.SkillController != null )
					user.SkillController.SetChangeFormTimingSkillTime ();
			} else
				value = MitaTec.WorldSystem.Instance.CampId;
		}
	}
}
