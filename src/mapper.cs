/*
 * Each frame while ready is set, including in the editor, reshapes the first spline of line from
 * scene objects named "0", "1" and so on, with the count taken from objects tagged EditorOnly. End
 * knots get handles halfway toward their single neighbour, while interior knots get shorter
 * handles and take their twist from the object's x rotation.
 */
using UnityEngine;
[ExecuteInEditMode()]

public class mapper : MonoBehaviour {

	public Transform target;
	public MegaShapeCircle line;
	public AnimationCurve curve;
	public MegaLoftLayerSimple ground;
    public MegaLoftLayerClone deco1;
    public MegaLoftLayerClone deco2;
    public bool ready;

    public GameObject[] item;
    
	void Update () 
	{
        
        if (ready) 
		{
			item = GameObject.FindGameObjectsWithTag("EditorOnly");

			for(int i =0;i<item.Length;i++)
			{
                Vector3 forward     = GameObject.Find (""+i).transform.position;

				if(i==0)
				{
					Vector3 invec	 	 	= forward;
					Vector3 outvec		 	= Vector3.Lerp(forward, GameObject.Find (""+(i+1)).transform.position, 0.5f);
					line.SetKnot(0, i, forward,invec, outvec);
				}

				if(i==item.Length-1)
				{
					Vector3 invec	 	 	= Vector3.Lerp(forward, GameObject.Find (""+(i-1)).transform.position, 0.5f);
					Vector3 outvec		 	= forward;
					line.SetKnot(0, i, forward, invec, outvec);
				}

				line.SetKnotPos(0, i, forward);

				if(i!=0&&i!=item.Length-1)
				{

					// With a neighbour 4 units away, each interior handle sits 1 unit toward it.
					Vector3 invec	 	 	= Vector3.Lerp(forward, GameObject.Find (""+(i-1)).transform.position, 0.25f);
					Vector3 outvec		 	= Vector3.Lerp(forward, GameObject.Find (""+(i+1)).transform.position, 0.25f);
					line.SetKnot(0, i, forward,invec, outvec);
					line.splines[0].knots[i].twist = GameObject.Find(""+i).transform.rotation.eulerAngles.x;
				}
			}
		}


	}
	
}
