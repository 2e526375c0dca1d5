/*
 * Plays the game through Play's typed commands and checks the text screen (labels, the x and y
 * printed for objects, the sounds line), plus PlayerPrefs, Application.hasQuit and live Engine
 * objects. Each test starts fresh from Play's constructor with seed 1 unless a theory reseeds it.
 * Distances rest on the speeds Play's helpers divide by: 5 units a second for the shooters and 10
 * for the rising ball.
 */
using UnityEngine;
using Xunit;

// One test for each job of the game
public class JobTests : Play
{
    [Fact]
    public void MenuShowsHighScoreStartsTheGameAndQuits()
    {
        PlayerPrefs.SetInt("HighestScore",42);
        screen=Program.Start();
        Assert.True(Shows("MY HIGH SCORE :42"));
        Type("start");
        Assert.True(Shows("POINTS :0") && Shows("Time : 5") && Shows("[shoot]"));
        // Program.Start restarts the game, and its returned screen is dropped because the next
        // Type sets screen anew.
        Program.Start();
        Type("exit");
        Assert.True(Application.hasQuit);
        Program.Start();
        Type("esc");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void LeftAndRightMoveBothShootersWithinTheirLimits()
    {
        Type("start","left");
        Wait(1);
        Type("stop","wait 1");
        Assert.Equal(-5.1f,Place("Player").Value.x,2);
        Assert.Equal(-5.1f,Place("Player2").Value.x,2);
        Type("left","wait 2","stop","wait 0.1");
        // Two more seconds at 5 units a second would pass -15, so -6.9 is the left limit, and 6.9
        // is the right one for Player2.
        Assert.Equal(-6.9f,Place("Player").Value.x,2);
        Type("right","wait 4","stop","wait 0.1");
        Assert.Equal(6.9f,Place("Player2").Value.x,2);
    }

    [Fact]
    public void HoldingTheBallCountsDownToGameOver()
    {
        Type("start","wait 2");
        Assert.True(Shows("Time : 3"));
        Assert.Equal(Place("Player"),Place("ball"));
        // With 5.1 seconds in all, the five-second hold has run out, so the ball is gone and the
        // game-over score shows.
        Type("wait 3.1");
        Assert.Null(Place("ball"));
        Assert.True(Shows("SCORE: 0"));
    }

    [Fact]
    public void ShotWithTheShootersSpeedIsCaughtAndScored()
    {
        Type("start","wait 1","right","shoot");
        Assert.Contains("Sounds: shoot",screen);
        Wait(1);
        Assert.True(Shows("POINTS :16"));
        Assert.Equal(Place("Player2"),Place("ball"));
    }

    [Fact]
    public void ShotOutsideTheLitZoneEndsTheGame()
    {
        // Half a second moving right carries the shooters 2.5 units, out of the lit zone.
        Type("start","right","wait 0.5","stop","shoot");
        Assert.Null(Place("ball"));
        Assert.Contains("Sounds: gameover",screen);
    }

    [Fact]
    public void LitZonesSwapWhenTheBallLeavesASide()
    {
        Type("start","shoot");
        Assert.Null(Place("TrueShootingArea1"));
        Vector2 top=Place("TrueShootingArea2").Value;
        Wait(1);
        // While the ball rises only the top zone is lit, so the top shooter is moved under it
        // before firing.
        MoveTo("Player2",top.x);
        Type("fire");
        Assert.Null(Place("TrueShootingArea2"));
        Vector2 bottom=Place("TrueShootingArea1").Value;
        // The bottom zone comes back at y -4.74, the height ShootAt counts the ball from.
        Assert.Equal(-4.74f,bottom.y);
        Wait(1);
        Assert.Equal(Place("Player"),Place("ball"));
    }

    [Fact]
    public void EnemiesFlySpinningFromTheLeftAndOneHittingTheBallEndsTheGame()
    {
        Type("start","wait 1.1");
        Assert.Equal(-9.11f,Place("Enemy(Clone)").Value.x,2);
        Assert.True(Find("Enemy(Clone)").transform.eulerAngles.z>0);
        ShootAt("Enemy(Clone)");
        Assert.Null(Place("ball"));
        Assert.True(Shows("SCORE: 0"));
        // The enemy stays, and only the ball is removed.
        Assert.NotNull(Place("Enemy(Clone)"));
    }

    [Theory]
    [InlineData(3,"BIGGER SHOOTERS")]
    [InlineData(4,"EXTRA POINTS")]
    [InlineData(5,"FASTER BALL")]
    [InlineData(6,"SLOW ENEMIES")]
    public void BonusTakenByTheBallGivesItsEffectForFourSeconds(int seed,string bonus)
    {
        // Each seed makes the first bonus a different kind.
        UnityEngine.Random.InitState(seed);
        Type("start","wait 0.2");
        ShootAt("Bonus(Clone)");
        Assert.True(Shows(bonus));
        // seen holds every screen since the start, so the word bonus on any of them passes.
        Assert.Contains("bonus",seen);
        if(bonus=="BIGGER SHOOTERS")
        {
            Assert.Equal(1.5f,Find("Player2").transform.localScale.x);
            Wait(4);
            Assert.Equal(1f,Find("Player2").transform.localScale.x);
        }
        else if(bonus=="EXTRA POINTS")
        {
            Assert.True(Shows("POINT :60"));
            // While extra points is in force, enemies and then a new bonus are measured at 6 units
            // a second.
            Assert.Equal(6f,Speed("Enemy(Clone)"),1);
            Wait(2.2f);
            Assert.Equal(6f,Speed("Bonus(Clone)"),1);
        }
        else if(bonus=="FASTER BALL")
        {
            Wait(0.8f);
            MoveTo("Player2",Place("TrueShootingArea2").Value.x);
            Type("shoot");
            Assert.Equal(0.76f,Place("ball").Value.y,1);
            Wait(2);
            MoveTo("Player",Place("TrueShootingArea1").Value.x);
            Type("shoot");
            Assert.Equal(-2.74f,Place("ball").Value.y,1);
        }
        else
        {
            // Slowed enemies cover 2 units a second. Three seconds later they are back at 5, and
            // the ball has survived.
            Assert.Equal(2f,Speed("Enemy(Clone)"),1);
            MoveTo("Player2",Place("TrueShootingArea2").Value.x);
            Type("shoot","wait 3");
            Assert.Equal(5f,Speed("Enemy(Clone)"),1);
            Assert.NotNull(Place("ball"));
        }
        Wait(4);
        Assert.False(Shows(bonus));
    }

    [Fact]
    public void WhatLeavesTheFieldIsRemovedAndTheBallLeavingEndsTheGame()
    {
        Type("start","wait 1","right","shoot","stop","wait 1.5");
        Assert.Null(Place("ball"));
        Assert.Contains("Sounds: gameover",seen);
        Wait(6);
        // Six seconds let enemies fly past the right side, and none beyond x 10.5 may remain.
        Assert.DoesNotContain(Engine.objects,o => o.name=="Enemy(Clone)" && o.transform.position.x>10.5f);
    }

    [Fact]
    public void GameOverShowsThePanelStoresTheHighScoreAndPlaysAgain()
    {
        PlayerPrefs.SetInt("HighestScore",10);
        // One caught shot ends at 16, above the stored 10, and then holding the ball for 5.5
        // seconds ends the game.
        Type("start","wait 1","shoot","wait 1","wait 5.5");
        Assert.True(Shows("SCORE: 16") && Shows("Number of Shoots: 1") && Shows("NEW HIGH SCORE!!!") && Shows("[again]"));
        Assert.False(Shows("[shoot]"));
        Assert.Contains("Sounds: gameover",screen);
        // Only the red channel is compared to check for the grey background.
        Assert.Equal(Color.grey.r,Find("Main Camera").GetComponent<Camera>().backgroundColor.r);
        Assert.Equal(16,PlayerPrefs.GetInt("HighestScore"));
        Type("again");
        Assert.True(Shows("POINTS :0") && Shows("[shoot]"));
        Assert.False(Shows("SCORE: 16"));
        Type("wait 5.5");
        Assert.True(Shows("SCORE: 0"));
        Assert.False(Shows("NEW HIGH SCORE!!!"));
        Assert.Equal(16,PlayerPrefs.GetInt("HighestScore"));
        Type("esc");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void OldVersionsForcerSetsLandscapeAndMutesTheMusicAtGameOver()
    {
        Type("start");
        Assert.Contains("Sounds: music",screen);
        Assert.Equal(ScreenOrientation.LandscapeLeft,UnityEngine.Screen.orientation);
        Assert.False(Find("Music").GetComponent<AudioSource>().mute);
        Type("wait 5.5");
        Assert.True(Find("Music").GetComponent<AudioSource>().mute);
    }

    // The rules the jobs rest on

    [Fact]
    public void CatchScoresOneWhenTheTimeLeftRoundsToZero()
    {
        // At 4.6 seconds, the 0.4 seconds left round to zero, yet the catch still scores 1.
        Type("start","wait 4.6","shoot","wait 1");
        Assert.True(Shows("POINTS :1"));
    }
}
