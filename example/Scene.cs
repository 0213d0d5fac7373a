// Plays the engine's part for the scripts.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

// Calls a non-public instance method by name through reflection, the way the engine calls Update,
// Start and OnTriggerEnter. If no such method exists, GetMethod returns null and Invoke then
// throws.
void Send(object script, string message, params object[] args) => script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, args);

var rig = new GameObject().AddComponent<CameraControll>();
rig.camera = new GameObject().AddComponent<Camera>();
rig.maxOrto = 8;
rig.speed = 0.5f;
// uiMin keeps its zero default, so the UI area spans (0,0) to (100,100). The third frame's touch
// at (50,50) lies inside it.
EventSystem.current.uiMax = new(100, 100);
Time.deltaTime = 0.02f;
Touch drag = new() { position = new(300, 300), deltaPosition = new(20, -10), phase = TouchPhase.Moved };
// There are three frames: two fingers moving in mirrored directions, then one finger dragging,
// then one finger over the UI area.
Touch[][] frames =
[
    [drag, drag with { fingerId = 1, position = new(500, 300), deltaPosition = new(-20, -10) }],
    [drag],
    [drag with { position = new(50, 50) }],
];
foreach (var touches in frames)
{
    Input.touches = touches;
    Send(rig, "Update");
    Console.WriteLine($"{rig.camera.orthographicSize} {rig.transform.position:F1}");
}

var gameController = new GameObject().AddComponent<GameController>();
Car MakeCar(params Vector3[] path)
{
    var car = new GameObject { tag = "Car" }.AddComponent<Car>();
    car.gameObject.AddComponent<AudioSource>();
    car.gameObject.AddComponent<Collider>();
    car.path = [.. path];
    car.speed = 5;
    car.rotationSpeed = 90;
    car.gameController = gameController;
    // Each car starts at the last point of its path, so the first car starts at the origin and the
    // second at (-10,0,5).
    car.transform.position = path[^1];
    Send(car, "Start");
    return car;
}
Car[] cars = [MakeCar(new(0, 0, 10), new()), MakeCar(new(10, 0, 5), new(-10, 0, 5))];
// The first car gets a Road trigger once, before any frame runs.
Send(cars[0], "OnTriggerEnter", new GameObject { tag = "Road" }.AddComponent<Collider>());
// The loop stops after 2000 frames or as soon as Time.timeScale becomes 0, which
// GameController.Lose sets.
for (int frame = 1; frame <= 2000 && Time.timeScale > 0; frame++)
{
    foreach (var car in cars)
    {
        Send(car, "Update");
    }
    // Closer than one unit counts as a collision. Each car is then handed the other's collider as
    // a trigger.
    if (Vector3.Distance(cars[0].transform.position, cars[1].transform.position) < 1)
    {
        foreach (var car in cars)
        {
            Send(car, "OnTriggerEnter", cars[car == cars[0] ? 1 : 0].GetComponent<Collider>());
            // Elapsed time is frame × 0.02 s, so frame 150 prints 3.00s.
            Console.WriteLine($"{frame * Time.deltaTime:F2}s {car.transform.position:F1} {car.GetComponent<AudioSource>().isPlaying} {car.speed}");
        }
    }
}
