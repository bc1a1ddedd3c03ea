using UnityEngine;

// Generador de enemigos: aparece uno cada cierto intervalo en una posicion X random
public class Spawner : MonoBehaviour
{
    public GameObject enemy;
    public int interval;

    void Start()
    {
        // Interval is whole seconds; the first enemy appears after one interval, not at start.
        InvokeRepeating("SpawnEnemy", interval, interval);
    }

    void Update()
    {
    }

    // Coloca el enemigo en un punto X aleatorio entre -0.84 y 0.84 y en Y y Z siempre iguales que el generador
    void SpawnEnemy()
    {
        // Spawns only within ±0.84 in X, a narrower band than the player's ±3.19 range.
        float posX = Random.Range(-0.84f, 0.84f);
        Vector3 spawnPos = new Vector3(posX, transform.position.y, transform.position.z);
        Instantiate(enemy, spawnPos, Quaternion.identity);
    }
}
