/*
 * Declares a concrete skinned renderer type deriving from SkinnedDecalsMeshRenderer that adds no
 * members.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_SkinnedDecalsMeshRenderer : SkinnedDecalsMeshRenderer
{
}
