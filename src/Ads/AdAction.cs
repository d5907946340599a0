/// <summary>
/// Ad plug-in manager events.
/// </summary>
public delegate void AdAction();
public delegate void AdActionString(string value);
public delegate void AdActionDoubleString(string first, string second);
