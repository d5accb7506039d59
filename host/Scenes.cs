// The scenes the game loads, registered by name (DESIGN §3): each builder creates the root objects the
// scene would hold. Later issues add their builders here.
using UnityEngine;

static class Scenes
{
	public static void Register()
	{
		Player.RegisterScene("Title", Title);
	}

	static void Title()
	{
	}
}
