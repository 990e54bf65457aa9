/// <summary>
/// Three states where idle comes first and is the zero default.
/// </summary>
public enum types_{
	idle,
	hide,
	show
}
