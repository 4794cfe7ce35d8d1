// Plays the editor's part: builds the scene, then runs a frame for each line typed.
using UnityEngine;

// The jug and ring objects are not put in Engine.scene here; the level only gets them through its
// Jug and Ring fields.
var jug = new GameObject();
jug.AddComponent<JugController>();
var ring = new GameObject();
ring.AddComponent<RingController>();
var plane = new GameObject();
var level = plane.AddComponent<PlaneController>();
level.Jug = jug;
level.Ring = ring;

var tiger = new GameObject();
var tigerLogic = tiger.AddComponent<TigerLogic>();
tigerLogic.rb = tiger.AddComponent<Rigidbody>();
var tigerCollider = tiger.AddComponent<Collider>();
// With y at 90 degrees the stub's Translate turns a local step (x, y, z) into a world step (z, y,
// -x), so Translate(0, 0, 1) moves the tiger to (1, 0, 0).
tiger.transform.eulerAngles = new Vector3(0, 90, 0);

var charlie = new GameObject();
var charlieRb = charlie.AddComponent<CharlieMoved>().rb = charlie.AddComponent<Rigidbody>();
var anim = charlie.AddComponent<Animator>();
Engine.scene.AddRange(new[] { plane, tiger, charlie });

string line;
while ((line = Console.ReadLine()) != null)
{
    // Any line that is not a number, such as W or stay, sets the axis to 0.
    Input.axes["Horizontal"] = float.TryParse(line, out var axis) ? axis : 0;
    // Cleared on every line, so W counts as pressed for that line's frame only.
    Input.keys.Clear();
    if (line == "W")
    {
        Input.keys.Add(KeyCode.W);
    }
    // Runs first so that new objects get Start before the trigger and collision messages below.
    Engine.Start();
    if (line == "stay" || line == "exit")
    {
        var message = line == "stay" ? "OnTriggerStay" : "OnTriggerExit";
        tiger.SendMessage(message, new Collider());
        charlie.SendMessage(message, new Collider());
    }
    // For any other line hit is null, and since GetType never returns null, no object matches and
    // no collision is sent.
    var hit = line == "jug" ? typeof(JugController) : line == "ring" ? typeof(RingController) : null;
    Engine.scene.FirstOrDefault(o => o.components.Any(c => c.GetType() == hit))
        ?.SendMessage("OnCollisionEnter", new Collision { collider = tigerCollider });

    Engine.Frame();
    var rings = Engine.scene.Where(o => o.GetComponent<RingController>() != null).ToList();
    Console.WriteLine($"tiger {tiger.transform.position} life {tigerLogic.life} v {tigerLogic.rb.velocity}"
        + $" | charlie {charlie.transform.position} v {charlieRb.velocity} {string.Join(" ", anim.values)}"
        + $" | jugs {Engine.scene.Count(o => o.GetComponent<JugController>() != null)} rings {rings.Count}"
        + $" {rings.FirstOrDefault()?.transform.position}");
}
