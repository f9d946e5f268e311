/*
 * Waits for the loader singleton to report its downloads, then copies the trimmed title, link and
 * image-URL texts into activarImagen and activates that object, whose Start begins the image
 * download. The flag makes this happen once.
 */
using UnityEngine;

public class MostrarImagenInternetScript : MonoBehaviour
{
    public ActivarImagenesInternetScript activarImagen;
    bool activoImagenes;

    void Update()
    {
        if (!activoImagenes)
        {

            if (CargarImagenInternetScript.cargarImagenInternet.cargaronEnlacesDeInternet)
            {
                activarImagen.textoTitulo = CargarImagenInternetScript.cargarImagenInternet.wwwEnlaceTitulo.text.Trim();
                activarImagen.textoEnlace = CargarImagenInternetScript.cargarImagenInternet.wwwEnlaceTexto.text.Trim();
                activarImagen.textoImagen = CargarImagenInternetScript.cargarImagenInternet.wwwEnlaceImagen.text.Trim();
                activarImagen.gameObject.SetActive(true);
                activoImagenes = true;
            }

        }
    }
}
