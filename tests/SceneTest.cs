using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test begins on a fresh scene: the engine's state, and the scripts' own statics, are shared.
public abstract class SceneTest
{
    protected SceneTest()
    {
        // Clearing the engine and these statics keeps a test from seeing the last one's scene,
        // pause or water state.
        Host.Reset();
        WaterSwim.inWater = false;
        PauseMenu.GameIsPaused = false;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Host.RunFrame();
    }

    // A scene object with one collider, as a contact would name it.
    protected static Collider2D Body(string tag, float x = 0, float y = 0)
    {
        // Touch and Leave pass this collider, so the script under test sees its tag.
        var body = new GameObject(tag) { tag = tag };
        body.transform.position = new Vector3(x, y, 0);
        return body.AddComponent<Collider2D>();
    }

    /// <summary>
    /// Each added component gets its own untagged object with a collider, so it can be either side
    /// of a contact.
    /// </summary>
    protected static T Add<T>() where T : Component, new() => Body("Untagged").gameObject.AddComponent<T>();

    /// <summary>
    /// Callbacks are sent by message rather than raised by physics, so they run at once, without a
    /// frame.
    /// </summary>
    protected static void Touch(Component target, Component other) => target.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

    protected static void Leave(Component target, Component other) => target.gameObject.SendMessage("OnTriggerExit2D", other.GetComponent<Collider2D>());

    protected static void Hit(Component target, Component other) => target.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });

    protected static bool InScene(GameObject gameObject) => SceneManager.GetActiveScene().GetRootGameObjects().Contains(gameObject);
}
