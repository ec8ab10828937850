/*
 * Drives each script through the stub's frames by writing Input directly and checks poses, speed
 * and scene contents. Input, Time.time and the scene are static and never reset, so state set by
 * one test stays for the tests run after it.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void CarroGiraAvanzaYFrena()
    {
        CarController carro = new GameObject("Carro").AddComponent<CarController>();
        Input.axes["Horizontal"] = 1;
        GameObject.Frame(0.9f);
        Input.axes["Vertical"] = 1;
        GameObject.Frame(0.5f);
        // The expected 140 is 90 degrees after the 0.9 s frame plus 50 after the 0.5 s frame.
        Assert.Equal(90f + 50, carro.transform.eulerAngles.y, 0.01f);
        Assert.Equal(5f, carro.transform.position.x, 0.01f);
        Input.keys.Add(KeyCode.Space);
        GameObject.Frame(3f);
        Assert.Equal(0f, carro.speed);
    }

    [Fact]
    public void CamaraSigueYLimitaLaInclinacion()
    {
        CameraController camara = new GameObject("Camara").AddComponent<CameraController>();
        Input.axes["Mouse Y"] = -100;
        GameObject.Frame(0.1f);
        Assert.Equal(90f, camara.transform.eulerAngles.x, 0.05f);
        camara.objetoASeguir = new GameObject("Carro").transform;
        camara.objetoASeguir.position = new Vector3(3, 0, 0);
        GameObject.Frame(0.1f);
        // The camera is 2 up and 5 behind a target at (3, 0, 0). 21.80 is atan(2/5) in degrees,
        // the pitch the stub's LookAt gives for d = (0, -2, 5).
        Assert.Equal("(3.00, 2.00, -5.00) (21.80, 0.00, 0.00)", $"{camara.transform.position} {camara.transform.eulerAngles}");
    }

    [Fact]
    public void GeneradorDejaYDestruyeObstaculos()
    {
        ObstacleGeneratorScript generador = new GameObject("Generador").AddComponent<ObstacleGeneratorScript>();
        generador.transform.position = new Vector3(10, 3, 0);
        generador.obstaclePrefabs = [new GameObject("Cono")];
        GameObject.Frame(2f);
        GameObject obstaculo = Assert.Single(GameObject.scene, g => g.name == "Cono(Clone)");
        Vector3 p = obstaculo.transform.position;
        Assert.Equal(3f, p.y);
        Assert.True((p.x - 10) * (p.x - 10) + p.z * p.z <= 25.01f);
        GameObject.Frame(5f);
        Assert.DoesNotContain(obstaculo, GameObject.scene);
    }
}
