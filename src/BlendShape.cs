/*
 * Holds one blend shape index and its weight as a serializable pair, with an empty constructor.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;
using Photon;

[Serializable]
public class BlendShape
{
	public int blendShapeId;
	public float weightValue;

	public BlendShape()
	{

	}

	public BlendShape(int _blendShapeId,float _weightValue)
	{
		blendShapeId = _blendShapeId;
		weightValue = _weightValue;
	}
}
