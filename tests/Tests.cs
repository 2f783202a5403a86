using System;
using System.Numerics;
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void DropAreaTakesPickedItemAndCompletesAfterThreeSeconds()
    {
        var level = new Level();
        var (idle, unpicked) = level.Deliver(typeof(DropArea), new Vector3(1, 0, 2), false);
        var (zone, item) = level.Deliver(typeof(DropArea), new Vector3(3, 0, 2));
        Assert.Equal(level.rope.transform.position, item.transform.position);
        Player.Run(1.1f);
        Assert.True(idle.GetComponent<Renderer>().enabled);
        Assert.Equal(Vector3.Zero, unpicked.transform.position);
        Assert.Equal(zone.transform.position, item.transform.position);
        Assert.Equal(zone.transform.rotation, item.transform.rotation);
        Assert.False(zone.GetComponent<Renderer>().enabled);
        Player.Run(1.8f);
        Assert.False(level.panel.activeSelf);
        Player.Run(0.2f);
        Assert.True(level.panel.activeSelf);
    }

    [Theory]
    [InlineData(typeof(DropPoint3))]
    [InlineData(typeof(Level_5.DropArea2))]
    [InlineData(typeof(Level_7.DropPoint2))]
    public void DropPointCompletesAtOnce(Type script)
    {
        var level = new Level();
        var (zone, item) = level.Deliver(script, new Vector3(2, 0, 1));
        Assert.True(level.panel.activeSelf);
        Player.Run(1.1f);
        Assert.Equal(zone.transform.position, item.transform.position);
    }

    [Fact]
    public void DropObjectCompletesThreeSecondsAfterFifthDelivery()
    {
        var level = new Level();
        for (var count = 1; count <= 4; count++)
        {
            var (zone, item) = level.Deliver(typeof(DropObject), new Vector3(count, 0, 0));
            Assert.Equal(count, Counter.Count);
            Assert.False(zone.activeSelf);
            Assert.False(item.GetComponent<Collider>().enabled);
            Player.Run(1.1f);
            Assert.Equal(zone.transform.localScale, item.transform.localScale);
        }
        var (last, _) = level.Deliver(typeof(DropObject), new Vector3(5, 0, 0));
        Assert.True(last.activeSelf);
        Player.Run(2.9f);
        Assert.False(level.panel.activeSelf);
        Player.Run(0.2f);
        Assert.True(level.panel.activeSelf);
        Assert.False(last.activeSelf);
        Assert.Equal(0, Counter.Count);
    }

    [Fact]
    public void IntroMovieStartsAfterFourSeconds()
    {
        var level = new Level();
        Player.Run(3.9f);
        Assert.False(level.movie.enabled);
        Player.Run(0.2f);
        Assert.True(level.movie.enabled);
    }
}
