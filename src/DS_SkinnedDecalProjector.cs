/*
 * Declares a concrete skinned projector type deriving from SkinnedDecalProjectorComponent with an
 * empty body.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_SkinnedDecalProjector :  SkinnedDecalProjectorComponent
{
}
