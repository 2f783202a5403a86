// Plays one level in the editor's place: builds the scene in code, sends what physics would send
// and runs the engine stand-in's frame loop. Usage: dotnet run -- [DropArea|DropObject|...]
using UnityEngine;

var level = new Level();
// Assembly.GetType needs full names, e.g. Level_5.DropArea2; DropArea is the default.
var script = typeof(Level).Assembly.GetType(args.Length > 0 ? args[0] : "DropArea");
for (var x = 1; !level.panel.activeSelf; x++)
{
    var (zone, item) = level.Deliver(script, new Vector3(x, 0, 2));
    Player.Run(4);
    Debug.Log($"{Time.time}s: {item.tag} item at {item.transform.position} {item.transform.rotation}; zone {zone.transform.position} {zone.transform.rotation}");
}
Debug.Log($"Level complete; intro movie playing: {level.movie.enabled}");

public class Level
{
    public GameObject panel = new();
    public Animator movie;
    /// <summary>
    /// One rope serves every delivery and keeps its first item until Detach, so a later pick only
    /// takes hold after a release.
    /// </summary>
    public AttachOnCollision_QR2 rope = new GameObject().AddComponent<AttachOnCollision_QR2>();

    /// <summary>
    /// GameManager.Awake runs inside AddComponent and points instance at this level's manager; the
    /// panel starts inactive so that its activation marks completion.
    /// </summary>
    public Level()
    {
        panel.SetActive(false);
        new GameObject().AddComponent<GameManager>().levelCompletePanel = panel;
        var intro = new GameObject();
        movie = intro.AddComponent<Animator>();
        movie.enabled = false;
        intro.AddComponent<StartMovie>();
    }

    public (GameObject zone, GameObject item) Deliver(Type script, Vector3 spot, bool pick = true)
    {
        var zone = new GameObject();
        zone.transform.position = spot;
        zone.transform.rotation = Quaternion.CreateFromAxisAngle(Vector3.UnitY, spot.X);
        zone.transform.localScale = new Vector3(2);
        zone.AddComponent<Renderer>();
        // Awake runs inside AddComponent, before rope is set; the script needs a public field
        // named rope.
        script.GetField("rope").SetValue(zone.AddComponent(script), rope);
        var item = new GameObject();
        var collider = item.AddComponent<Collider>();
        if (pick) rope.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = item });
        rope.transform.position = spot + Vector3.UnitY;
        // About seven 1/64 s frames, so the rope's Update carries a picked item to spot + (0,1,0)
        // before the trigger.
        Player.Run(0.1f);
        zone.SendMessage("OnTriggerEnter", collider);
        return (zone, item);
    }
}
