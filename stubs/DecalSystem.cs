// Stand-in for the Edelweiss decal system, an outside decal renderer: the types the DS_ scripts
// derive from, and the renderer factories that Decals and SkinnedDecals use. Nothing is drawn.
using UnityEngine;

namespace Edelweiss.DecalSystem {
	public class DecalProjectorComponent : MonoBehaviour {
	}

	public class DecalProjectorGroup : MonoBehaviour {
	}

	public class SkinnedDecalProjectorComponent : MonoBehaviour {
	}

	public class SkinnedDecalProjectorGroup : MonoBehaviour {
	}

	public class DecalsMeshRenderer : MonoBehaviour {
	}

	public class SkinnedDecalsMeshRenderer : MonoBehaviour {
	}

	public class Decals : MonoBehaviour {
		protected virtual DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject (GameObject a_GameObject) {
			return a_GameObject.AddComponent<DecalsMeshRenderer>();
		}

		/// <summary>Makes a renderer on a new object, as the decal system does when it builds its meshes.</summary>
		public DecalsMeshRenderer CreateDecalsMeshRenderer () {
			return AddDecalsMeshRendererComponentToGameObject(new GameObject("Decals Mesh Renderer"));
		}
	}

	public class SkinnedDecals : MonoBehaviour {
		protected virtual SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject (GameObject a_GameObject) {
			return a_GameObject.AddComponent<SkinnedDecalsMeshRenderer>();
		}

		/// <summary>Makes a renderer on a new object, as the decal system does when it builds its meshes.</summary>
		public SkinnedDecalsMeshRenderer CreateSkinnedDecalsMeshRenderer () {
			return AddSkinnedDecalsMeshRendererComponentToGameObject(new GameObject("Skinned Decals Mesh Renderer"));
		}
	}
}
