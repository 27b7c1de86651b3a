/*
 * Scatters up to five randomly chosen templates from auto over randomly chosen points in randpos
 * each time the object is enabled, with a short random delay before each one. OnEnable starts
 * rand. Each step coroutine waits, tries one placement, then starts the next step while count is
 * above its own step number, so rand through rand5 run strictly one after another. The two arrays
 * are shared state: each step nulls the template and point it used, so a later step that draws a
 * used slot places nothing and fewer than count copies can appear. Placed copies become children
 * of this object.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Instancieur : MonoBehaviour
{

	/// <summary>
	/// Templates to copy; a slot is set to null once used and stays null at runtime.
	/// </summary>
	public GameObject[] auto;
	/// <summary>
	/// Points whose position and rotation a copy takes; like auto, a used slot is nulled.
	/// </summary>
	public GameObject[] randpos;
	public float Rscale = 1.0f;
	public bool Rrotat;
	public Vector2 Rnumber;
	/// <summary>
	/// Number of placement attempts, capped at five by the rand to rand5 chain; at 1 or below only
	/// rand runs.
	/// </summary>
	public int count = 5;

	/// <summary>
	/// Runs on every enable, so a re-enable starts a fresh chain against the already nulled arrays.
	/// </summary>
	public virtual void OnEnable()
{
        
StartCoroutine_Auto(rand());
        
}

/// <summary>
/// Places the first piece, then chains to rand2.
/// </summary>
public virtual System.Collections.IEnumerator rand()
{
                    // The upper bound is itself random, so the wait lies between 0 and at most
                    // 0.15 seconds; for example, an inner draw of 0.1 gives a wait from 0 to 0.1.
                    yield return new WaitForSeconds(UnityEngine.Random.Range(0f, UnityEngine.Random.Range(0.05f, 0.15f)));
                    // Integer Random.Range excludes its max, so indices run from 0 to Length - 1;
                    // with 4 templates that is 0 to 3. The pick assumes a non-empty array, and the
                    // template and point are drawn independently.
                    int o1 = UnityEngine.Random.Range(0, ((System.Array)(auto)).Length);
                    int p1 = UnityEngine.Random.Range(0, ((System.Array)(randpos)).Length);
                    GameObject obj1 = auto[o1];
                    GameObject pos1 = randpos[p1];
                    // As in the later steps, a used template or point is skipped: after the object is
                    // enabled again, the first pick can land on one too.
                    if (obj1 != null && pos1 != null)
                    {
                        // The copy starts at the chosen point's position and rotation.
                        GameObject car1 = (GameObject)UnityEngine.Object.Instantiate(obj1, pos1.transform.position, pos1.transform.rotation);
                        if (Rrotat)
                        {
                            // Replaces the whole rotation with a yaw of a whole number of degrees
                            // from 0 to 359, dropping any tilt the point had.
                            car1.transform.rotation = Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360), 0));
                        }

                        // Nulling both slots limits each template and each point to one use.
                        auto[o1] = null;
                        randpos[p1] = null;
                        // Parenting after instantiation keeps the copy's world position and
                        // rotation.
                        car1.transform.parent = transform;
                    }
                    // Chaining here, after the placement, keeps the steps in order; with count 3,
                    // rand, rand2 and rand3 run.
                    if (count > 1)
                        StartCoroutine_Auto(rand2());
                 }

/// <summary>
/// Second step, working like rand; it starts rand3 when count exceeds 2.
/// </summary>
public virtual System.Collections.IEnumerator rand2()
{
                    yield return new WaitForSeconds(UnityEngine.Random.Range(0f, UnityEngine.Random.Range(0.05f, 0.15f)));
                    int o1 = UnityEngine.Random.Range(0, ((System.Array)(auto)).Length);
                    int p1 = UnityEngine.Random.Range(0, ((System.Array)(randpos)).Length);
                    GameObject obj1 = auto[o1];
                    GameObject pos1 = randpos[p1];
                    if (obj1 != null && pos1 != null)
                    {
                        GameObject car1 = (GameObject)UnityEngine.Object.Instantiate(obj1, pos1.transform.position, pos1.transform.rotation);
                        if (Rrotat)
                        {
                        car1.transform.rotation = Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360), 0));
                    }

                        auto[o1] = null;
                        randpos[p1] = null;
                        car1.transform.parent = transform;
                    }
                    if (count > 2)
                        StartCoroutine_Auto(rand3());
                 }

/// <summary>
/// Third step; it continues to rand4 when count exceeds 3.
/// </summary>
public virtual System.Collections.IEnumerator rand3()
{
                    yield return new WaitForSeconds(UnityEngine.Random.Range(0f, UnityEngine.Random.Range(0.05f, 0.15f)));
                    int o1 = UnityEngine.Random.Range(0, ((System.Array)(auto)).Length);
                    int p1 = UnityEngine.Random.Range(0, ((System.Array)(randpos)).Length);
                    GameObject obj1 = auto[o1];
                    GameObject pos1 = randpos[p1];
                    if (obj1 != null && pos1 != null)
                    {
                        GameObject car1 = (GameObject)UnityEngine.Object.Instantiate(obj1, pos1.transform.position, pos1.transform.rotation);
                        if (Rrotat)
                        {
                        car1.transform.rotation = Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360), 0));
                    }

                        auto[o1] = null;
                        randpos[p1] = null;
                        car1.transform.parent = transform;
                    }
                    if (count > 3)
                        StartCoroutine_Auto(rand4());
                 }

/// <summary>
/// Fourth step; it continues to rand5 when count exceeds 4.
/// </summary>
public virtual System.Collections.IEnumerator rand4()
{
                    yield return new WaitForSeconds(UnityEngine.Random.Range(0f, UnityEngine.Random.Range(0.05f, 0.15f)));
                    int o1 = UnityEngine.Random.Range(0, ((System.Array)(auto)).Length);
                    int p1 = UnityEngine.Random.Range(0, ((System.Array)(randpos)).Length);
                    GameObject obj1 = auto[o1];
                    GameObject pos1 = randpos[p1];
                    if (obj1 != null && pos1 != null)
                    {
                        GameObject car1 = (GameObject)UnityEngine.Object.Instantiate(obj1, pos1.transform.position, pos1.transform.rotation);
                        if (Rrotat)
                        {
                        car1.transform.rotation = Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360), 0));
                    }

                        auto[o1] = null;
                        randpos[p1] = null;
                        car1.transform.parent = transform;
                    }
                    if (count > 4)
                        StartCoroutine_Auto(rand5());
                 }

/// <summary>
/// Last step; it starts nothing, so a count above 5 yields no more placements.
/// </summary>
public virtual System.Collections.IEnumerator rand5()
{
                    yield return new WaitForSeconds(UnityEngine.Random.Range(0f, UnityEngine.Random.Range(0.05f, 0.15f)));
                    int o1 = UnityEngine.Random.Range(0, ((System.Array)(auto)).Length);
                    int p1 = UnityEngine.Random.Range(0, ((System.Array)(randpos)).Length);
                    GameObject obj1 = auto[o1];
                    GameObject pos1 = randpos[p1];
                    if (obj1 != null && pos1 != null)
                    {
                        GameObject car1 = (GameObject)UnityEngine.Object.Instantiate(obj1, pos1.transform.position, pos1.transform.rotation);
                        if (Rrotat)
                        {
                        car1.transform.rotation = Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360), 0));
                    }

                        auto[o1] = null;
                        randpos[p1] = null;
                        car1.transform.parent = transform;
                    }
                 }

public virtual void Main()
{
                }

}
