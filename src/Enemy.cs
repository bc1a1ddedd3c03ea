using UnityEngine;

// Enemigo: se mueve hacia el jugador y desaparece al salir de pantalla
public class Enemy : MonoBehaviour
{
    private Vector3 enemyPos;
    public int enemySpeed;

    void Start()
    {
        // Position is cached once and then rewritten each frame, so other changes to the
        // transform's position are overwritten.
        enemyPos = transform.position;
    }

    void Update()
    {
        // Se mueve hacia el jugador (bajando en Z)
        enemyPos.z -= Time.deltaTime * enemySpeed;
        transform.position = enemyPos;

        // -15.66 matches the player's lower Z limit, so enemies vanish just past the player's
        // reach.
        // Si su posicion en Z es menor a -15.66 (ha salido de la pantalla), destruye el objeto
        if (transform.position.z < -15.66f)
            Destroy(gameObject);
    }
}
