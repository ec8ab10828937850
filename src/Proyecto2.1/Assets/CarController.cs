using UnityEngine;

public class CarController : MonoBehaviour
{
    public float speed = 11f; // Velocidad de movimiento del carro
    public float brakeSpeed = 5.0f; // Velocidad de frenado
    public float rotationSpeed = 100f; // Velocidad de rotación del carro

    // Update is called once per frame
    void Update()
    {
        // Obtener los inputs del usuario (flechas izquierda, derecha, espacio y W)
        float moveInput = Input.GetAxis("Vertical"); // W
        float rotateInput = Input.GetAxis("Horizontal"); // Flechas izquierda y derecha

        // Calcular el desplazamiento y la rotación
        float moveAmount = moveInput * speed * Time.deltaTime;
        float rotateAmount = rotateInput * rotationSpeed * Time.deltaTime;

        // Mover y rotar el carro
        transform.Translate(Vector3.forward * moveAmount);
        transform.Rotate(Vector3.up * rotateAmount);

        // Aplicar el frenado cuando se presiona la barra espaciadora
        if (Input.GetKey(KeyCode.Space))
        {
            // Holding Space lowers speed by brakeSpeed per second; with 5, going from 10 to 0
            // takes 2 seconds.
            speed -= brakeSpeed * Time.deltaTime;
            if (speed < 0.0f) // Asegurarse de que el carro no vaya hacia atrás al frenar
            {
                speed = 0.0f;
            }
        }
        else
        {
            speed += brakeSpeed * Time.deltaTime;
            // Releasing Space rebuilds speed to a cap of 10, which also lowers the initial 11 on
            // the first frame without Space.
            if (speed >10.0f)
            {
                speed = 10.0f;
            }
        }
    }
}
