/*
 * Declares a concrete renderer type deriving from DecalsMeshRenderer that adds no members.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_DecalsMeshRenderer : DecalsMeshRenderer
{
}
