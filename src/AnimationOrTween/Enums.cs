namespace AnimationOrTween
{
	/// <summary>
	/// Direction the tween should play.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The sign gives the direction: -1 backward, 1 forward, and 0 flips the current one.
		/// </summary>
		Reverse = -1,
		/// <summary>
		/// Toggle is 0, so a Direction left at its default toggles rather than playing forward.
		/// </summary>
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Conditions that must be met with regards to the tween's enable/disable state.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// These carry no explicit values, so order sets the number; insert new triggers only at
		/// the end.
		/// </summary>
		OnClick,		// Play on click
		OnHover,		// Play on hover over or off
		OnPress,		// Play on press down or release
		OnHoverTrue,	// Play on hover over
		OnHoverFalse,	// Play on hover out
		OnPressTrue,	// Play on press down
		OnPressFalse,	// Play on release
		OnActivate,		// Play on key/controller button press
		OnActivateTrue,	// Play on key/controller button press down
		OnActivateFalse,// Play on key/controller button release

		/// <summary>
		/// The paired True and False forms fire on one edge only, while the plain form fires on
		/// both.
		/// </summary>
		OnDoubleClick,	// Play on double-click
		OnSelect,		// Play on selection (is highlighted)
		OnSelectTrue,	// Play on selection (is highlighted)
		OnSelectFalse,	// Play on deselect (is highlighted)
	}

	/// <summary>
	/// Conditions that must be met with regards to the tween's enable/disable state.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, the default, so a tween is not enabled unless asked.
		/// </summary>
		DoNothing,
		EnableThenPlay,
	}

	/// <summary>
	/// Conditions that must be met with regards to the tween's enable/disable state when play finishes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// These signs match Direction, so a finished play direction compares directly against
		/// them.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
