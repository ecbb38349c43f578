/*
 * Subclasses SkinnedDecals and overrides its renderer hook so that the skinned renderer added to a
 * GameObject is a DS_SkinnedDecalsMeshRenderer.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_SkinnedDecals:SkinnedDecals
{
    protected override SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
    {
        return a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>();
    }
}
