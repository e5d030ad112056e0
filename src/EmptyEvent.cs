/// <summary>
/// Declares a global parameterless void callback type, outside any namespace.
/// </summary>
public delegate void EmptyEvent();
