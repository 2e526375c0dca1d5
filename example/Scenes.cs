/*
 * Builds each scene's objects in code: Program registers MainMenu and SampleScene with
 * SceneManager, and Engine.Frame calls the one asked for after emptying its object list. Each
 * builder first clears controls, then wires the scripts' fields to new objects and registers its
 * commands in controls under the words that Program.Command looks up. Body makes an object tagged
 * with its own name, with a Collider2D box and, for moving things, a Rigidbody2D. Label makes a
 * Text, and Press makes a Button. The enemy and bonus prefabs are built last and taken out of
 * Engine.objects, so only the GameControl fields keep them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Builds in code the two scenes that Unity would load
public static class Scenes
{
    // The buttons of the scene shown, by the command that presses them
    public static Dictionary<string,(GameObject button,Action press,Action release)> controls=new Dictionary<string,(GameObject,Action,Action)>();

    public static void MainMenu()
    {
        // Clearing first drops the previous scene's commands, whose buttons are no longer in
        // Engine.objects.
        controls.Clear();
        MainMenuControl menu=new GameObject("MainMenuControl").AddComponent<MainMenuControl>();
        menu.highestScoreText=Label("highestScoreText",null);
        // With no release action, Command runs a single frame after pressing.
        Press("start",null,menu.StartGame,null);
        Press("exit",null,menu.ExitGame,null);
    }

    public static void SampleScene()
    {
        controls.Clear();
        GameObject control=new GameObject("GameControl");
        control.tag="GameControl";
        control.AddComponent<AudioSource>();
        GameControl game=control.AddComponent<GameControl>();
        game.camera=new GameObject("Main Camera").AddComponent<Camera>();
        game.shootingClip=new AudioClip{name="shoot"};
        game.bonusClip=new AudioClip{name="bonus"};
        game.gameOverClip=new AudioClip{name="gameover"};

        BallMove ball=Body("ball",0,-4.74f,0.5f,0.5f,true).AddComponent<BallMove>();
        ball.BallSpeed=50;
        ball.pointText=Label("pointText",null);
        ball.countDownText=Label("countDownText",null);
        // Player sits on the ball's line at y -4.74 and Player2 at 4.76, matching the two shooting
        // areas below. The left, right and stop commands move both shooters at once.
        PlayerMove[] players={Shooter("Player",-4.74f),Shooter("Player2",4.76f)};
        game.trueShootingArea1=Body("TrueShootingArea1",0,-4.74f,2,1,false);
        game.trueShootingArea2=Body("TrueShootingArea2",0,4.76f,2,1,false);
        // The sensor strips lie between the shooters' lines and the enemies' band
        foreach(string strip in new[]{"AreaColliderBot","AreaColliderTop"})
        {
            // Each strip is 22 wide and 0.4 tall at y ±3.8, so it spans 3.6 to 4.0 from the middle
            // on its side.
            TrueShootingArea area=Body(strip,0,strip=="AreaColliderBot" ? -3.8f : 3.8f,22,0.4f,false).AddComponent<TrueShootingArea>();
            area.trueShootingAreaBot=game.trueShootingArea1;
            area.trueShootingAreaTop=game.trueShootingArea2;
        }
        // The borders' inner edges enclose x -10.5 to 10.5 and y -6 to 6. For example, BorderLeft
        // sits at -11 with width 1, so its inner edge reaches -10.5.
        Body("BorderLeft",-11,0,1,14,false).AddComponent<Sinirlar>();
        Body("BorderRight",11,0,1,14,false).AddComponent<Sinirlar>();
        Body("BorderBottom",0,-6.5f,24,1,false).AddComponent<Sinirlar>();
        Body("BorderTop",0,6.5f,24,1,false).AddComponent<Sinirlar>();

        GameObject music=new GameObject("Music");
        AudioSource musicSource=music.AddComponent<AudioSource>();
        musicSource.clip=new AudioClip{name="music"};
        music.AddComponent<AspectRatioForcer>();
        musicSource.Play();

        game.textArea=new GameObject("textArea");
        game.situationText=Label("situationText",game.textArea);
        // Shoot gets AntiShoot as its release, so Command holds it for 10 frames (0.2 s) and then
        // calls AntiShoot.
        game.btnShoot=Press("shoot",null,ball.Shoot,ball.AntiShoot).GetComponent<Button>();
        GameObject left=Press("left",null,() => Array.ForEach(players,p => p.MoveLeft()),null);
        Press("right",null,() => Array.ForEach(players,p => p.MoveRight()),null);
        // stop has no button of its own: it borrows left's object, so Command accepts it only
        // while left is active in the hierarchy.
        controls["stop"]=(left,() => Array.ForEach(players,p => p.SetVelocityZero()),null);
        game.panel=new GameObject("panel");
        Panel panel=game.panel.AddComponent<Panel>();
        panel.scoreText=Label("scoreText",game.panel);
        panel.numberofShoots=Label("numberofShoots",game.panel);
        panel.newHighestScore=Label("newHighestScore",game.panel);
        Press("again",game.panel,panel.PlayAgain,null);

        // Prefabs, kept out of the scene
        GameObject enemy=Body("Enemy",0,0,0.6f,0.6f,true);
        enemy.AddComponent<EnemyobjectMove>().speed=25;
        enemy.AddComponent<EnemyObjectRotation>();
        enemy.AddComponent<AudioSource>();
        GameObject bonus=Body("Bonus",0,0,0.6f,0.6f,true);
        bonus.AddComponent<Bonus>().speed=25;
        Engine.objects.Remove(enemy);
        Engine.objects.Remove(bonus);
        game.enemy=enemy;
        game.bonusProperty=bonus;
    }

    static GameObject Body(string name,float x,float y,float width,float height,bool moving)
    {
        GameObject body=new GameObject(name);
        body.tag=name;
        body.transform.position=new Vector3(x,y,0);
        // size is in unscaled units; Engine's overlap test multiplies it by the object's
        // localScale.
        body.AddComponent<Collider2D>().size=new Vector2(width,height);
        if(moving)
        {
            body.AddComponent<Rigidbody2D>();
        }
        return body;
    }

    static PlayerMove Shooter(string name,float y)
    {
        PlayerMove player=Body(name,0,y,1.5f,0.5f,true).AddComponent<PlayerMove>();
        player.characterSpeed=5;
        player.minX=-6.9f;
        player.maxX=6.9f;
        return player;
    }

    static Text Label(string name,GameObject parent)
    {
        GameObject label=new GameObject(name);
        label.transform.parent=parent?.transform;
        return label.AddComponent<Text>();
    }

    static GameObject Press(string command,GameObject parent,Action press,Action release)
    {
        GameObject button=new GameObject(command);
        button.transform.parent=parent?.transform;
        button.AddComponent<Button>();
        // A second Press with the same command replaces the first entry.
        controls[command]=(button,press,release);
        return button;
    }
}
