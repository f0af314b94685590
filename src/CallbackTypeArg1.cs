/// <summary>
/// A callback with one int argument, such as the index of the button that was clicked.
/// </summary>
public delegate void CallbackTypeArg1(int arg);
