// Plays the engine's part: a small scene for each script, its frames run, and what the script did.
using System;
using System.Linq;
using UnityEngine;

// Instancieur: three templates, four spawn points, count 5, Rrotat on.
var holder = new GameObject("Instancieur");
var instancieur = holder.AddComponent<Instancieur>();
instancieur.auto = new[] { "car", "truck", "bus" }.Select(n => new GameObject(n) { tag = "Piece" }).ToArray();
instancieur.randpos = new GameObject[4];
for (int i = 0; i < 4; i++)
{
	instancieur.randpos[i] = new GameObject("spawn " + i);
	instancieur.randpos[i].transform.position = new Vector3(10 * i, 0, 5);
}
instancieur.count = 5;
instancieur.Rrotat = true;
for (int frame = 0; frame < 50; frame++)
	Engine.Frame(0.02f);
foreach (var piece in GameObject.FindGameObjectsWithTag("Piece"))
	if (piece.transform.parent == holder.transform)
		Console.WriteLine($"placed {piece.name} at {piece.transform.position}, yaw {piece.transform.rotation.eulerAngles.y}");

// mapper: four markers "0" to "3", one editor frame.
for (int i = 0; i < 4; i++)
{
	var marker = new GameObject("" + i) { tag = "EditorOnly" };
	marker.transform.position = new Vector3(8 * i, i, 4 * (i % 2));
	marker.transform.rotation = Quaternion.Euler(new Vector3(15 * i, 0, 0));
}
var road = new GameObject("road").AddComponent<mapper>();
road.line = road.gameObject.AddComponent<MegaShapeCircle>();
road.ready = true;
Engine.Frame(0.02f);
foreach (var knot in road.line.splines[0].knots)
	Console.WriteLine($"knot at {knot.p}: in {knot.invec}, out {knot.outvec}, twist {knot.twist}");

// Invoke_admob: one frame.
new GameObject("ads").AddComponent<Invoke_admob>();
Engine.Frame(0.02f);
Console.WriteLine($"ad unit {AndroidAdMobController.instance.adUnitID}, interstitials {AndroidAdMobController.instance.interstisialsUnitID}");
