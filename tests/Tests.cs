/*
 * Drives Level through the stub frame loop and checks each drop script only by what it leaves
 * behind: item pose and scale, renderer, collider and zone flags, Counter and the panel. Time,
 * Counter and the behaviour list are static and persist across tests, so the checks use relative
 * Run durations.
 */
using System;
using System.Numerics;
using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class Tests
{
    [Fact]
    public void DropAreaTakesPickedItemAndCompletesAfterThreeSeconds()
    {
        var level = new Level();
        // Unpicked item: the rope never grabs it, so this zone must stay idle.
        var (idle, unpicked) = level.Deliver(typeof(DropArea), new Vector3(1, 0, 2), false);
        var (zone, item) = level.Deliver(typeof(DropArea), new Vector3(3, 0, 2));
        // Deliver's 0.1 s of frames has already put the picked item on the rope.
        Equal(level.rope.transform.position, item.transform.position);
        Player.Run(1.1f);
        True(idle.GetComponent<Renderer>().enabled);
        Equal(Vector3.Zero, unpicked.transform.position);
        Equal(zone.transform.position, item.transform.position);
        Equal(zone.transform.rotation, item.transform.rotation);
        False(zone.GetComponent<Renderer>().enabled);
        Player.Run(1.8f);
        False(level.panel.activeSelf);
        // The panel follows about 3 s after the trigger: inactive at 2.9 s, active at 3.1 s.
        Player.Run(0.2f);
        True(level.panel.activeSelf);
    }

    [Theory]
    [InlineData(typeof(DropPoint3))]
    [InlineData(typeof(Level_5.DropArea2))]
    [InlineData(typeof(Level_7.DropPoint2))]
    public void DropPointCompletesAtOnce(Type script)
    {
        var level = new Level();
        var (zone, item) = level.Deliver(script, new Vector3(2, 0, 1));
        // Active right after Deliver returns, so completion happens within the trigger call.
        True(level.panel.activeSelf);
        Player.Run(1.1f);
        Equal(zone.transform.position, item.transform.position);
    }

    [Fact]
    public void DropObjectCompletesThreeSecondsAfterFifthDelivery()
    {
        var level = new Level();
        for (var count = 1; count <= 4; count++)
        {
            var (zone, item) = level.Deliver(typeof(DropObject), new Vector3(count, 0, 0));
            // Assumes Counter starts at 0; the end of this test expects it back at 0.
            Equal(count, Counter.Count);
            False(zone.activeSelf);
            False(item.GetComponent<Collider>().enabled);
            Player.Run(1.1f);
            Equal(zone.transform.localScale, item.transform.localScale);
        }
        var (last, _) = level.Deliver(typeof(DropObject), new Vector3(5, 0, 0));
        True(last.activeSelf);
        Player.Run(2.9f);
        False(level.panel.activeSelf);
        Player.Run(0.2f);
        True(level.panel.activeSelf);
        False(last.activeSelf);
        Equal(0, Counter.Count);
    }

    [Fact]
    public void IntroMovieStartsAfterFourSeconds()
    {
        var level = new Level();
        Player.Run(3.9f);
        False(level.movie.enabled);
        Player.Run(0.2f);
        True(level.movie.enabled);
    }
}
