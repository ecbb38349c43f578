/*
 * Declares a concrete projector type deriving from DecalProjectorComponent that adds no members of
 * its own.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_DecalProjector :  DecalProjectorComponent
{

}
