/*
 * Tests that an Instancieur scene places pieces at spawn points, that mapper builds spline knots
 * from markers, and that Invoke_admob hands unit IDs to a controller. Scene builds the holder with
 * its templates and spawn points. Run advances the engine and collects the placed pieces, so each
 * test builds a scene, runs it, then checks the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene is one per process: one class, so the tests don't run in parallel.
public class ScriptTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this clears the shared scene before every test.
	/// </summary>
	public ScriptTests() => Engine.Clear();

	class Probe : Instancieur
	{
		public bool chained;

		/// <summary>
		/// Records that the chained step was started, then calls the base step so placement behaves
		/// as usual.
		/// </summary>
		public override IEnumerator rand2()
		{
			chained = true;
			return base.rand2();
		}
	}

	static T Scene<T>(int templates, int points, int count, bool rrotat = false) where T : Instancieur, new()
	{
		var instancieur = new GameObject("holder").AddComponent<T>();
		// The templates are tagged "Piece", but Run keeps only pieces parented to the holder.
		instancieur.auto = Enumerable.Range(0, templates).Select(i => new GameObject("piece " + i) { tag = "Piece" }).ToArray();
		instancieur.randpos = Enumerable.Range(0, points).Select(i => new GameObject("spawn " + i)).ToArray();
		// Spawn i sits at (i, 0, 2i), so each position names exactly one spawn point.
		for (int i = 0; i < points; i++)
			instancieur.randpos[i].transform.position = new Vector3(i, 0, 2 * i);
		instancieur.count = count;
		instancieur.Rrotat = rrotat;
		return instancieur;
	}

	static List<GameObject> Run(Instancieur instancieur)
	{
		// Fifty frames of 0.02 seconds give the coroutines one simulated second to finish.
		for (int frame = 0; frame < 50; frame++)
			Engine.Frame(0.02f);
		return GameObject.FindGameObjectsWithTag("Piece").Where(p => p.transform.parent == instancieur.transform).ToList();
	}

	[Fact]
	public void EnablingPlacesPiecesAtDistinctSpawnPoints()
	{
		var instancieur = Scene<Instancieur>(3, 4, 5, true);
		var spawns = instancieur.randpos.Select(p => p.transform.position).ToList();
		var at = Run(instancieur).Select(p => p.transform.position).ToList();
		// With count 5 but only 3 templates and 4 spawns, between 1 and 3 pieces can be placed.
		Assert.InRange(at.Count, 1, 3);
		Assert.Equal(at.Count, at.Distinct().Count());
		Assert.All(at, p => Assert.Contains(p, spawns));
		// Each placed piece leaves one template entry and one spawn entry set to null.
		Assert.Equal(at.Count, instancieur.auto.Count(a => a == null));
		Assert.Equal(at.Count, instancieur.randpos.Count(p => p == null));
	}

	[Fact]
	public void CountOnePlacesOnePieceAndStartsNoFurtherStep()
	{
		var probe = Scene<Probe>(3, 4, 1);
		Assert.Single(Run(probe));
		Assert.False(probe.chained);
	}

	[Fact]
	public void APickOfAUsedEntryPlacesNothing()
	{
		var instancieur = Scene<Instancieur>(1, 4, 5);
		Assert.Single(Run(instancieur));
		// Enabled again: the first step too now picks the used template.
		instancieur.OnEnable();
		Assert.Single(Run(instancieur));
	}

	[Theory, InlineData(false), InlineData(true)]
	public void RrotatReplacesTheRotationWithAWholeYaw(bool rrotat)
	{
		var instancieur = Scene<Instancieur>(1, 1, 1, rrotat);
		var spawn = new Vector3(10, 45.5f, 0);
		instancieur.randpos[0].transform.rotation = Quaternion.Euler(spawn);
		var angles = Run(instancieur).Single().transform.rotation.eulerAngles;
		if (!rrotat)
			Assert.Equal(spawn, angles);
		else
		{
			// With Rrotat, the spawn's pitch of 10 and fractional yaw of 45.5 are replaced by a
			// whole yaw from 0 to 359.
			Assert.Equal((0f, 0f), (angles.x, angles.z));
			Assert.InRange(angles.y, 0, 359);
			Assert.Equal(MathF.Floor(angles.y), angles.y);
		}
	}

	[Fact]
	public void MapperLaysKnotsThroughTheMarkersOnlyWhenReady()
	{
		Vector3[] at = { new Vector3(0, 0, 0), new Vector3(8, 0, 0), new Vector3(8, 0, 8) };
		for (int i = 0; i < 3; i++)
		{
			var marker = new GameObject("" + i) { tag = "EditorOnly" };
			marker.transform.position = at[i];
			marker.transform.rotation = Quaternion.Euler(new Vector3(30 * i, 0, 0));
		}
		var road = new GameObject("road").AddComponent<mapper>();
		road.line = road.gameObject.AddComponent<MegaShapeCircle>();
		// A frame before ready is set must lay no knots.
		Engine.Frame(0.02f);
		Assert.Empty(road.line.splines[0].knots);

		road.ready = true;
		Engine.Frame(0.02f);
		var k = road.line.splines[0].knots;
		Assert.Equal(3, k.Count);
		Assert.Equal((at[0], at[0], new Vector3(4, 0, 0), 0f), (k[0].p, k[0].invec, k[0].outvec, k[0].twist));
		// The middle knot's in vector (6,0,0) lies three quarters along the first 8-unit leg. Its
		// out vector (8,0,2) lies a quarter along the second leg, and its twist is the marker's
		// 30-degree x rotation.
		Assert.Equal((at[1], new Vector3(6, 0, 0), new Vector3(8, 0, 2), 30f), (k[1].p, k[1].invec, k[1].outvec, k[1].twist));
		Assert.Equal((at[2], new Vector3(8, 0, 4), at[2], 0f), (k[2].p, k[2].invec, k[2].outvec, k[2].twist));
	}

	[Fact]
	public void InvokeAdmobGivesTheControllerBothIDs()
	{
		new GameObject("ads").AddComponent<Invoke_admob>();
		Engine.Frame(0.02f);
		Assert.Equal("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AndroidAdMobController.instance.adUnitID);
		Assert.Equal("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AndroidAdMobController.instance.interstisialsUnitID);
	}
}
