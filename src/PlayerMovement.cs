using UnityEngine;

// Movimiento del personaje: se mueve en los ejes X y Z, no puede salirse de la carretera y dispara con la tecla espacio
public class PlayerMovement : MonoBehaviour
{
    public GameObject Bullet;
    public Transform Origin;
    public int bulletSpeed;
    public float charSpeed;

    void Start()
    {
    }

    void Update()
    {
        MovePlayer();
        // Runs after MovePlayer so any step past the road edge is undone in the same frame, before
        // rendering.
        Boundaries();
        Fire();
    }

    // Mueve el jugador con las flechas del teclado: arriba/abajo (eje Z) e izquierda/derecha (eje X)
    void MovePlayer()
    {
        Vector3 charPos = this.transform.position;
        if (Input.GetKey(KeyCode.UpArrow))
            charPos.z += Time.deltaTime * charSpeed;
        else if (Input.GetKey(KeyCode.DownArrow))
            charPos.z -= Time.deltaTime * charSpeed;

        // A separate if, not else, so diagonal movement works; opposite keys on one axis favour Up
        // or Right.
        if (Input.GetKey(KeyCode.RightArrow))
            charPos.x += Time.deltaTime * charSpeed;
        else if (Input.GetKey(KeyCode.LeftArrow))
            charPos.x -= Time.deltaTime * charSpeed;

        this.transform.position = charPos;
    }

    // Limites del personaje (la carretera). Si se pasa, lo coloca dentro de los limites.
    void Boundaries()
    {
        // Only X and Z are clamped; Y is left as moved. Example: x 3.5 becomes 3.19.
        Vector3 currentPos = this.transform.position;
        float posX = currentPos.x;
        float posZ = currentPos.z;

        // Limites en X (izquierda / derecha)
        if (posX > 3.19f)
            posX = 3.19f;
        else if (posX < -3.19f)
            posX = -3.19f;

        // Limites en Z (arriba / abajo)
        if (posZ > 0.58f)
            posZ = 0.58f;
        else if (posZ < -15.66f)
            posZ = -15.66f;

        currentPos.x = posX;
        currentPos.z = posZ;
        this.transform.position = currentPos;
    }

    // Dispara una bala cuando se pulsa la tecla espacio
    void Fire()
    {
        // GetKeyDown fires once per press, so holding space does not keep firing.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            GameObject shoot = Instantiate(Bullet, Origin.position, Quaternion.identity);
            // The bullet prefab needs a Rigidbody or GetComponent returns null and this line
            // throws.
            shoot.GetComponent<Rigidbody>().AddForce(Vector3.forward * bulletSpeed);
        }
    }
}
