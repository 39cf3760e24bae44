using UnityEngine;
using Xunit;

// The engine stand-in holds one scene at a time, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the objects a scene would hold, as the editor would.
static class Scene
{
    public static GameObject Make(string name, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    public static GameObject With<T>(this GameObject go) where T : Component, new()
    {
        go.AddComponent<T>();
        return go;
    }

    public static GameObject Box(this GameObject go, bool trigger = false)
    {
        go.AddComponent<BoxCollider2D>().isTrigger = trigger;
        return go;
    }

    public static void Click(this Component c) => c.gameObject.SendMessage("OnMouseUp");

    // The player as a level holds it, standing on ground of layer 8.
    public static CharacterController1 Player(float x = 0)
    {
        var ground = Make("Ground", x, -2).Box();
        ground.layer = 8;
        var player = Make("Player", x).With<SpriteRenderer>().With<Animator>().With<Rigidbody2D>().Box().AddComponent<CharacterController1>();
        player.groundCheck = Make("GroundCheck", x, -1.6f).transform;
        player.whatIsGround = 1 << 8;
        player.Right = player.transform;
        return player;
    }
}
