/*
 * Declares a concrete skinned projector group type deriving from SkinnedDecalProjectorGroup that
 * adds no members.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_SkinnedDecalProjectorGroup:SkinnedDecalProjectorGroup
{

}
