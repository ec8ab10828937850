/*
 * Plays a scene of a car, a camera following it and an obstacle generator with two prefabs from
 * standard input. Each line sets the input, runs that many 0.1 s frames, and prints the time, both
 * poses, the car's speed and the spawned clones.
 */
#:project ../src/Proyecto2.1/Proyecto2.1.csproj
#:property InvariantGlobalization=true
// Hace de motor: arma la escena y la juega
using UnityEngine;

GameObject carro = new("Carro"), camara = new("Camara");
CarController control = carro.AddComponent<CarController>();
camara.AddComponent<CameraController>().objetoASeguir = carro.transform;
new GameObject("Generador").AddComponent<ObstacleGeneratorScript>().obstaclePrefabs = [new("Cono"), new("Barril")];

while (Console.ReadLine() is string linea)
{
    // The fields are frame count, vertical, horizontal, mouse X, mouse Y and space as 1. For
    // example, "4 1 0 0 0 0" runs 0.4 s with Vertical at 1.
    float[] v = Array.ConvertAll(linea.Split(' '), float.Parse);
    Input.axes["Vertical"] = v[1];
    Input.axes["Horizontal"] = v[2];
    Input.axes["Mouse X"] = v[3];
    Input.axes["Mouse Y"] = v[4];
    Input.keys = v[5] == 1 ? [KeyCode.Space] : [];
    for (int i = 0; i < v[0]; i++)
    {
        GameObject.Frame(0.1f);
    }
    Console.WriteLine($"t={Time.time:F1} carro {carro.transform.position} {carro.transform.eulerAngles} velocidad {control.speed:F2}\n  camara {camara.transform.position} {camara.transform.eulerAngles}");
    foreach (GameObject o in GameObject.scene.FindAll(o => o.name.EndsWith("(Clone)")))
    {
        Console.WriteLine($"  obstaculo {o.name} {o.transform.position}");
    }
}
