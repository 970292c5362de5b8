using System.Linq;
using UnityEngine;
using Xunit;

// Gravity flip, lava, fish, enemies, level objects.
public class LevelTests : SceneTest
{
    readonly Collider2D player;

    public LevelTests() => player = Body("Player", 7, 0);

    [Fact]
    public void GravityFlipsThePlayerAndKeepsHisFacing()
    {
        // An uneven scale with x negative shows that the flip negates y only: x stays -3.5373, so
        // he keeps facing left.
        player.transform.localScale = new Vector3(-3.5373f, 3.5373f, 1.1791f);
        var up = Add<GravityUp>();
        var normal = Add<GravityNormal>();
        up.Player = normal.Player = player.gameObject;
        Touch(up, player);
        Assert.Equal(9.81f, Physics2D.gravity.y);
        Assert.Equal((-3.5373f, -3.5373f), (player.transform.localScale.x, player.transform.localScale.y));

        Touch(normal, player);
        Assert.Equal(-9.81f, Physics2D.gravity.y);
        Assert.Equal((-3.5373f, 3.5373f), (player.transform.localScale.x, player.transform.localScale.y));
    }

    /// <summary>
    /// A Lava-tagged body with its own Rigidbody2D at y -3, and a LavaHigh whose LavaPos lies at
    /// the same height; one frame runs before any contact.
    /// </summary>
    Rigidbody2D Lava(out LavaHigh high)
    {
        var lava = Body("Lava", 0, -3).gameObject.AddComponent<Rigidbody2D>();
        high = Add<LavaHigh>();
        high.LavaPos = Body("Untagged", 0, -3).transform;
        Frames(1);
        return lava;
    }

    [Fact]
    public void LavaRisesWhileThePlayerIsInItsZoneAndSinksWhenHeLeaves()
    {
        Rigidbody2D lava = Lava(out LavaHigh high);
        Touch(high, player);
        Frames(1);
        // Inside the zone the lava rises at 1.5; after he leaves it sinks at 1.
        Assert.Equal(1.5f, lava.velocity.y);
        Leave(high, player);
        Frames(1);
        Assert.Equal(-1f, lava.velocity.y);

        var back = Add<LavaBack>();
        back.LavaPos = high.LavaPos;
        Frames(1);
        // Raised to y 2, the lava is put straight back to LavaPos at y -3 by the LavaBack touch,
        // with no frame in between.
        lava.transform.position = new Vector3(0, 2, 0);
        Touch(back, player);
        Assert.Equal(-3f, lava.transform.position.y);
    }

    [Fact]
    public void LavaBelowItsFloorGoesBackAndStops()
    {
        Rigidbody2D lava = Lava(out LavaHigh high);
        Leave(high, player);
        // At y -5.3 the lava lies 2.3 below LavaPos; one frame later it sits at -3 again with its
        // vertical speed 0.
        lava.transform.position = new Vector3(0, -5.3f, 0);
        Frames(1);
        Assert.Equal(-3f, lava.transform.position.y);
        Assert.Equal(0, lava.velocity.y);
    }

    [Fact]
    public void FishSpawnOncePerPassSwimLeftAndDieWithThePlayer()
    {
        GameObject fish = Host.CreatePrefab("Fish");
        fish.tag = "Fish";
        var move = fish.AddComponent<Fish_Move>();
        move.Fish = fish.AddComponent<Rigidbody2D>();
        var spawner = Add<Fish_Spawn>();
        spawner.Fish = fish;
        spawner.Fish_Spawnpoint = Body("Untagged", 10, 0).transform;
        spawner.Fish_Spawn_Reset = Body("Untagged", -5, 0).transform;
        var kill = Add<FishKill>();
        Body("Respawn", -20, 1);
        Frames(1);
        // Two touches in the same pass still give a single fish.
        Touch(spawner, player);
        Touch(spawner, player);
        Frames(1);
        GameObject spawned = Assert.Single(GameObject.FindGameObjectsWithTag("Fish"));
        Assert.Equal(10, spawned.transform.position.x);
        // The clone swims at (-1.5, 0) while the prefab's body stays at 0: Instantiate points the
        // copy's Fish field at the copy's own Rigidbody2D.
        Assert.Equal(new Vector2(-1.5f, 0), spawned.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(0, move.Fish.velocity.x);

        // FishKill clears every Fish-tagged object and sends the player to the Respawn-tagged body
        // at (-20, 1).
        Touch(kill, player);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Fish"));
        Assert.Equal(new Vector3(-20, 1, 0), player.transform.position);
        Frames(1);
        // Now at x -20, left of the reset transform at x -5, after a frame his touch spawns
        // exactly one fish again.
        Touch(spawner, player);
        Assert.Single(GameObject.FindGameObjectsWithTag("Fish"));
    }

    [Fact]
    public void AFishChasesThePlayer()
    {
        var chaser = Add<A_Fish_Move>();
        chaser.A_Fish = chaser.gameObject.AddComponent<Rigidbody2D>();
        chaser.transform.position = new Vector3(5, 3, 0);
        Frames(1);
        // From (5, 3) the player at (7, 0) lies right and below: velocity (1, -0.5) and scale x 1.
        // From (9, -1) he lies left and above, and every sign turns over.
        Assert.Equal(new Vector2(1, -0.5f), chaser.A_Fish.velocity);
        Assert.Equal(1, chaser.transform.localScale.x);

        chaser.transform.position = new Vector3(9, -1, 0);
        Frames(1);
        Assert.Equal(new Vector2(-1, 0.5f), chaser.A_Fish.velocity);
        Assert.Equal(-1, chaser.transform.localScale.x);
    }

    [Fact]
    public void FishAreRemovedAtTheMapsEndOrAllAtOnce()
    {
        Collider2D first = Body("Fish"), second = Body("Fish");
        var mapEnd = Add<FishDestroyMapEnd>();
        // Hitting the map end with the player leaves him in the scene; a hit with the first fish
        // removes only that fish.
        Hit(mapEnd, player);
        Hit(mapEnd, first);
        Assert.True(InScene(player.gameObject));
        Assert.Equal(new[] { second.gameObject }, GameObject.FindGameObjectsWithTag("Fish"));

        Touch(Add<All_Fish_Destory_OnTrigger>(), player);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Fish"));
    }

    [Fact]
    public void EnemiesDieOnAHitAndASecondFormTakesTheFirstsPlace()
    {
        var enemy = Add<EnemyKill_1Leben>();
        enemy.Objekt = enemy.gameObject;
        Hit(enemy, player);
        Assert.False(InScene(enemy.gameObject));

        var twoForms = Add<EnemyKill_2Leben>();
        twoForms.Objekt_1 = Body("Untagged", 4, 1).gameObject;
        twoForms.Objekt_2 = Body("Untagged", 50, 50).gameObject;
        // The first form goes and the second, parked at (50, 50), takes its place at (4, 1).
        Hit(twoForms, player);
        Assert.False(InScene(twoForms.Objekt_1));
        Assert.Equal(new Vector3(4, 1, 0), twoForms.Objekt_2.transform.position);
    }

    [Fact]
    public void AThreeLifeEnemySendsTheToucherToSpawnAndDiesOnTheThirdTouch()
    {
        var enemy = Add<EnemyKillUndPlayerTP>();
        enemy.Objekt = enemy.gameObject;
        enemy.Leben = 3;
        Host.SetField(enemy, "Spawn", Body("Untagged", -1, 0).transform);
        Touch(enemy, player);
        Touch(enemy, player);
        // With three lives, two touches leave the enemy standing and send the player to Spawn at x
        // -1; the third removes it.
        Assert.True(InScene(enemy.gameObject));
        Assert.Equal(-1, player.transform.position.x);

        Touch(enemy, player);
        Assert.False(InScene(enemy.gameObject));
    }

    [Fact]
    public void ContactsMoveAndThrowThePlayer()
    {
        var teleport = Add<Teleport>();
        Host.SetField(teleport, "spawnpoint", Body("Untagged", 1, 2).transform);
        Collider2D fish = Body("Fish", 7, 0);
        // A Fish-tagged body is not moved: it stays at x 7.
        Touch(teleport, fish);
        Assert.Equal(7, fish.transform.position.x);
        Touch(teleport, player);
        Assert.Equal(new Vector3(1, 2, 0), player.transform.position);

        var mover = Add<ObjektZuPunkt>();
        mover.Objekt = player.gameObject;
        mover.Punkt = Body("Untagged", 3, 3).gameObject;
        Hit(mover, player);
        Assert.Equal(new Vector3(3, 3, 0), player.transform.position);

        var body = player.gameObject.AddComponent<Rigidbody2D>();
        var tramp = Add<Tramp>();
        tramp.Player = body;
        Touch(tramp, player);
        // Tramp on a touch and Jumpatcollision on a hit each leave the body at (0, 20), starting
        // from rest.
        Assert.Equal(new Vector2(0, 20), body.velocity);
        body.velocity = new Vector2(0, 0);
        var bumper = Add<Jumpatcollision>();
        bumper.m_Rigidbody2D = body;
        Hit(bumper, player);
        Assert.Equal(new Vector2(0, 20), body.velocity);
    }

    [Fact]
    public void ContactsRemoveObjectsAndMakeHiddenBlocksAppear()
    {
        var teleport = Add<Teleport>();
        Host.SetField(teleport, "spawnpoint", Body("Untagged", 1, 2).transform);
        var remover = Add<ObjektEntfernen>();
        remover.Objekt = teleport.gameObject;
        // The teleport's object is removed first, so the later touch has no effect and the player
        // stays at x 7.
        Touch(remover, player);
        Touch(teleport, player);
        Assert.False(InScene(teleport.gameObject));
        Assert.Equal(7, player.transform.position.x);

        var kaizo = Add<Kaizo>();
        kaizo.InvisBlock = Body("Untagged", 6, 1).gameObject;
        kaizo.KaizoBlock = Host.CreatePrefab("KaizoBlock");
        kaizo.KaizoBlock.tag = "Block";
        Touch(kaizo, player);
        // Only the copy is found, since the prefab is kept out of the scene; it appears where the
        // invisible block stands, (6, 1).
        GameObject block = Assert.Single(GameObject.FindGameObjectsWithTag("Block"));
        Assert.Equal(new Vector3(6, 1, 0), block.transform.position);
    }

    [Fact]
    public void TrapdoorDropsAPlayerOnItWhoPressesItsKey()
    {
        // Row buttontopress - 1 holds the two keys that count: 1 is S or Down, 2 A or Left, 3 W or
        // Up, 4 D or Right.
        KeyCode[][] keys =
        {
            new[] { KeyCode.S, KeyCode.DownArrow }, new[] { KeyCode.A, KeyCode.LeftArrow },
            new[] { KeyCode.W, KeyCode.UpArrow }, new[] { KeyCode.D, KeyCode.RightArrow },
        };
        var trapdoor = Add<Trapdoor>();
        trapdoor.Player = player.gameObject;
        trapdoor.Spawnpoint = Body("Untagged", 0, -10).gameObject;
        Touch(trapdoor, player);
        for (int button = 1; button <= 4; button++)
            foreach (KeyCode key in keys.SelectMany(pair => pair))
            {
                trapdoor.buttontopress = button;
                // Each of the 32 rounds starts him back at (7, 0); a key set by SetKeyDown lasts
                // only the next frame, as Input.EndFrame clears it.
                player.transform.position = new Vector3(7, 0, 0);
                Input.SetKeyDown(key);
                Frames(1);
                // He ends at the Spawnpoint's y -10 exactly when the key is in the row for the
                // current button.
                Assert.Equal(keys[button - 1].Contains(key), player.transform.position.y == -10);
            }

        Leave(trapdoor, player);
        player.transform.position = new Vector3(7, 0, 0);
        // Button is still 4 from the loop, so D would count, but after leaving the trapdoor he
        // stays at y 0.
        Input.SetKeyDown(KeyCode.D);
        Frames(1);
        Assert.Equal(0, player.transform.position.y);
    }

    [Fact]
    public void ActionBlockBreaksOnAHitAndComesBackOnceThePlayerIsBack()
    {
        Body("Destroyed", 2, 1);
        GameObject block = Host.CreatePrefab("Block");
        block.tag = "Destroyed";
        var action = Add<ActionBlock_1>();
        action.Destroyed = block;
        action.Reset = Body("Untagged", 0, 0).transform;
        action.spawn = Body("Untagged", 2, 1).transform;
        Frames(1);
        Hit(action, player);
        Frames(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Destroyed"));

        player.transform.position = new Vector3(-1, 0, 0);
        // At x -1 he is left of the Reset transform at x 0; within two frames one new block
        // appears at spawn, (2, 1).
        Frames(2);
        GameObject back = Assert.Single(GameObject.FindGameObjectsWithTag("Destroyed"));
        Assert.Equal(new Vector3(2, 1, 0), back.transform.position);
        Hit(action, player);
        Frames(1);
        // A second hit, followed by a frame, leaves one Destroyed object again, but not the block
        // that came back.
        Assert.NotEqual(back, Assert.Single(GameObject.FindGameObjectsWithTag("Destroyed")));
    }
}
