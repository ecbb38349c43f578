// Stand-in for tk2d's text mesh, an outside text renderer: it only holds its text.
using UnityEngine;

namespace tk2dRuntime.TileMap {
}

public class tk2dTextMesh : MonoBehaviour {
	public string text;
}
