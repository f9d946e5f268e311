/*
 * Button handlers: AbrirEnlace opens the stored enlace URL, and PasarEscena lets the loader's
 * pending background scene activate at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class botonScript : MonoBehaviour
{

    public string enlace;

    public void AbrirEnlace()
    {
        Application.OpenURL(enlace);
    }
    public void PasarEscena()
    {
        Debug.Log("Pasar escena");
        GameObject.Find("CargarImagen").GetComponent<CargarImagenInternetScript>().async.allowSceneActivation = true;

    }

}
