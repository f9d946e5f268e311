/*
 * Displays a downloaded promotional image and passes its link to a button, keeping one persistent
 * instance. Start downloads from textoImagen, so the texts must be set before this object
 * activates. Update waits for a finished, non-empty download and a title other than one excluded
 * value, then acts once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ActivarImagenesInternetScript : MonoBehaviour
{

    public string textoEnlace, textoImagen, textoTitulo;
    public static ActivarImagenesInternetScript activarImagenInternet;

    WWW wwwImagen;
    public Image imagen;
    bool cargaronEnlacesDeInternet;
    public botonScript boton;

    void Awake()
    {
        if (activarImagenInternet != null)
        {
            Destroy(gameObject);
        }
        else
        {
            activarImagenInternet = this;
        }

        DontDestroyOnLoad(this);
    }
    IEnumerator Start()
    {
        wwwImagen = new WWW(textoImagen);
        yield return wwwImagen;
    }
    // Update is called once per frame
    void Update()
    {
        if (!cargaronEnlacesDeInternet &&
            wwwImagen != null && wwwImagen.isDone && wwwImagen.bytesDownloaded > 0 && textoTitulo != "MegaQuizPokemon")
        {
            // The sprite covers the whole texture with a centred pivot. After that, the skip
            // button is shown and the loader's timed scene switch is cancelled.
            imagen.sprite = Sprite.Create(wwwImagen.texture, new Rect(0.0f, 0.0f, wwwImagen.texture.width, wwwImagen.texture.height), new Vector2(0.5f, 0.5f));
            boton.enlace = textoEnlace;
            cargaronEnlacesDeInternet = true;
            GameObject.Find("ButSkip").GetComponent<Image>().enabled = true;
            GameObject.Find("CargarImagen").GetComponent<CargarImagenInternetScript>().cancelarLoadLevel = true;
        }
    }
}
