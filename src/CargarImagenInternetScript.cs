/*
 * Loads the next scene in the background while fetching three text files (title, image URL and
 * link) from a remote folder, and holds that scene until it is released. Start launches
 * CargarJuego, which prepares build index 1 without activating it, then creates the requests. Five
 * seconds later, PasarDeEscena activates the scene unless cancelarLoadLevel was set. Update raises
 * cargaronEnlacesDeInternet once the link and image-URL requests finish with data, and other
 * scripts poll that flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class CargarImagenInternetScript : MonoBehaviour
{

    public WWW wwwEnlaceTexto;
    public WWW wwwEnlaceImagen;
    public WWW wwwEnlaceTitulo;
    public static CargarImagenInternetScript cargarImagenInternet;
    public bool cargaronEnlacesDeInternet;
    public bool cancelarLoadLevel;
    public string servidor = "https://raw.githubusercontent.com/CyreRia/PublicidadAlvaRix/master/";

    public AsyncOperation async;

    void Awake()
    {
        if (cargarImagenInternet != null)
        {
            Destroy(gameObject);
        }
        else
        {
            cargarImagenInternet = this;
        }

        DontDestroyOnLoad(this);
    }
    IEnumerator Start()
    {
        StartCoroutine(CargarJuego());


        wwwEnlaceTitulo = new WWW(servidor + "enlaceNewAppTitulo");
        yield return wwwEnlaceTitulo;
        wwwEnlaceImagen = new WWW(servidor + "enlaceNewAppImagen");
        yield return wwwEnlaceTexto;
        wwwEnlaceTexto = new WWW(servidor + "enlaceNewApp.txt");
        yield return wwwEnlaceImagen;



        Invoke("PasarDeEscena", 5);

    }
    IEnumerator CargarJuego()
    {
        // El AsyncOperations manejan todos los datos de la escena que se carga
        async = SceneManager.LoadSceneAsync(1);
        // While activation is held, the operation never reports done, so this yield waits until
        // PasarDeEscena or the skip button sets allowSceneActivation.
        async.allowSceneActivation = false;
        yield return async;
        Debug.Log("Escena ya cargada");
    }

    void Update()
    {
        if (!cargaronEnlacesDeInternet &&
            wwwEnlaceTitulo != null && wwwEnlaceTexto != null && wwwEnlaceImagen != null && wwwEnlaceTexto.bytesDownloaded > 0 && wwwEnlaceImagen.bytesDownloaded > 0
            && wwwEnlaceTexto.isDone && wwwEnlaceImagen.isDone)
        {
            cargaronEnlacesDeInternet = true;

        }

    }

    void PasarDeEscena()
    {
        if (!cancelarLoadLevel)
        {
            async.allowSceneActivation = true;
        }
    }
}
