/*
 * Declares a concrete projector group type deriving from DecalProjectorGroup with an empty body.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_DecalProjectorGroup : DecalProjectorGroup
{
}
