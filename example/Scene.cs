// The engine's part: builds the scene that the editor would hold and runs its frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
    public Rigidbody body, spinner, rotor;
    public Movement movement;
    public Canvas canvas;
    public Transform camera;
    public TrailRenderer trail;
    /// <summary>
    /// Index 0 is the group's own Transform and 1 to 5 are its children at x -6, -3, 0, 3, 6, so
    /// index 1 is the pillar at x -6.
    /// </summary>
    public Transform[] pillars, pillars2;
    /// <summary>
    /// Every component made through Add, in creation order; Frame walks only this list, so the
    /// Transform each GameObject makes for itself is left out.
    /// </summary>
    readonly List<Component> components = new List<Component>();
    /// <summary>
    /// HashSet.Add is true only the first time, so Start runs once, in the first frame the script
    /// is enabled.
    /// </summary>
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    int frame;

    /// <summary>
    /// These engine settings are static, so each new Scene resets them for the whole process.
    /// </summary>
    public Scene()
    {
        Time.deltaTime = 0.02f;
        Input.held = new HashSet<KeyCode>();
        RenderSettings.fogStartDistance = 0;
        RenderSettings.fogEndDistance = 300;

        var player = Make("Player", new Vector3(0, 1, 0));
        var gameManager = Make("GameManager");
        movement = Add<Movement>(player);
        // movement.rb and body are one Rigidbody.
        movement.rb = body = Add<Rigidbody>(player);
        Add<Collider>(player);
        movement.forwardForce = 500;
        movement.sidewaysForce = 50;
        movement.gameManager = gameManager;
        var controls = Add<GlobalControls>(gameManager);
        controls.player = player;
        controls.canvas = canvas = Add<Canvas>(Make("Canvas"));
        Add<DisappearTimer>(canvas.gameObject).canvas = canvas;

        var follow = Add<FollowPlayer>(Make("Main Camera", new Vector3(0, 6, -10)));
        follow.rb = Add<Rigidbody>(follow.gameObject);
        follow.player = player.transform;
        camera = follow.transform;

        // Trigger boxes use scale as full size around the centre: the boost pad at z 20 covers x
        // -7.5 to 7.5, y 0 to 2 and z 15 to 25.
        var pad = new Vector3(15, 2, 10);
        Trigger<speedBoost>("Boost Pad", new Vector3(0, 1, 20), pad);
        Trigger<Jump>("Jump Pad", new Vector3(0, 1, 40), pad).jumpVector = new Vector3(0, 5000, 0);
        Trigger<ClearFog>("Fog Zone", new Vector3(0, 1, 110), new Vector3(15, 100, 100));

        var fog = Add<fogSimulator>(Make("Trail", new Vector3(0, 1, 100)));
        fog.tr = trail = Add<TrailRenderer>(fog.gameObject);
        fog.player = player.transform;

        var spinning = Add<Spinning>(Make("Spinner", new Vector3(0, 1, 200)));
        spinning.rb = spinner = Add<Rigidbody>(spinning.gameObject);
        var circle = Add<circleMovement>(Make("Rotor", new Vector3(0, 1, 220)));
        circle.rb = rotor = Add<Rigidbody>(circle.gameObject);
        pillars = Pillars<pillarMovement>("Pillars", 240);
        pillars2 = Pillars<pillarMovement2>("Pillars2", 260);
    }

    static GameObject Make(string name, Vector3 position = default)
    {
        var o = new GameObject(name);
        o.transform.position = position;
        return o;
    }

    /// <summary>
    /// Only components made here are seen by Frame.
    /// </summary>
    T Add<T>(GameObject o) where T : Component, new()
    {
        var c = o.AddComponent<T>();
        components.Add(c);
        return c;
    }

    T Trigger<T>(string name, Vector3 position, Vector3 scale) where T : Component, new()
    {
        var o = Make(name, position);
        o.transform.localScale = scale;
        Add<Collider>(o);
        return Add<T>(o);
    }

    /// <summary>
    /// The script sits on the group; the five children come from Make, not Add, so Frame never
    /// updates them.
    /// </summary>
    Transform[] Pillars<T>(string name, float z) where T : Component, new()
    {
        var group = Add<T>(Make(name, new Vector3(0, 0, z)));
        for(int x = -6; x <= 6; x += 3){
            Make(name + " " + x, new Vector3(x, 0, z)).transform.SetParent(group.transform);
        }
        return group.GetComponentsInChildren<Transform>();
    }

    // The scripts' methods are private, so the engine finds them by name.
    static void Call(object script, string method, params object[] args) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, args);

    /// <summary>
    /// Axis-aligned, edges included, rotation ignored.
    /// </summary>
    static bool Holds(Transform box, Vector3 p) =>
        Math.Abs(p.x - box.position.x) <= box.localScale.x / 2
        && Math.Abs(p.y - box.position.y) <= box.localScale.y / 2
        && Math.Abs(p.z - box.position.z) <= box.localScale.z / 2;

    /// <summary>
    /// Keys go first so GetKeyDown sees this frame's press; triggers see the player where Update
    /// left it; integration comes last, so velocity added this frame moves bodies this frame.
    /// </summary>
    public string Frame(params KeyCode[] keys)
    {
        Input.heldBefore = Input.held;
        Input.held = new HashSet<KeyCode>(keys);
        // Lazy: enabled is read as each script is reached, so a script disabled by an earlier
        // Update in the same frame is skipped.
        var scripts = components.OfType<MonoBehaviour>();
        foreach(var s in scripts.Where(s => s.enabled)){
            if(started.Add(s)){
                Call(s, "Start");
            }
            Call(s, "Update");
        }
        // Only the player's body is tested, against every script whose object has a Collider,
        // enabled or not.
        foreach(var s in scripts.Where(s => s.GetComponent<Collider>() != null && Holds(s.transform, body.position))){
            Call(s, "OnTriggerStay", body.GetComponent<Collider>());
        }
        // Euler step with no gravity or drag: velocity z 0.2 at deltaTime 0.02 moves a body 0.004;
        // angularVelocity is never integrated.
        foreach(var b in components.OfType<Rigidbody>()){
            b.position = b.position + new Vector3(b.velocity.x * Time.deltaTime, b.velocity.y * Time.deltaTime, b.velocity.z * Time.deltaTime);
        }
        var colour = trail.startColor;
        // The frame count is raised before printing, so the first report is frame 1.
        return $"{++frame} player {body.position} v {body.velocity} moving {movement.enabled} canvas {canvas.enabled}"
            + $" camera {camera.position} tilt {camera.eulerAngles.z:0.00} fog {RenderSettings.fogStartDistance}-{RenderSettings.fogEndDistance}"
            + $" trail ({colour.r:0.00}, {colour.g:0.00}, {colour.b:0.00}) spinner {spinner.angularVelocity} rotor {rotor.angularVelocity}"
            + $" pillar {pillars[1].position.y:0.00} pillar2 {pillars2[1].position.y:0.00}";
    }
}
