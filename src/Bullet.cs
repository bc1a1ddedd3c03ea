using UnityEngine;

// Bala del jugador: se destruye tras un tiempo y elimina los enemigos que toca
public class Bullet : MonoBehaviour
{
    /// <summary>
    /// Seconds the bullet lives; counted down by frame time, so the lifetime holds at any frame
    /// rate.
    /// </summary>
    public float timer = 2f;

    void Start()
    {
    }

    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0f)
            Destroy(gameObject);
    }

    // Si toca un enemigo, destruye el enemigo
    void OnCollisionEnter(Collision coll)
    {
        string objeto = coll.gameObject.name;
        // Matches by name prefix, so clones named "Enemy(Clone)" also count.
        if (objeto.StartsWith("Enemy"))
            Destroy(coll.gameObject);
    }
}
