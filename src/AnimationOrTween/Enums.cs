namespace AnimationOrTween
{
	/// <summary>
	/// Delegate forward direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward have opposite signs. DisableCondition uses the same -1, 0, 1 layout.
		/// </summary>
		Reverse = -1,
		Toggle  =  0,
		Forward =  1,
	}

	/// <summary>
	/// What to do if the target game object is not enabled and we're trying to play some tween on it.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
	
	/// <summary>
	/// If the game object became visible during the process of tweening, then disable it.
	/// </summary>
	
	public enum DisableCondition
	{
		/// <summary>
		/// The signs line up with Direction: -1 disables after a reverse play and 1 after a forward
		/// play.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
	
	/// <summary>
	/// UI Selection trigger
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// No explicit values are given, so members are numbered from 0 in order. Add new ones at
		/// the end to keep stored values valid.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
