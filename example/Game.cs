using System;
using System.Linq;
using UnityEngine;

// Hace la parte del motor: monta la escena y corre un frame por linea de teclas
public static class Game
{
    // Crea lo que tendrian la escena y los prefabs
    public static void Build()
    {
        GameObject bullet = new GameObject("Bullet");
        bullet.AddComponent<Bullet>();
        bullet.AddComponent<Rigidbody>();
        GameObject enemy = new GameObject("Enemy");
        enemy.AddComponent<Enemy>().enemySpeed = 5;
        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(0f, 0f, -12f);
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.Bullet = bullet;
        movement.Origin = player.transform;
        movement.bulletSpeed = 1000;
        movement.charSpeed = 5f;
        GameObject spawner = new GameObject("Spawner");
        spawner.transform.position = new Vector3(0f, 0f, 20f);
        Spawner generator = spawner.AddComponent<Spawner>();
        generator.enemy = enemy;
        generator.interval = 2;
        GameObject.scene = new() { player, spawner };
    }

    // Lee las teclas de cada frame e imprime la escena tras el
    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Engine.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>));
            Console.WriteLine(string.Join("  ", GameObject.scene.Select(o => o.name + " " + o.transform.position)));
        }
    }
}
