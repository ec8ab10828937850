using UnityEngine;
using System.Collections.Generic;

public class ObstacleGeneratorScript : MonoBehaviour
{
    public List<GameObject> obstaclePrefabs; // Lista de prefabs de obstáculos aleatorios
    public float spawnInterval = 2.0f; // Intervalo entre la generación de cada obstáculo
    public float spawnRadius = 5.0f; // Radio alrededor del centro del objeto en el cual se pueden spawnear los obstáculos
    public float obstacleLifetime = 5.0f; // Tiempo antes de que cada obstáculo se destruya

    private float timer;

    void Update()
    {
        // Incrementar el temporizador
        timer += Time.deltaTime;

        // Verificar si es hora de generar un nuevo obstáculo
        if (timer >= spawnInterval)
        {
            // The timer resets to zero rather than subtracting, so leftover time is dropped and at
            // most one obstacle spawns per frame.
            GenerateObstacle();
            // Reiniciar el temporizador
            timer = 0f;
        }
    }

    /// <summary>
    /// Throws if obstaclePrefabs is empty; the int Random.Range excludes Count, so every index is
    /// valid.
    /// </summary>
    void GenerateObstacle()
    {
        // Obtener una posición aleatoria dentro del círculo
        Vector3 spawnPosition = GetRandomSpawnPosition();

        // Seleccionar un prefab de obstáculo aleatorio de la lista
        GameObject randomObstacle = obstaclePrefabs[Random.Range(0, obstaclePrefabs.Count)];

        // Crear el obstáculo en la posición seleccionada
        GameObject obstacle = Instantiate(randomObstacle, spawnPosition, Quaternion.identity);
        
        // Destruir el obstáculo después del tiempo especificado
        Destroy(obstacle, obstacleLifetime);
    }

    Vector3 GetRandomSpawnPosition()
    {
        // Obtener un vector aleatorio dentro del círculo unitario en el plano XZ
        Vector3 randomPosition = Random.insideUnitSphere;
        randomPosition.y = 0; // Mantener el Y en cero
        // Gives a unit direction; the distance below is uniform from 0 to spawnRadius, so spawns
        // gather more densely near the center.
        randomPosition.Normalize(); // Normalizar el vector para obtener la dirección

        // Calcular la posición aleatoria dentro del radio de spawn
        Vector3 spawnPosition = transform.position + randomPosition * Random.Range(0f, spawnRadius);
        spawnPosition.y = transform.position.y; // Mantener la misma altura del centro del objeto

        return spawnPosition;
    }
}
