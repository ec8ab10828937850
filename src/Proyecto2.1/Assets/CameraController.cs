using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Transform objetoASeguir; // El objeto que la cámara seguirá
    public Vector3 offset = new Vector3(0, 2, -5); // La distancia entre el objeto y la cámara
    public float velocidadRotacion = 2f; // La velocidad de rotación de la cámara

    private Vector3 eulerAng = Vector3.zero; // Ángulos de Euler para la rotación

    /// <summary>
    /// Starts from the scene rotation so the first mouse frame doesn't snap to zero.
    /// </summary>
    private void Start()
    {
        // Inicializar los ángulos de Euler con los valores actuales de la cámara
        eulerAng = transform.eulerAngles;
    }

    private void Update()
    {
        // Offset is in world space, so the camera keeps a fixed direction and doesn't turn with
        // the target.
        if (objetoASeguir != null)
        {
            // Calcular la posición deseada para la cámara
            transform.position = objetoASeguir.position + offset;

            // Hacer que la cámara mire hacia el objeto a seguir
            transform.LookAt(objetoASeguir);
            return; // Sin girarla con el mouse
        }

        // Calcular la nueva rotación de la cámara basada en la entrada del mouse
        float mouseX = Input.GetAxis("Mouse X") * velocidadRotacion;
        float mouseY = Input.GetAxis("Mouse Y") * velocidadRotacion;

        // Actualizar los ángulos de Euler basados en la entrada del mouse
        eulerAng.x -= mouseY;
        eulerAng.y += mouseX;
        // Keeps pitch between straight up and straight down so the view never flips.
        eulerAng.x = Mathf.Clamp(eulerAng.x, -90f, 90f);

        // Aplicar la rotación a la cámara
        transform.rotation = Quaternion.Euler(eulerAng);
    }
}
