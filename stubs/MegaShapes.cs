// Small working replacement for the spline-shapes plug-in, which no registry serves: only what
// mapper calls. The loft layers, which build meshes along the shape, are plain stand-ins.
using System.Collections.Generic;
using UnityEngine;

public class MegaKnot
{
	public Vector3 p, invec, outvec;
	public float twist;
}

public class MegaSpline
{
	public List<MegaKnot> knots = new List<MegaKnot>();
}

public class MegaShapeCircle : MonoBehaviour
{
	public List<MegaSpline> splines = new List<MegaSpline> { new MegaSpline() };

	// A knot past the end of the spline is added.
	MegaKnot Knot(int spline, int knot)
	{
		var knots = splines[spline].knots;
		while (knots.Count <= knot)
			knots.Add(new MegaKnot());
		return knots[knot];
	}

	public void SetKnot(int spline, int knot, Vector3 p, Vector3 invec, Vector3 outvec)
	{
		var k = Knot(spline, knot);
		k.p = p;
		k.invec = invec;
		k.outvec = outvec;
	}

	public void SetKnotPos(int spline, int knot, Vector3 p) => Knot(spline, knot).p = p;
}

public class MegaLoftLayerSimple : MonoBehaviour { }

public class MegaLoftLayerClone : MonoBehaviour { }
