// Plays Unity's part: builds the game's scene and plays frames from typed lines of input.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        var tank = new GameObject("Tank", new Collider2D(), new CarInput(), new CarController(), new Player(), new Destruction());
        var turret = new GameObject("Turret");
        var player = tank.GetComponent<Player>();
        // The turret serves as both head and shoot point. It is not a child of the tank, so the
        // frame loop below copies the tank's position onto it before every frame.
        player.TankHead = player.shootPoint = turret;
        player.bulletPrefab = new GameObject("Shell", new Rigidbody2D(), new Bullet());
        var destruction = tank.GetComponent<Destruction>();
        destruction.TreeTrunk = new GameObject("Stump");
        destruction.BloodSplash = new GameObject("Splash");
        destruction.bloodTrailList = [new("Trail", new TrailRenderer()), new("Trail", new TrailRenderer())];
        var camera = new GameObject("Camera", new Camera(), new CameraFollow { whatFollow = tank.transform });
        // Only these objects are added directly. The tree and human below stay out of the scene as
        // prefabs, and only their copies are added.
        new[] { tank, turret, destruction.bloodTrailList[0], destruction.bloodTrailList[1], camera }.ToList().ForEach(o => Engine.Add(o));
        var tree = new GameObject("Tree", new Collider2D(), new Tree());
        var human = new GameObject("Human", new Collider2D { isTrigger = true }, new Human { PlayerTank = tank });
        foreach (var (prefab, x, y) in new[] { (tree, 3, 0), (tree, 5, 0), (human, 6, 2), (human, 6, 3) })
        {
            // Instantiate shallow-copies the components and adds the copy to the scene, so both
            // humans share the same PlayerTank reference.
            Component.Instantiate(prefab, new Vector3(x, y, 0), default);
        }

        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Each line needs six numbers: horizontal and vertical axes, mouse x and y, 1 to fire,
            // and seconds to play. Fewer numbers throw.
            var input = line.Split(' ').Select(float.Parse).ToArray();
            Input.axes["Horizontal"] = input[0];
            Input.axes["Vertical"] = input[1];
            Input.mousePosition = new Vector3(input[2], input[3], 0);
            // Engine.Frame clears the press after the first frame, so each line gives at most one
            // click.
            Input.pressed = input[4] == 1 ? KeyCode.Mouse0 : null;
            // Seconds are turned into frames: 1 second at 0.02 per frame gives 50.
            for (int frame = 0; frame < Math.Round(input[5] / Time.deltaTime); frame++)
            {
                turret.transform.position = tank.transform.position;
                Engine.Frame();
            }
            foreach (var o in Engine.scene)
            {
                // TrimEnd drops the trailing space left when the object has no TrailRenderer.
                Console.WriteLine($"{o.tag} {o.transform.position} {Math.Round(o.transform.rotation.eulerAngles.z) % 360} {o.GetComponent<TrailRenderer>()?.emitting}".TrimEnd());
            }
            Console.WriteLine();
        }
    }
}
