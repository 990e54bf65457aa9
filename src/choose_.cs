/// <summary>
/// Named choices, with none first so it is the zero default.
/// </summary>
public enum choose_{
	none,
	man1,
	girl1,
	police,
	dog,
	girlScout,
	survival,
	parasite1,
	dragon1,
	skeleton,
	spider,
	tyrant,
	warZombie
}
